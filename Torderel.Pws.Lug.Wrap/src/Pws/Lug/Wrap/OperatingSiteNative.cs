/*
 * Controls the release of a native instance. Dispose() calls Dispose(true) and suppresses
 * finalization, and the finalizer calls Dispose(false). Both call ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OperatingSiteNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected OperatingSiteNative()
        {
            // The constructor sets no handle (IntPtr.Zero) and marks the object as not disposed.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // Whatever flag it receives, this method performs the same release.
            ReleaseNative();
        }

        ~OperatingSiteNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // After an explicit Dispose, the finalizer will not run, so ReleaseNative is not
            // called again from there.
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
