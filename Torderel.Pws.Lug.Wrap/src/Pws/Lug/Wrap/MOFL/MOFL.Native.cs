/*
 * The other halves of the MOFL wrappers: the engine's metadata of its classes and attributes (StimMeta). The
 * group of all metadata, its persistent aggregates and their attributes are engine records; the values lie at
 * the offsets the classes read, the links between them (owner, sub-attributes, key segments) are the engine's.
 */
using System.Collections.Generic;
using System.Linq;
using LugEngine;
using Torderel.Pws.Lug.Wrap.MOFL;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class StimMetaAttributeHandle
    {
        /// <summary>
        /// The attribute this one belongs to (a history array or a connection); null for an attribute of the
        /// class itself.
        /// </summary>
        public MOFL.StimMetaAttribute GetOwnerAttribute()
            { return Borrow<MOFL.StimMetaAttribute>(Native<MetaAttribute>().Owner); }
        public MOFL.StimMetaGroup GetOwnerGroup()
            { return Borrow<MOFL.StimMetaGroup>(Native<MetaAttribute>().Persagg.Group); }
        public IEnumerable<MOFL.StimMetaAttribute> SubAttributeArray
            { get { return Native<MetaAttribute>().SubAttributes.Select(a => Borrow<MOFL.StimMetaAttribute>(a)).ToList(); } }
    }
}

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public partial class StimMetaGroup
    {
        /// <summary>
        /// The metadata of every class the engine knows; the kind of group is not looked at.
        /// </summary>
        public static StimMetaGroup CreateAllStimMeta(int mdtOrMa)
            { return WrapperBase.Own<StimMetaGroup>(MetaGroup.Create(WrapperBase.TypeChain(typeof(StimMetaGroup)))); }
        public StimMetaAttribute FindAttributeByFieldId(int fieldId)
            { return WrapperBase.Borrow<StimMetaAttribute>(Native<MetaGroup>().FindAttributeByFieldId(fieldId)); }
        public StimMetaAttribute FindAttributeByAttriplex(string attriplex, bool withSubAttributes)
            { return WrapperBase.Borrow<StimMetaAttribute>(Native<MetaGroup>().FindAttributeByAttriplex(attriplex, withSubAttributes)); }
        public StimMetaPersagg GetMetaPersAgg(string name)
            { return WrapperBase.Borrow<StimMetaPersagg>(Native<MetaGroup>().GetMetaPersAgg(name)); }
        /// <summary>
        /// The persistent aggregates of the group, one per class.
        /// </summary>
        public IEnumerable<StimMetaPersagg> PersaggArray
            { get { return Native<MetaGroup>().Persaggs.Select(p => WrapperBase.Borrow<StimMetaPersagg>(p)).ToList(); } }
    }

    public partial class StimMetaPersagg
    {
        public StimMetaGroup OwnerGroup
            { get { return WrapperBase.Borrow<StimMetaGroup>(Native<MetaPersagg>().Group); } }
        /// <summary>
        /// The attributes that identify a record of the class, in order.
        /// </summary>
        public IEnumerable<StimMetaKeySegment> GetSelectkeySegmentArray()
            { return Native<MetaPersagg>().KeySegments.Select(k => WrapperBase.Borrow<StimMetaKeySegment>(k)).ToList(); }
        public IEnumerable<StimMetaAttribute> AttributeArray
            { get { return Native<MetaPersagg>().Attributes.Select(a => WrapperBase.Borrow<StimMetaAttribute>(a)).ToList(); } }
    }

    public partial class StimMetaConnectionAttribute
    {
        /// <summary>
        /// The connection attribute of an attribute's native object.
        /// </summary>
        public static StimMetaConnectionAttribute CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<StimMetaConnectionAttribute>(nativeInst, false); }
        public IEnumerable<StimMetaSpecialAttribute> SpecialattributeArray
            { get { return Native<MetaAttribute>().SpecialAttributes.Select(a => WrapperBase.Borrow<StimMetaSpecialAttribute>(a)).ToList(); } }
    }
}
