/*
 * Kinderfreibetraege wraps a DTDecimal whose value is exchanged as a double. Assign forwards to
 * the DTDecimal, and Value and the implicit double conversion read it back. Implicit conversions
 * also give DTDecimal, OMDataType and OMObject by following Base.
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
    ///  Datenstruktur fuer die Kinderfreibetraege. </para>
    /// <para />
    /// </summary>
    public class Kinderfreibetraege : Torderel.Pws.Lug.Wrap.ChildAllowanceNativeWrapper
    {
        private Torderel.Pws.Lug.Wrap.OM.DTDecimal @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTDecimal(Kinderfreibetraege inst)
        {
            // A null inst maps to null; the double conversion below does not check for null.
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Kinderfreibetraege inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kinderfreibetraege inst)
        {
            // Two Base steps down from the DTDecimal, so @base must be non-null.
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
            // DTDecimal converts implicitly to IDisposable. A null @base is not released.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        protected Kinderfreibetraege()
        {
        }
        public unsafe Torderel.Pws.Lug.Wrap.DT.Kinderfreibetraege Assign(double input)
        {
            // The value passes as a double, so fractional amounts follow binary floating point:
            // for example, 0.5 is exact but 0.1 is not.
            @base.Assign(input);
            // Returns this wrapper for chaining, e.g. k.Assign(2.0).Value().
            return this;
        }

        public double Value()
        {
            return @base.Value();
        }

        public static implicit operator double(Torderel.Pws.Lug.Wrap.DT.Kinderfreibetraege inst)
        {
            // No null check: converting a null Kinderfreibetraege throws NullReferenceException.
            // double d = k; reads the same as k.Value().
            return inst.@base.Value();
        }
    }
}
