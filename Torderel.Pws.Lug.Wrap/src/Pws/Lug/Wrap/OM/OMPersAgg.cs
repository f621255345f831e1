/*
 * Wraps a persistent aggregate on top of PersAggWrapper and chains it to an OMAggregate supertype.
 * From there the chain continues through OMOwner and OMAddressable to OMObject. The cast operators
 * take one Base step per level, and DisposeBaseTypes disposes the direct supertype. Two short Save
 * overloads supply default arguments to the two-argument Save and return its short result
 * unchanged.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  A <see cref="OMPersAgg"/> may act as a mandatory role of a relation or as child 
    ///  of a composition.
    /// </summary>
    public partial class OMPersAgg : PersAggWrapper
    {
        /// <summary>
        /// Direct supertype; all four cast targets are reached through it.
        /// </summary>
        private OMAggregate @base = null;


        protected OMPersAgg() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMAggregate(OMPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAggregate)null):(inst.@base)); }
        /// <summary>
        /// One step past the OMAggregate supertype gives its OMOwner.
        /// </summary>
        public static implicit operator OMOwner(OMPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMOwner)null):(inst.@base.Base)); }
        /// <summary>
        /// Three levels up: OMAggregate, then OMOwner, then OMAddressable.
        /// </summary>
        public static implicit operator OMAddressable(OMPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAddressable)null):(inst.@base.Base.Base)); }
        /// <summary>
        /// Four steps, ending at the OMObject at the top of the chain; null in gives null out.
        /// </summary>
        public static implicit operator OMObject(OMPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base.Base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMAggregate Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            // Disposes only the OMAggregate level; a null field is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        public /*virtual*/ short Save(OMOwner part)
            { return Save(part, true); }
        /// <summary>
        /// Same as Save(null, true): no part is given and the flag is true.
        /// </summary>
        public /*virtual*/ short Save()
            { return Save((OMOwner)null, true); }
    }
}
