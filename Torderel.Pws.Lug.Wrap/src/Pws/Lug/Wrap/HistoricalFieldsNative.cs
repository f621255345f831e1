/*
 * Ties a native instance to managed lifetime. Dispose() and the finalizer both land in
 * Dispose(bool), which calls ReleaseNative for either flag.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class HistoricalFieldsNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected HistoricalFieldsNative()
        {
            // The constructor sets the handle to IntPtr.Zero and disposed to false.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // The flag does not change anything here, so both disposal routes release identically.
            ReleaseNative();
        }

        ~HistoricalFieldsNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // After an explicit Dispose(), the finalizer will not call ReleaseNative a second
            // time.
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
