/*
 * The static factories, type tests and casts of the wrapper types, declared where each type's other half
 * lives (the type itself when it is partial, else its native holder): CreateInstance makes a new native object
 * of the type's class, or wraps an existing one; IsOfType asks the native object for the type's class; Upcast
 * and ReinterpretCast give the wrapper of the type for the same native object, Upcast only where it is one.
 */
namespace Torderel.Pws.Lug.Wrap
{
    public partial class OwnerSetWrapperBase
    {
        /// <summary>
        /// Wraps an existing native pointer: the IntPtr is handed on unchanged to WrapperOf with
        /// false as its second argument. The result type is OM.BetriebsstaetteOwnerSetBase,
        /// although the holder is named OwnerSetWrapperBase.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase>(nativeInst, false); }
        /// <summary>
        /// The parameterless overload goes to CreateWrapper instead of WrapperOf. C# picks between
        /// the two CreateInstance overloads by argument count alone.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase>(); }
        /// <summary>
        /// Passes typeof the returned owner-set type, not of the holder class, so the test is about
        /// OM.BetriebsstaetteOwnerSetBase.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase), obj); }
        /// <summary>
        /// Upcast and the ReinterpretCast overloads all call CastWrapper with the same type
        /// argument. The only difference is the flag: true here, false in the overloads below.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase>(obj, true); }
        /// <summary>
        /// The four ReinterpretCast overloads differ only in the parameter's static type
        /// (OMOwnerSet, OMStorableSet, OMDataType, OMObject). The compiler picks one from the
        /// argument's declared type, and every overload makes the same call.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase>(obj, false); }
        /// <summary>
        /// The OMObject overload accepts the widest parameter type in this group. It forwards
        /// exactly as the other three do, with false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase>(obj, false); }
    }

    public partial class PersAggWrapperBase
    {
        /// <summary>
        /// The holder PersAggWrapperBase yields OM.CoPersAggWrapper from a native pointer. As in
        /// every pointer overload in this file, WrapperOf receives false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper>(nativeInst, false); }
        /// <summary>
        /// Parameterless counterpart returning the same OM.CoPersAggWrapper type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper>(); }
        /// <summary>
        /// Asks about OM.CoPersAggWrapper, the type this holder returns everywhere.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper), obj); }
        /// <summary>
        /// Passes true to CastWrapper, unlike the ReinterpretCast overloads of this holder.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper>(obj, true); }
        /// <summary>
        /// The aggregate groups take different parameter types for ReinterpretCast than the
        /// owner-set groups: OMCoPersAgg, OMPersAgg, OMAggregate and OMOwner. The body is the same
        /// call with false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMCoPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMAggregate obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper>(obj, false); }
        /// <summary>
        /// The OMOwner overload closes this group. An argument whose static type converts to more
        /// than one of the four parameter types is resolved by the usual C# overload rules.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwner obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper>(obj, false); }
    }

    public partial class EmploymentPeriodWrapperBase
    {
        /// <summary>
        /// EmploymentPeriodWrapperBase returns OM.EmploymentPeriodOwnerSet, a type without the Base
        /// suffix that several other owner-set types carry.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet>(nativeInst, false); }
        /// <summary>
        /// Creates through CreateWrapper; the pointer overload above uses WrapperOf instead.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet>(); }
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet), obj); }
        /// <summary>
        /// The flag value true is what sets Upcast apart. Swapping it with false would make Upcast
        /// behave like ReinterpretCast.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet>(obj, true); }
        /// <summary>
        /// Same four parameter types as the first owner-set group, each forwarding with false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet>(obj, false); }
    }

    public partial class FixedDeductionWrapperBase
    {
        /// <summary>
        /// FixedDeductionWrapperBase produces OM.FixedDeductionOwnerSet from an existing pointer.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet>(); }
        /// <summary>
        /// The typeof argument must stay in step with the generic argument used by Upcast and the
        /// casts below, or the test and the casts would name different types.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet>(obj, true); }
        /// <summary>
        /// ReinterpretCast from an OMOwnerSet reference; the result is typed as
        /// FixedDeductionOwnerSet.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet>(obj, false); }
        /// <summary>
        /// The OMObject overload lets a caller holding only the most general reference type still
        /// ask for this wrapper type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet>(obj, false); }
    }

    public partial class GrundurlaubsanspruchWrapperBase
    {
        /// <summary>
        /// Returns OM.GrundurlaubsanspruchOwnerSetBase. The similarly named
        /// GrundurlaubsanspruchWrapper in Factories.DataExchange.cs returns PS.Grundurlaubsanspruch
        /// instead.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase>(); }
        /// <summary>
        /// Tests against GrundurlaubsanspruchOwnerSetBase, the same type the casts in this group
        /// return.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase>(obj, true); }
        /// <summary>
        /// Forwards with false like every ReinterpretCast in this file.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase>(obj, false); }
    }

    public partial class HealthInsuranceWrapperBase
    {
        /// <summary>
        /// HealthInsuranceWrapperBase produces OM.HealthInsuranceOwnerSet; the holder and the
        /// result share the English stem.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet>(); }
        /// <summary>
        /// A true result here and a call to Upcast below concern the same type, since both name
        /// HealthInsuranceOwnerSet.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet>(obj, true); }
        /// <summary>
        /// The owner-set parameter overload of this group, forwarding with false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet>(obj, false); }
    }

    public partial class HistMaKostVerteilungenWrapperBase
    {
        /// <summary>
        /// Wraps a native pointer as OM.HistMaKostVerteilungenOwnerSetBase.
        /// CostDistributionNativeWrapper in Factories.DataExchange.cs returns the related
        /// PS.Hist_MA_Kost_Verteilungen type, not this one.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase>(); }
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase), obj); }
        /// <summary>
        /// Upcast with the true flag for HistMaKostVerteilungenOwnerSetBase.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase>(obj, true); }
        /// <summary>
        /// The first of four ReinterpretCast overloads that differ only in parameter type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase>(obj, false); }
    }

    public partial class KostenstelleWrapperBase
    {
        /// <summary>
        /// KostenstelleWrapperBase returns the owner-set type. KostenstelleHandle in
        /// Factories.DataExchange.cs returns PS.Kostenstelle, so pick the holder by the result type
        /// you need.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase>(); }
        /// <summary>
        /// Checks against KostenstelleOwnerSetBase via typeof.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase>(obj, true); }
        /// <summary>
        /// Same forwarding pattern as the other owner-set groups, with false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase>(obj, false); }
    }

    public partial class KostentraegerWrapperBase
    {
        /// <summary>
        /// Pointer overload for OM.KostentraegerOwnerSetBase. In this file it has no parameterless
        /// sibling under another holder, unlike Kostenstelle.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase>(); }
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase), obj); }
        /// <summary>
        /// Upcast for the Kostentraeger owner set, passing true.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase>(obj, true); }
        public static Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase>(obj, false); }
        /// <summary>
        /// The widest-parameter overload of this group, identical in body to its siblings.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase>(obj, false); }
    }

    public partial class NativeWrapper
    {
        /// <summary>
        /// The holder's name, NativeWrapper, says nothing about its type. Its static members all
        /// produce or test OM.KrankenkassePersAggWrapper, so callers write
        /// NativeWrapper.CreateInstance(ptr) to get that wrapper.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper>(nativeInst, false); }
        /// <summary>
        /// The parameterless factory under the same generic holder name. It returns
        /// KrankenkassePersAggWrapper, not an object of type NativeWrapper.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper>(); }
        /// <summary>
        /// Tests for KrankenkassePersAggWrapper even though the method is reached as
        /// NativeWrapper.IsOfType.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper>(obj, true); }
        /// <summary>
        /// This group uses the aggregate parameter types (OMCoPersAgg and so on), matching the
        /// PersAgg group above rather than the owner-set groups.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMCoPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMAggregate obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwner obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper>(obj, false); }
    }

    public partial class MitarbeiterWrapperBase
    {
        /// <summary>
        /// MitarbeiterWrapperBase returns the owner-set type. MitarbeiterWrapper returns
        /// PS.Mitarbeiter further down this file.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase>(); }
        /// <summary>
        /// Type test for MitarbeiterOwnerSetBase.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase>(obj, true); }
        /// <summary>
        /// Owner-set parameter overload, forwarding with false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase>(obj, false); }
    }

    public partial class OMNativeWrapper
    {
        /// <summary>
        /// OMNativeWrapper produces OM.OwnerSetWrapper from a pointer. Despite the similar name,
        /// the holder OwnerSetWrapperBase at the top of this file produces a different type,
        /// BetriebsstaetteOwnerSetBase.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper>(); }
        /// <summary>
        /// Tests for OM.OwnerSetWrapper specifically.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper>(obj, true); }
        /// <summary>
        /// ReinterpretCast into OwnerSetWrapper, same body shape as every other group.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper>(obj, false); }
    }

    public partial class RestApiProtokollWrapperBase
    {
        /// <summary>
        /// RestApiProtokollWrapperBase wraps an existing pointer as RestApiProtokollOwnerSetBase.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase>(); }
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase), obj); }
        /// <summary>
        /// Upcast with true, as in all other groups.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase>(obj, true); }
        public static Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase>(obj, false); }
        /// <summary>
        /// The OMStorableSet overload of this group.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase>(obj, false); }
    }

    public partial class StandardDailyFactorsWrapperBase
    {
        /// <summary>
        /// StandardDailyFactorsWrapperBase produces OM.StandardDailyFactorsOwnerSet.
        /// StdTagesFaktorenWrapper in Factories.DataExchange.cs produces the PS.Std_Tages_Faktoren
        /// type instead.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet>(); }
        /// <summary>
        /// Type test against StandardDailyFactorsOwnerSet.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet>(obj, true); }
        public static Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet>(obj, false); }
        /// <summary>
        /// Forwards with false like its three siblings.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet>(obj, false); }
    }

    public partial class WageTypeNameWrapperBase
    {
        /// <summary>
        /// WageTypeNameWrapperBase returns OM.WageTypeNameOwnerSet from a native pointer.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet>(); }
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet), obj); }
        /// <summary>
        /// Upcast for WageTypeNameOwnerSet.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet>(obj, true); }
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet>(obj, false); }
        /// <summary>
        /// The OMDataType overload: OMDataType appears here as a parameter type, and further down
        /// it gets an Upcast of its own.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet>(obj, false); }
    }

    public partial class WageTypeWrapperBase
    {
        /// <summary>
        /// WageTypeWrapperBase is a separate holder from WageTypeNameWrapperBase, and each returns
        /// its own owner-set type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet>(); }
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet), obj); }
        /// <summary>
        /// Upcast for WageTypeOwnerSet, with the true flag.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet>(obj, true); }
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwnerSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMStorableSet obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMDataType obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet>(obj, false); }
        /// <summary>
        /// The last ReinterpretCast of the owner-set groups, forwarding with false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet>(obj, false); }
    }

}

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class CostCenterCoPersAgg
    {
        /// <summary>
        /// Unlike the groups above, this type is its own holder: CostCenterCoPersAgg declares the
        /// factory that returns CostCenterCoPersAgg, so callers name the type itself. WrapperBase
        /// is written unqualified here, inside the OM namespace.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg>(nativeInst, false); }
        /// <summary>
        /// Parameterless factory of the same self-hosted type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg>(); }
        /// <summary>
        /// Passes typeof(CostCenterCoPersAgg), the enclosing type.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg>(obj, true); }
        /// <summary>
        /// This group takes the aggregate parameter types, like the PersAgg holders.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMCoPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMAggregate obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg>(obj, false); }
        /// <summary>
        /// OMOwner overload, forwarding with false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwner obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.CostCenterCoPersAgg>(obj, false); }
    }

    public partial class NationalityCoPersAgg
    {
        /// <summary>
        /// NationalityCoPersAgg also hosts its own factories. NationalitaetNativeWrapper in
        /// Factories.DataExchange.cs returns DT.Nationalitaet, a different type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg>(); }
        /// <summary>
        /// Type test for the enclosing NationalityCoPersAgg.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg>(obj, true); }
        /// <summary>
        /// First aggregate-typed ReinterpretCast, passing false.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMCoPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMAggregate obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwner obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.NationalityCoPersAgg>(obj, false); }
    }

    public partial class WorkplaceCoPersAgg
    {
        /// <summary>
        /// WorkplaceCoPersAgg is the third self-hosted aggregate type in this namespace block.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg CreateInstance(System.IntPtr nativeInst)
            { return WrapperBase.WrapperOf<Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg>(nativeInst, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg>(); }
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg), obj); }
        /// <summary>
        /// Upcast with true for WorkplaceCoPersAgg.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg>(obj, true); }
        public static Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMCoPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMPersAgg obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg>(obj, false); }
        public static Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMAggregate obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg>(obj, false); }
        /// <summary>
        /// Closes the aggregate group with the OMOwner overload.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg ReinterpretCast(Torderel.Pws.Lug.Wrap.OM.OMOwner obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.WorkplaceCoPersAgg>(obj, false); }
    }

}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class MandantNativeBase
    {
        /// <summary>
        /// Only a parameterless factory is declared for PS.Mandant here, with no pointer overload,
        /// type test or casts.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.Mandant CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Mandant>(); }
    }

    public partial class MitarbeiterWrapper
    {
        /// <summary>
        /// MitarbeiterWrapper returns PS.Mitarbeiter. For the owner-set type use
        /// MitarbeiterWrapperBase above.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.Mitarbeiter CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Mitarbeiter>(); }
    }

    public partial class MaAuswahlViewWrapper
    {
        /// <summary>
        /// Factory for PS.MaAuswahlView, reached through MaAuswahlViewWrapper.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.MaAuswahlView CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.MaAuswahlView>(); }
    }

    public partial class HistStklWrapper
    {
        /// <summary>
        /// HistStklWrapper produces DT.Hist_StKl_KFB; the holder name drops the trailing segment.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.Hist_StKl_KFB CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_StKl_KFB>(); }
    }

}

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class DTChar
    {
        /// <summary>
        /// The types in this block have no factory or ReinterpretCast declared here, only a type
        /// test and an Upcast. A new instance of them cannot be obtained through this file.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.DTChar), obj); }
        /// <summary>
        /// Upcast for DTChar, using the true flag like every other Upcast.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.DTChar Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.DTChar>(obj, true); }
    }

    public partial class DTDate
    {
        /// <summary>
        /// Tests for DTDate through typeof of the enclosing type.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.DTDate), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.DTDate Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.DTDate>(obj, true); }
    }

    public partial class DTLong
    {
        /// <summary>
        /// Same test-and-upcast pair for DTLong.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.DTLong), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.DTLong Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.DTLong>(obj, true); }
    }

    public partial class DTShort
    {
        /// <summary>
        /// Pair for DTShort, built the same way.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.DTShort), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.DTShort Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.DTShort>(obj, true); }
    }

    public partial class DTString
    {
        /// <summary>
        /// Pair for DTString. Its Upcast below takes the general OMObject reference.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.DTString), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.DTString Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.DTString>(obj, true); }
    }

    public partial class OMDataType
    {
        /// <summary>
        /// OMDataType gets only an Upcast, with no IsOfType in this declaration. It is also one of
        /// the ReinterpretCast parameter types in the owner-set groups.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.OMDataType Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.OMDataType>(obj, true); }
    }

}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTDecimalWrapper
    {
        /// <summary>
        /// The holder DTDecimalWrapper sits in the Wrap namespace while the type it tests,
        /// OM.DTDecimal, sits in OM; the fully qualified names bridge the two.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.DTDecimal), obj); }
        /// <summary>
        /// Upcast returns OM.DTDecimal, not the holder type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.DTDecimal Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.DTDecimal>(obj, true); }
    }

    public partial class EnumerationWrapper
    {
        /// <summary>
        /// EnumerationWrapper tests for OM.OMEnumeration.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.OMEnumeration), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.OMEnumeration Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.OMEnumeration>(obj, true); }
    }

    public partial class ObjectIdWrapper
    {
        /// <summary>
        /// ObjectIdWrapper adds a parameterless factory to its test and upcast, so OMObjectId can
        /// be created through it. It has no ReinterpretCast.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.OMObjectId CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.OM.OMObjectId>(); }
        /// <summary>
        /// Type test for OM.OMObjectId.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.OM.OMObjectId), obj); }
        public static Torderel.Pws.Lug.Wrap.OM.OMObjectId Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.OM.OMObjectId>(obj, true); }
    }

    public partial class SvNummerWrapperBase
    {
        /// <summary>
        /// The holder SvNummerWrapperBase tests for DT.SV_Nummer; the result type's spelling
        /// differs from the holder's.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.DT.SV_Nummer), obj); }
        /// <summary>
        /// Upcast to DT.SV_Nummer with the true flag.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.SV_Nummer Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.DT.SV_Nummer>(obj, true); }
    }

    public partial class SchalterNativeWrapper
    {
        /// <summary>
        /// SchalterNativeWrapper tests for DT.Schalter.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.DT.Schalter), obj); }
        public static Torderel.Pws.Lug.Wrap.DT.Schalter Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.DT.Schalter>(obj, true); }
    }

    public partial class WahrheitWrapperBase
    {
        /// <summary>
        /// WahrheitWrapperBase tests for DT.Wahrheit. HistWahrheitWrapper in
        /// Factories.DataExchange.cs instead builds DT.Hist_Wahrheit.
        /// </summary>
        public static bool IsOfType(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.IsWrappeeOfType(typeof(Torderel.Pws.Lug.Wrap.DT.Wahrheit), obj); }
        /// <summary>
        /// Upcast to DT.Wahrheit, passing true.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.Wahrheit Upcast(Torderel.Pws.Lug.Wrap.OM.OMObject obj)
            { return WrapperBase.CastWrapper<Torderel.Pws.Lug.Wrap.DT.Wahrheit>(obj, true); }
    }

}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class PersonengeschlechtHandle
    {
        /// <summary>
        /// The last factory: PersonengeschlechtHandle builds DT.Personengeschlecht with no
        /// arguments, through the same CreateWrapper call as the others.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.Personengeschlecht CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Personengeschlecht>(); }
    }

}

