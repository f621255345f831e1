/*
 * Couples a native instance to managed disposal. Dispose() and the finalizer both go through
 * Dispose(bool), which always calls ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class SurnameNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected SurnameNative()
        {
            // Starts with IntPtr.Zero as the handle and the object marked as not disposed.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // Since the flag is unused, finalization and explicit disposal release in the same
            // way.
            ReleaseNative();
        }

        ~SurnameNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // The finalizer is cancelled here, so it cannot repeat the release.
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
