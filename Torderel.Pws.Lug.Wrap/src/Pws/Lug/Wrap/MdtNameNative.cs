/*
 * Ties a native instance to managed lifetime. The public Dispose() and the finalizer both reach
 * Dispose(bool), which always calls ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class MdtNameNative : WrapperBase, IDisposable
    {
        /// <summary>
        /// Initialised to false; no member of this class reads or updates it.
        /// </summary>
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected MdtNameNative()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // Both callers, Dispose() with true and the finalizer with false, get the same release
            // because the flag is unused.
            ReleaseNative();
        }

        ~MdtNameNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Suppressing finalization here keeps the finalizer from releasing a second time after
            // Dispose().
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
