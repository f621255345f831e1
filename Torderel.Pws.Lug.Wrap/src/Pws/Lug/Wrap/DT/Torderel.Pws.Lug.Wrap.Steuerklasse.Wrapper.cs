/*
 * Steuerklasse wraps a DTShort and lets callers treat it as a short. Assign writes through to the
 * DTShort, while Value and the implicit short conversion read from it. Further implicit
 * conversions expose DTShort, OMDataType and OMObject by following Base.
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
    ///  Datenstruktur fuer die Steuerklasse. </para>
    /// <para />
    /// </summary>
    public class Steuerklasse : Torderel.Pws.Lug.Wrap.TaxClassNativeWrapper
    {
        private Torderel.Pws.Lug.Wrap.OM.DTShort @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTShort(Steuerklasse inst)
        {
            // A null inst yields null here; the short conversion below has no such guard.
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Steuerklasse inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Steuerklasse inst)
        {
            // OMObject lies two Base steps below the DTShort, so @base must be set.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        /// <summary> intern </summary>
        public Torderel.Pws.Lug.Wrap.OM.DTShort Base
        {
            get { return this.@base; }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Generated code.")]
        protected override void DisposeBaseTypes()
        {
            // DTShort converts implicitly to IDisposable. A null @base is skipped.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        protected Steuerklasse()
        {
        }
        public unsafe Torderel.Pws.Lug.Wrap.DT.Steuerklasse Assign(short input)
        {
            @base.Assign(input);
            // Returns this wrapper rather than the DTShort, so calls chain, e.g.
            // sk.Assign(3).Value().
            return this;
        }

        public short Value()
        {
            // Reads straight from @base; this wrapper keeps no copy of the value.
            return @base.Value();
        }

        public static implicit operator short(Torderel.Pws.Lug.Wrap.DT.Steuerklasse inst)
        {
            // inst is dereferenced without a null check, so converting a null Steuerklasse throws
            // NullReferenceException. short s = sk; reads the same as sk.Value().
            return inst.@base.Value();
        }
    }
}
