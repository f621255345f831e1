/*
 * Hist_PGS wraps a Historische_Felder object and exposes it, and the types beneath it, as implicit
 * conversions. Those types are OMAggregate, OMOwner, OMAddressable and OMObject, each one Base
 * step further. Disposal releases the wrapped object in addition to the native clean-up inherited
 * from HistPgsNativeBase.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.OM;

    /// <summary><para>
    ///  Datenbankstruktur fuer historische Felder </para>
    /// <para />
    /// </summary>
    public class Hist_PGS : Torderel.Pws.Lug.Wrap.HistPgsNativeBase
    {
        /// <summary>
        /// Root of the chain. Historische_Felder.Base is an OMAggregate, so this wrapper has one
        /// more level than the OMAggregate-based wrappers.
        /// </summary>
        private Historische_Felder @base;

        public static implicit operator Historische_Felder(Hist_PGS inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Hist_PGS inst)
        {
            // A null inst maps to null. This and the deeper conversions dereference @base, so it
            // must be set before they are used.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Hist_PGS inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Hist_PGS inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Hist_PGS inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base;
        }

        /// <summary> intern </summary>
        public Historische_Felder Base
        {
            get { return this.@base; }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Generated code.")]
        protected override void DisposeBaseTypes()
        {
            // Historische_Felder converts implicitly to IDisposable. A null @base is simply not
            // released.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        /// <summary>
        /// Protected, so only derived types construct instances.
        /// </summary>
        protected Hist_PGS()
        {
        }
    }
}
