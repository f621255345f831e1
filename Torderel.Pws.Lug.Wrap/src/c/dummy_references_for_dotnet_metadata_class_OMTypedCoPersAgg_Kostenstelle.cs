/*
 * A subclass of OMTypedCoPersAgg_Kostenstelle whose single method names the static members of
 * CostCenterCoPersAgg and many instance members on this object and on two Base levels. Every call
 * uses fixed arguments such as null, 0 and false and discards its result. If DummyMethod is ever
 * invoked, the calls all execute in sequence on this instance, state-setting ones like Assign,
 * SetEditKey(null) and SetUndefined among them.
 */
namespace  c
{
    internal class dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Kostenstelle : global::Torderel.Pws.Lug.Wrap.PS.OMTypedCoPersAgg_Kostenstelle
    {
        public dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Kostenstelle()
        {
        }
        public void DummyMethod()
        {
            // The native instance comes from the CostCenterWrapperBase view of this object.
            global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg.CreateInstance(((global::Torderel.Pws.Lug.Wrap.CostCenterWrapperBase)this).GetWrappedNativeInstance());
            // Casting this to CostCenterCoPersAgg relies on a conversion from the base class, and
            // the result is then typed as OMObject for IsOfType.
            global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg.IsOfType((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg)this);
            global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg.Upcast((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg)this);
            // ReinterpretCast is applied at each Base depth from one to four.
            global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg.ReinterpretCast(Base);
            global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg.ReinterpretCast(Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg.ReinterpretCast(Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg.ReinterpretCast(Base.Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg.CreateInstance();
            // GetConnectedObject(true) is called twice, once standalone and once feeding Assign.
            GetConnectedObject(true);
            Assign(GetConnectedObject(true));
            Assign((global::Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg)this);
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
            // CheckDecimal receives three zeros and false.
            Base.Base.CheckDecimal(0, 0, 0, false);
            Base.Base.IsTotallyConsistent(null);
            Base.Base.IsConsistentPath(null, null, null);
            IsDefined();
            // Ends with SetUndefined on this object.
            SetUndefined();
        }
    }
}
