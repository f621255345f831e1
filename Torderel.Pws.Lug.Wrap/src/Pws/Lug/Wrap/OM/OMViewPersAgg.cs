/*
 * Wraps a view over a persistent aggregate on top of ViewPersAggWrapper and chains it to an
 * OMPersAgg supertype. The chain continues through OMAggregate, OMOwner and OMAddressable to
 * OMObject. Besides the casts and the disposal of the direct supertype, it adds short overloads
 * for Delete, NetlockCurrent and Save. Each fills in default arguments, calls the full-argument
 * version and returns that version's short result unchanged.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMViewPersAgg : ViewPersAggWrapper
    {
        /// <summary>
        /// Direct supertype; the casts descend from here.
        /// </summary>
        private OMPersAgg @base = null;


        protected OMViewPersAgg() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMPersAgg(OMViewPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMPersAgg)null):(inst.@base)); }
        /// <summary>
        /// Two steps: the OMPersAgg, then its OMAggregate.
        /// </summary>
        public static implicit operator OMAggregate(OMViewPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAggregate)null):(inst.@base.Base)); }
        public static implicit operator OMOwner(OMViewPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMOwner)null):(inst.@base.Base.Base)); }
        public static implicit operator OMAddressable(OMViewPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAddressable)null):(inst.@base.Base.Base.Base)); }
        /// <summary>
        /// Five steps, ending at OMObject; a null view returns null.
        /// </summary>
        public static implicit operator OMObject(OMViewPersAgg inst)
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
            // Disposes only the OMPersAgg level; a null field is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        public /*virtual*/ short Delete(bool saveIntegrity,bool checkIntegrity)
            { return Delete(saveIntegrity,checkIntegrity,true); }
        /// <summary>
        /// The two omitted flags default to true, so Delete(false) runs as Delete(false, true,
        /// true).
        /// </summary>
        public /*virtual*/ short Delete(bool saveIntegrity)
            { return Delete(saveIntegrity,true,true); }
        /// <summary>
        /// All three flags are true: Delete() runs as Delete(true, true, true).
        /// </summary>
        public /*virtual*/ short Delete()
            { return Delete(true,true,true); }
        /// <summary>
        /// Supplies emlSilentIgnore from MELIMessageList.EMsgListAction as the message-list action.
        /// </summary>
        public /*virtual*/ short NetlockCurrent()
            { return NetlockCurrent(Torderel.Pws.Lug.Wrap.MELI.MELIMessageList.EMsgListAction.emlSilentIgnore); }
        /// <summary>
        /// Passes the given part with true as the second argument.
        /// </summary>
        public /*virtual*/ short Save(OMOwner part)
            { return Save(part, true); }
        /// <summary>
        /// Same as Save(null, true).
        /// </summary>
        public /*virtual*/ short Save()
            { return Save((OMOwner)null, true); }
    }
}
