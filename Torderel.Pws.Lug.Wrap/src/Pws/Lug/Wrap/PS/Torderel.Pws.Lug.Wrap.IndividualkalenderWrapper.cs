/*
 * Individualkalender wraps an OMAggregate and converts implicitly to it and to OMOwner,
 * OMAddressable and OMObject, each by following one more Base. Disposal releases the wrapped
 * aggregate in addition to the native clean-up inherited from IndividualCalendarNativeWrapper.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.OM;

    /// <summary><para>
    ///  Datenbankstruktur fuer Individualkalender. </para>
    /// <para />
    /// </summary>
    public class Individualkalender : Torderel.Pws.Lug.Wrap.IndividualCalendarNativeWrapper
    {
        /// <summary>
        /// Root of the chain. Conversions past the first read through it, the Base property returns
        /// it, and DisposeBaseTypes releases it.
        /// </summary>
        private Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Individualkalender inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Individualkalender inst)
        {
            // A null inst converts to null. For a non-null inst, @base must be set, since this and
            // the deeper conversions dereference it.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Individualkalender inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Individualkalender inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base;
        }

        /// <summary> intern </summary>
        public Torderel.Pws.Lug.Wrap.OM.OMAggregate Base
        {
            get { return this.@base; }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Generated code.")]
        protected override void DisposeBaseTypes()
        {
            // OMAggregate converts implicitly to IDisposable. A null @base is skipped.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        /// <summary>
        /// Protected, so instances come only from derived types.
        /// </summary>
        protected Individualkalender()
        {
        }
    }
}
