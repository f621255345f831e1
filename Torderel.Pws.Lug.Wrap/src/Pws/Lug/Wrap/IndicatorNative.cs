/*
 * Wraps a native instance in the dispose pattern. Dispose() and the finalizer converge on
 * Dispose(bool), which always calls ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class IndicatorNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected IndicatorNative()
        {
            // Starts with the handle at IntPtr.Zero and not disposed.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // Both flag values lead to the same release call.
            ReleaseNative();
        }

        ~IndicatorNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Prevents a second release by the finalizer after Dispose().
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
