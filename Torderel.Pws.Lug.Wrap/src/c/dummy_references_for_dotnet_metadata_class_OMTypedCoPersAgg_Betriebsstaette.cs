/*
 * A subclass of OMTypedCoPersAgg_Betriebsstaette whose single method touches the static members of
 * WorkplaceCoPersAgg and a long list of instance members on this object, Base and Base.Base. Each
 * call receives fixed arguments such as null, 0 and false, and nothing it returns is kept. Calling
 * DummyMethod would execute every statement in order against this instance, including Assign,
 * AssignConnectedObject(null) and SetUndefined.
 */
namespace  c
{
    internal class dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Betriebsstaette : global::Torderel.Pws.Lug.Wrap.PS.OMTypedCoPersAgg_Betriebsstaette
    {
        public dummy_references_for_dotnet_metadata_class_OMTypedCoPersAgg_Betriebsstaette()
        {
        }
        public void DummyMethod()
        {
            // Here the native instance is taken through the WorkplaceWrapperBase view, not the
            // view used by the other co-aggregate types.
            global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg.CreateInstance(((global::Torderel.Pws.Lug.Wrap.WorkplaceWrapperBase)this).GetWrappedNativeInstance());
            // The cast of this to WorkplaceCoPersAgg uses a conversion defined on the base class
            // before viewing the result as OMObject.
            global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg.IsOfType((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg)this);
            global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg.Upcast((global::Torderel.Pws.Lug.Wrap.OM.OMObject)(global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg)this);
            // Four ReinterpretCast calls cover Base down to Base.Base.Base.Base.
            global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg.ReinterpretCast(Base);
            global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg.ReinterpretCast(Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg.ReinterpretCast(Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg.ReinterpretCast(Base.Base.Base.Base);
            global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg.CreateInstance();
            // GetConnectedObject(true) is evaluated twice, once bare and once as Assign's
            // argument.
            GetConnectedObject(true);
            Assign(GetConnectedObject(true));
            Assign((global::Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg)this);
            // The calls below pass null for objects and 0 for indexes throughout.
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
            IsDefined();
            // SetUndefined is the final call and acts on this object.
            SetUndefined();
        }
    }
}
