/*
 * Manages a native instance with the dispose pattern. Dispose() runs Dispose(true) and suppresses
 * finalization, and the finalizer runs Dispose(false); each one ends in ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class PersonnelNumberNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected PersonnelNumberNative()
        {
            // Begins with a zero handle and disposed set to false.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // The same release happens for both values of disposing.
            ReleaseNative();
        }

        ~PersonnelNumberNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Prevents the finalizer from releasing again after an explicit Dispose().
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
