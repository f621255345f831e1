/*
 * Wraps an optional persistent aggregate on top of OptPersAggWrapper and chains it to an OMPersAgg
 * supertype. Its five cast operators reach OMPersAgg, OMAggregate, OMOwner, OMAddressable and
 * OMObject by taking one to five Base steps. DisposeBaseTypes disposes only the OMPersAgg.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    /// The class is not partial, so apart from the supertype link, the casts and DisposeBaseTypes,
    /// its members are those inherited from OptPersAggWrapper.
    /// </summary>
    public class OMOptPersAgg : OptPersAggWrapper
    {
        /// <summary>
        /// Direct supertype and first link of the five-level chain.
        /// </summary>
        private OMPersAgg @base = null;


        protected OMOptPersAgg() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMPersAgg(OMOptPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMPersAgg)null):(inst.@base)); }
        /// <summary>
        /// Two steps: the OMPersAgg, then its OMAggregate.
        /// </summary>
        public static implicit operator OMAggregate(OMOptPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAggregate)null):(inst.@base.Base)); }
        public static implicit operator OMOwner(OMOptPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMOwner)null):(inst.@base.Base.Base)); }
        public static implicit operator OMAddressable(OMOptPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAddressable)null):(inst.@base.Base.Base.Base)); }
        /// <summary>
        /// Five steps: OMPersAgg, OMAggregate, OMOwner, OMAddressable, OMObject.
        /// </summary>
        public static implicit operator OMObject(OMOptPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base.Base.Base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMPersAgg Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            // A null supertype is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }
    }
}
