/*
 * The other halves of the typed connections (OMCoPersAgg to a workplace, cost centre, nation, wage type or
 * health insurer): the connected record as a persistent aggregate of its class, and Assign, which connects to
 * the record a selected aggregate stands on, or to the one another connection points to.
 */
using LugEngine;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class WorkplaceCoPersAgg
    {
        /// <summary>
        /// The connected workplace; null when nothing is connected. The flag is not looked at.
        /// </summary>
        public PS.Betriebsstaette GetConnectedObject(bool load)
            { return WrapperBase.Own<PS.Betriebsstaette>(Native<Reference>().GetConnected(WrapperBase.TypeChain(typeof(PS.Betriebsstaette)))); }
        public void Assign(PS.Betriebsstaette target)
            { Native<Reference>().Assign(WrapperBase.NativeOf<Aggregate>(target)); }
        public void Assign(WorkplaceCoPersAgg other)
            { Native<Reference>().Target = WrapperBase.NativeOf<Reference>(other)?.Target; }
    }

    public partial class CostCenterCoPersAgg
    {
        public PS.Kostenstelle GetConnectedObject(bool load)
            { return WrapperBase.Own<PS.Kostenstelle>(Native<Reference>().GetConnected(WrapperBase.TypeChain(typeof(PS.Kostenstelle)))); }
        public void Assign(PS.Kostenstelle target)
            { Native<Reference>().Assign(WrapperBase.NativeOf<Aggregate>(target)); }
        public void Assign(CostCenterCoPersAgg other)
            { Native<Reference>().Target = WrapperBase.NativeOf<Reference>(other)?.Target; }
    }

    public partial class NationalityCoPersAgg
    {
        public DT.Nationalitaet GetConnectedObject(bool load)
            { return WrapperBase.Own<DT.Nationalitaet>(Native<Reference>().GetConnected(WrapperBase.TypeChain(typeof(DT.Nationalitaet)))); }
        public void Assign(DT.Nationalitaet target)
            { Native<Reference>().Assign(WrapperBase.NativeOf<Aggregate>(target)); }
        public void Assign(NationalityCoPersAgg other)
            { Native<Reference>().Target = WrapperBase.NativeOf<Reference>(other)?.Target; }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class PersAggWrapperBase
    {
        public PS.Lohnart GetConnectedObject(bool load)
            { return Own<PS.Lohnart>(Native<Reference>().GetConnected(TypeChain(typeof(PS.Lohnart)))); }
        public void Assign(PS.Lohnart target)
            { Native<Reference>().Assign(NativeOf<Aggregate>(target)); }
        public void Assign(OM.CoPersAggWrapper other)
            { Native<Reference>().Target = NativeOf<Reference>(other)?.Target; }
    }

    public partial class NativeWrapper
    {
        public ZI.Krankenkasse GetConnectedObject(bool load)
            { return Own<ZI.Krankenkasse>(Native<Reference>().GetConnected(TypeChain(typeof(ZI.Krankenkasse)))); }
        public void Assign(ZI.Krankenkasse target)
            { Native<Reference>().Assign(NativeOf<Aggregate>(target)); }
        public void Assign(OM.KrankenkassePersAggWrapper other)
            { Native<Reference>().Target = NativeOf<Reference>(other)?.Target; }
    }
}
