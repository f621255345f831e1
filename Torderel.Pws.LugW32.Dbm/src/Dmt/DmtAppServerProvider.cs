/*
 * Creates one DMT COM server when the provider is built, hands out that same instance on every
 * Get, and releases it on Dispose. Get returns null after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using TORDEREL.Interop.DMTServer;
using Torderel.Pws.Basis.Dbm.Interface.Services.Contracts;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal class DmtAppServerProvider : IDmtAppServerProvider
    {
        #region Fields

        private DMTAPPServer dmtAppServer;

        #endregion Fields

        #region Construction

        public DmtAppServerProvider()
        {
            dmtAppServer = new DMTAPPServerClass();
        }

        #endregion Construction

        #region Public methods

        public DMTAPPServer Get()
        {
            return dmtAppServer;
        }

        #endregion Public methods

        #region IDisposable implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Releases the COM server instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                var d = dmtAppServer;

                if ((null != d) && Marshal.IsComObject(d))
                {
                    // FinalReleaseComObject drops every reference count on the runtime callable
                    // wrapper, so instances already handed out by Get become unusable as well.
                    Marshal.FinalReleaseComObject(d);
                }

                // A second Dispose finds null and skips the release.
                dmtAppServer = null;
            }
        }

        #endregion IDisposable implementation
    }
}
