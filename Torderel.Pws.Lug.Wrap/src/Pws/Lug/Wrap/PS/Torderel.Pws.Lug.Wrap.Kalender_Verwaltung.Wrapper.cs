/*
 * Kalender_Verwaltung wraps an OMAggregate and offers implicit conversions to it and to OMOwner,
 * OMAddressable and OMObject, each one Base step deeper. Disposal releases that aggregate through
 * DisposeBaseTypes. This is on top of the native clean-up inherited from
 * CalendarManagementNativeWrapper.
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
    ///  Datenbankstruktur Kalender Verwaltung. </para>
    /// <para />
    /// </summary>
    public class Kalender_Verwaltung : Torderel.Pws.Lug.Wrap.CalendarManagementNativeWrapper
    {
        /// <summary>
        /// Root of the chain. All conversions past the first and the Base property go through it,
        /// and disposal releases it.
        /// </summary>
        private Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Kalender_Verwaltung inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Kalender_Verwaltung inst)
        {
            // A null inst gives null. Otherwise @base is dereferenced, so it must be set for this
            // and the deeper conversions.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Kalender_Verwaltung inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kalender_Verwaltung inst)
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
            // OMAggregate converts implicitly to IDisposable. When @base is null nothing is
            // released.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        /// <summary>
        /// Protected, so only derived types construct instances.
        /// </summary>
        protected Kalender_Verwaltung()
        {
        }
    }
}
