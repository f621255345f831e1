/*
 * Binds a native instance to the .NET dispose pattern. Dispose() and the finalizer both call
 * Dispose(bool), and that calls ReleaseNative whatever the flag is.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class ClientNumberNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected ClientNumberNative()
        {
            // Starts with the handle at IntPtr.Zero and the disposed flag cleared.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // disposing is ignored, so the finalizer and Dispose() take an identical path.
            ReleaseNative();
        }

        ~ClientNumberNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Keeps the finalizer from issuing a second ReleaseNative once Dispose() has run.
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
