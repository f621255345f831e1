/*
 * Owns the native-instance pointer and routes both release paths, the public Dispose and the
 * protected virtual Dispose(bool), into FinalizeNativeInstance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace Torderel.Pws.Lug.Wrap
{
    #region Destructor method of wrapper type WrapperBase
    /// <summary>
    /// This part of the class is necessary for the wrapper 
    /// instance destructor to call the corresponding native instance destructor.
    /// </summary>
    public partial class NativeWrapper : WrapperBase, System.IDisposable
    {
        /// <summary>
        /// A private alias for the same release that FinalizeNativeInstance performs.
        /// </summary>
        private void DestroyNativeInstance()
        {
            FinalizeNativeInstance();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Runs whether disposing is true or false, so both paths release the same way.
            FinalizeNativeInstance();
        }

        #region General C++ classes code

        protected unsafe NativeWrapper()
        {
            // Starts with no native instance attached.
            m_pNativeInstance = null;
            m_bIsDisposed = false;
        }

        public void Dispose()
        {
            Dispose(true);
            // Comes after the release, so the garbage collector does not finalize this object
            // afterward.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Contains a pointer on a corresponding
        /// native instance. Used to pass this pointer
        /// to calls to methods on the native side.
        /// </summary>
        private unsafe NativeHandle* m_pNativeInstance;

        private Boolean m_bIsDisposed;
        #endregion // wrapper type definition
    }
    #endregion // Destructor method of wrapper type WrapperBase
}
