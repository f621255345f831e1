/*
 * Berechnungsfaktor wraps a DTDecimal and exchanges its value as a double. Assign writes through
 * to the DTDecimal, while Value and the implicit double conversion read from it. Further implicit
 * conversions reach DTDecimal, OMDataType and OMObject via Base.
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
    ///  Datenstruktur fuer den Berechnungsfaktor. </para>
    /// <para />
    /// </summary>
    public class Berechnungsfaktor : Torderel.Pws.Lug.Wrap.CalculationFactorNativeWrapper
    {
        private Torderel.Pws.Lug.Wrap.OM.DTDecimal @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTDecimal(Berechnungsfaktor inst)
        {
            // A null inst converts to null; the double conversion below lacks this guard.
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Berechnungsfaktor inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Berechnungsfaktor inst)
        {
            // Two Base steps below the DTDecimal, so @base must be set.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        /// <summary> intern </summary>
        public Torderel.Pws.Lug.Wrap.OM.DTDecimal Base
        {
            get { return this.@base; }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Generated code.")]
        protected override void DisposeBaseTypes()
        {
            // DTDecimal converts implicitly to IDisposable. A null @base is skipped.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        protected Berechnungsfaktor()
        {
        }
        public unsafe Torderel.Pws.Lug.Wrap.DT.Berechnungsfaktor Assign(double input)
        {
            // The value travels as a double, so it is binary floating point: for example, 0.1 is
            // not exactly representable.
            @base.Assign(input);
            // Returns this wrapper so calls chain, e.g. f.Assign(1.5).Value().
            return this;
        }

        public double Value()
        {
            return @base.Value();
        }

        public static implicit operator double(Torderel.Pws.Lug.Wrap.DT.Berechnungsfaktor inst)
        {
            // inst is dereferenced without a null check, so a null Berechnungsfaktor throws
            // NullReferenceException. double d = f; equals f.Value().
            return inst.@base.Value();
        }
    }
}
