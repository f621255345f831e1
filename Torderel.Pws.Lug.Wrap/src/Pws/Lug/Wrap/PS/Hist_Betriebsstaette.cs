/*
 * Wraps one historical business-site record held as Historische_Felder, which sits on an
 * OMHistCollectionElement and the aggregate layers down to OMObject. Besides the layer
 * conversions, it forwards two things. The validity-date read comes from the Historische_Felder
 * layer itself. The connection setup goes one Base step further, to the collection element.
 * DisposeBaseTypes disposes the held fields object.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.DT;
    using Torderel.Pws.Lug.Wrap.OM;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public class Hist_Betriebsstaette : HistBetriebsstaetteNativeBase
    {
        /// <summary>
        /// The layer chain is Historische_Felder, OMHistCollectionElement, OMAggregate, OMOwner,
        /// OMAddressable, OMObject, one Base step each.
        /// </summary>
        private Historische_Felder @base;

        protected Hist_Betriebsstaette()
        {
        }

        public static implicit operator Historische_Felder(Hist_Betriebsstaette inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator OMHistCollectionElement(Hist_Betriebsstaette inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMAggregate(Hist_Betriebsstaette inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public static implicit operator OMOwner(Hist_Betriebsstaette inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator OMAddressable(Hist_Betriebsstaette inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator OMObject(Hist_Betriebsstaette inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base.Base.Base;
        }

        public Historische_Felder Base
        {
            get
            {
                return this.@base;
            }
        }

        /// <summary>
        /// Disposes the Historische_Felder object through IDisposable and skips it when null.
        /// </summary>
        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = this.@base;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Read from the Historische_Felder layer on every get, with no setter here.
        /// </summary>
        public Abrechnungsdatum Gueltig_ab
        {
            get
            {
                return this.@base.Gueltig_ab;
            }
        }

        public void InitialisiereVerbindungen(OMHistCollection histCollectionMitInitialisiertenVerbindungen)
        {
            this.@base.Base.InitialisiereVerbindungen(histCollectionMitInitialisiertenVerbindungen);
        }
    }
}
