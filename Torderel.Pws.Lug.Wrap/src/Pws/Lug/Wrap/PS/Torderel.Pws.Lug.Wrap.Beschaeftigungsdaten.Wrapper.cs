/*
 * Beschaeftigungsdaten wraps one OMAggregate and exposes it as each type in its Base chain through
 * implicit conversions: OMAggregate, then OMOwner, OMAddressable and OMObject, each one more Base
 * step down. Disposal releases the wrapped aggregate through DisposeBaseTypes. This adds to the
 * native clean-up inherited from EmploymentDataNativeWrapper.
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
    ///  Struktur fuer alle Beschaeftigungsdaten eines Mitarbeiters. </para>
    /// <para />
    /// </summary>
    public class Beschaeftigungsdaten : Torderel.Pws.Lug.Wrap.EmploymentDataNativeWrapper
    {
        /// <summary>
        /// Root of the conversion chain. Every conversion past the first and the Base property read
        /// through it, and DisposeBaseTypes releases it.
        /// </summary>
        private Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Beschaeftigungsdaten inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Beschaeftigungsdaten inst)
        {
            // A null instance converts to null. Otherwise the guard checks only inst, so @base
            // must be set before this or any deeper conversion dereferences it.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Beschaeftigungsdaten inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Beschaeftigungsdaten inst)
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
            // The implicit reference conversion compiles only because OMAggregate implements
            // IDisposable. The null check lets disposal finish when @base was never set.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        /// <summary>
        /// Protected, so only derived types can construct instances.
        /// </summary>
        protected Beschaeftigungsdaten()
        {
        }
    }
}
