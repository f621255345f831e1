using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class BillingDateNative : WrapperBase, IDisposable
    {
        /// <summary>
        /// Set to false by the constructor; nothing in this class reads or changes it afterwards.
        /// </summary>
        private bool disposed;
        private IntPtr nativeInstance;

        #region Constructors

        /// <summary>c'tor</summary>
        protected BillingDateNative()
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
            // The disposing flag is not consulted, so an explicit Dispose and finalization both
            // take this same release path.
            ReleaseNative();
        }

        ~BillingDateNative()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Stops the finalizer from running a second ReleaseNative after an explicit Dispose.
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
