/*
 * Wraps the aggregate level on top of AggregateWrapper. Its supertype chain runs from OMOwner
 * through OMAddressable to OMObject. Each cast returns the level it names by taking one more Base
 * step along that chain. GetClassId is answered by the OMObject at the end of the chain.
 * DisposeBaseTypes disposes only the direct OMOwner.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  Supertype of all aggregates which may consist of further aggregate, collections
    ///  or a base data types.
    /// </summary>
    public class OMAggregate : AggregateWrapper
    {
        /// <summary>
        /// Start of the chain; every non-null cast and GetClassId read through this field.
        /// </summary>
        private OMOwner @base = null;


        protected OMAggregate() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMOwner(OMAggregate inst)
            { return ((object.ReferenceEquals(null, inst))?((OMOwner)null):(inst.@base)); }
        /// <summary>
        /// Two steps: the OMOwner supertype, then its OMAddressable.
        /// </summary>
        public static implicit operator OMAddressable(OMAggregate inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAddressable)null):(inst.@base.Base)); }
        /// <summary>
        /// Three steps, aggregate to OMOwner to OMAddressable to OMObject; a null aggregate returns
        /// null before any step is taken.
        /// </summary>
        public static implicit operator OMObject(OMAggregate inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMOwner Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            // Disposes the OMOwner level only; a null field is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        public /*virtual*/ ushort GetClassId()
            { return @base.Base.Base.GetClassId(); }
    }
}
