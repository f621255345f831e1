/*
 * Applies the dispose pattern to a native instance. Dispose() calls Dispose(true) and suppresses
 * finalization, the finalizer calls Dispose(false), and both reach ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class GivenNameNative : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected GivenNameNative()
        {
            // The constructor leaves no handle (IntPtr.Zero) and marks the object as not disposed.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        #endregion

        #region Disposing

        /// <summary>releases the native instance</summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            // Both callers reach the same ReleaseNative call, whatever the flag.
            ReleaseNative();
        }

        ~GivenNameNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Once Dispose() has run, the finalizer no longer fires to release again.
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
