/*
 * A subclass of OMTypedCoPersAgg_Lohnart whose single method references the static members of
 * CoPersAggWrapper and a long list of instance members on this object and on its Base and
 * Base.Base levels. All calls use fixed arguments such as null, 0 and false, and their results are
 * dropped. Invoking DummyMethod would run every call in order on this instance, including Assign,
 * AssignConnectedObject(null) and SetUndefined.
 */
namespace  c
{
    internal class dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Lohnart : global::Torderel.Pws.Lug.Wrap.PS.OMTypedCoPersAgg_Lohnart
    {
        public dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Lohnart()
        {
        }
        public void DummyMethod()
        {
            // The native instance is read through the PersAggWrapperBase view, not a co-aggregate
            // base type.
            global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper.CreateInstance(((global::Torderel.Pws.Lug.Wrap.PersAggWrapperBase)this).GetWrappedNativeInstance());
            // this is cast to CoPersAggWrapper through a base-class conversion, then typed as
            // OMObject.
            global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper.IsOfType((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper)this);
            global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper.Upcast((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper)this);
            // ReinterpretCast is called on Base at depths one to four.
            global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper.ReinterpretCast(Base);
            global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper.ReinterpretCast(Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper.ReinterpretCast(Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper.ReinterpretCast(Base.Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper.CreateInstance();
            // GetConnectedObject(true) is evaluated twice, once directly and once inside Assign.
            GetConnectedObject(true);
            Assign(GetConnectedObject(true));
            Assign((global::Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper)this);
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
            // The check receives three zeros and false.
            Base.Base.CheckDecimal(0, 0, 0, false);
            Base.Base.IsTotallyConsistent(null);
            Base.Base.IsConsistentPath(null, null, null);
            IsDefined();
            // SetUndefined on this object is the last call.
            SetUndefined();
        }
    }
}
