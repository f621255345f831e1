/*
 * Manages release of a native instance through the standard dispose pattern. Dispose() calls
 * Dispose(true) and then suppresses finalization, and the finalizer calls Dispose(false); both end
 * in ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class BirthDateNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected BirthDateNative()
        {
            // The handle starts at IntPtr.Zero and the flag starts at false. This class never
            // changes either one after construction.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // Runs the same release whether it is called from Dispose() or from the finalizer,
            // since the disposing argument is ignored.
            ReleaseNative();
        }

        ~BirthDateNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Keeps the finalizer from calling ReleaseNative again once Dispose() has already run.
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
