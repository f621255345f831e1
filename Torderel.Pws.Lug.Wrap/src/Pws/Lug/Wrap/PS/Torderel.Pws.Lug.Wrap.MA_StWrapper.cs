/*
 * MA_St wraps an OMAggregate and offers implicit conversions to it, OMOwner, OMAddressable and
 * OMObject, each one more Base step down. Disposal releases the wrapped aggregate alongside the
 * native clean-up inherited from EmployeeStatusNativeWrapper.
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
    ///  Structure for employee relevant data. </para>
    /// <para />
    /// </summary>
    public class MA_St : Torderel.Pws.Lug.Wrap.EmployeeStatusNativeWrapper
    {
        /// <summary>
        /// Root of the chain. Deeper conversions dereference it, and DisposeBaseTypes releases it.
        /// </summary>
        private Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(MA_St inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(MA_St inst)
        {
            // A null inst yields null. Otherwise @base is dereferenced, so it must already be set.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(MA_St inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(MA_St inst)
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
            // OMAggregate converts implicitly to IDisposable. A null @base is not released.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        /// <summary>
        /// Protected, so only derived types construct instances.
        /// </summary>
        protected MA_St()
        {
        }
    }
}
