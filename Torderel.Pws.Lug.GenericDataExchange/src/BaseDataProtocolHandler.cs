/*
 * Owns one protocol hook for the lifetime of the handler: the constructor creates it and Dispose
 * releases it, so the handler belongs in a using block or must be disposed explicitly.
 */
#region Using directives

using System;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.PS;

#endregion

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal class BaseDataProtocolHandler : IDisposable
    {
        #region Fields

        private CDlPsStammdatenProtOBHook baseDataProtHook;

        #endregion

        #region Constructors & Destructors

        public BaseDataProtocolHandler()
        {
            // The change source is used only to create the hook and is disposed as soon as
            // CreateInstance returns, so the hook is the only resource this handler keeps.
            using (var changeSource = Aenderungsquelle.CreateInstance(Aenderungsquelle.EValues.LUG))
            {
                baseDataProtHook = CDlPsStammdatenProtOBHook.CreateInstance(changeSource);
            }
        }

        #endregion

        #region Methods

        public virtual void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (baseDataProtHook != null)
            {
                baseDataProtHook.Dispose();
                // Clearing the field makes a second Dispose call a no-op.
                baseDataProtHook = null;
            }
        }

        #endregion
    }
}
