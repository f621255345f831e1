/*
 * Creates the payroll data protocol hook when constructed and releases it on Dispose, so the hook
 * stays active for the lifetime of each instance. Callers should keep the instance in a using
 * block around the data exchange.
 */
using System;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.DataExchange
{
    internal class BaseDataProtocolHandler : IDisposable
    {
        #region Fields

        private CDlPsStammdatenProtOBHook baseDataProtHook;

        #endregion Fields

        #region Constructors
        public BaseDataProtocolHandler()
        {
            // The change source is disposed as soon as the hook has been created from it, so only
            // the hook outlives the constructor.
            using (var changesource = Aenderungsquelle.CreateInstance(Aenderungsquelle.EValues.LohnDecoupledAPI))
            {
                baseDataProtHook = CDlPsStammdatenProtOBHook.CreateInstance(changesource);
            }
        }
        #endregion Constructors


        #region Methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Setting the field to null makes every Dispose call after the first do nothing.
            if (disposing && this.baseDataProtHook != null)
            {
                this.baseDataProtHook.Dispose();
                this.baseDataProtHook = null;
            }
        }
        #endregion Methods
    }
}
