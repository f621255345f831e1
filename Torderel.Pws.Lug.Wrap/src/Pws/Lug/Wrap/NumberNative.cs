/*
 * Implements the dispose pattern for a wrapper over a native instance. Dispose() and the finalizer
 * converge on Dispose(bool), which calls ReleaseNative for either flag value.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class NumberNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected NumberNative()
        {
            // Starts with no handle (IntPtr.Zero) and disposed set to false.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // The release does not depend on disposing, so both the explicit path and the
            // finalizer path run the same code.
            ReleaseNative();
        }

        ~NumberNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Removes the object from the finalization queue, so the finalizer does not repeat the
            // release after Dispose().
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
