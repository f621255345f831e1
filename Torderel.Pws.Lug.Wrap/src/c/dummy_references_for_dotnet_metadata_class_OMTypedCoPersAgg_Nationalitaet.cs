/*
 * A subclass of OMTypedCoPersAgg_Nationalitaet whose single method references the static members
 * of NationalityCoPersAgg and a wide set of instance members across two levels of the Base chain.
 * Each call uses fixed arguments such as null, 0 and false, and every result is discarded. Because
 * each statement is a real call, invoking DummyMethod would run all of them in order against this
 * instance, the Assign and SetUndefined calls included.
 */
namespace  c
{
    internal class dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Nationalitaet : global::Torderel.Pws.Lug.Wrap.PS.OMTypedCoPersAgg_Nationalitaet
    {
        public dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Nationalitaet()
        {
        }
        public void DummyMethod()
        {
            // The native instance is read through the CoPersAggWrapperBase view of this object and
            // passed to the static CreateInstance.
            global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg.CreateInstance(((global::Torderel.Pws.Lug.Wrap.CoPersAggWrapperBase)this).GetWrappedNativeInstance());
            // Casting this to NationalityCoPersAgg relies on a conversion from the base class; the
            // result is then viewed as OMObject.
            global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg.IsOfType((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg)this);
            global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg.Upcast((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg)this);
            // ReinterpretCast is called on four depths, from Base through Base.Base.Base.Base.
            global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg.ReinterpretCast(Base);
            global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg.ReinterpretCast(Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg.ReinterpretCast(Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg.ReinterpretCast(Base.Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg.CreateInstance();
            // GetConnectedObject(true) runs twice: once on its own and once as the argument to
            // Assign.
            GetConnectedObject(true);
            Assign(GetConnectedObject(true));
            Assign((global::Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg)this);
            // From here on, every object argument is null and every index is 0.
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
            Base.Base.CheckDecimal(0, 0, 0, false);
            Base.Base.IsTotallyConsistent(null);
            Base.Base.IsConsistentPath(null, null, null);
            // IsDefined and SetUndefined come last and are called on this object itself.
            IsDefined();
            SetUndefined();
        }
    }
}
