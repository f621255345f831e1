/*
 * A subclass of OMTypedCoPersAgg_Krankenkasse whose single method calls the static members of
 * KrankenkassePersAggWrapper and a broad set of instance members on this object and on two Base
 * levels. Fixed arguments such as null, 0 and false are used throughout, and no result is kept.
 * Because each line is a live call, running DummyMethod would perform them all in order against
 * this instance, Assign, SetEditKey(null) and SetUndefined included.
 */
namespace  c
{
    internal class dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Krankenkasse : global::Torderel.Pws.Lug.Wrap.PS.OMTypedCoPersAgg_Krankenkasse
    {
        public dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Krankenkasse()
        {
        }
        public void DummyMethod()
        {
            // The native instance comes from the NativeWrapper view of this object, not from a
            // type-specific wrapper base as in the other co-aggregate types.
            global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper.CreateInstance(((global::Torderel.Pws.Lug.Wrap.NativeWrapper)this).GetWrappedNativeInstance());
            // The cast of this to KrankenkassePersAggWrapper relies on a base-class conversion
            // before the value is viewed as OMObject.
            global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper.IsOfType((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper)this);
            global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper.Upcast((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper)this);
            // ReinterpretCast is applied to Base at four depths.
            global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper.ReinterpretCast(Base);
            global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper.ReinterpretCast(Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper.ReinterpretCast(Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper.ReinterpretCast(Base.Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper.CreateInstance();
            // GetConnectedObject(true) is called twice, the second time as Assign's argument.
            GetConnectedObject(true);
            Assign(GetConnectedObject(true));
            Assign((global::Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper)this);
            Base.GetConnectedKeyId();
            Base.GetForeignKeyValue();
            Base.AssignConnectedObject(null);
            Base.GetConnectedClassId();
            Base.SetEditKey(null);
            Base.Base.GetOwner();
            Base.Base.GetTypedOwner(global::Torderel.Pws.Lug.Wrap.OM.OMMeta.EType.eObject);
            Base.Base.GetDBPersAggOwner();
            Base.Base.GetRootOwner();
            Base.Base.IsNewPersAgg();
            Base.Base.IsCorrect(null);
            Base.Base.IsAttributeCorrect(0, null);
            Base.Base.IsAttributeDefinedIfRequired(0, null);
            Base.Base.OnChangeAttribute(0);
            Base.Base.IsEditable(0);
            Base.Base.IsConsistent(null);
            // CheckDecimal is passed three zeros and false.
            Base.Base.CheckDecimal(0, 0, 0, false);
            Base.Base.IsTotallyConsistent(null);
            Base.Base.IsConsistentPath(null, null, null);
            IsDefined();
            // The sequence ends with SetUndefined on this object.
            SetUndefined();
        }
    }
}
