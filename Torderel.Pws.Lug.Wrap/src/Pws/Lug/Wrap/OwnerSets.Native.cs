/*
 * The typed owner sets of the PS aggregates, each seen as the storable set an aggregate of its class is attached
 * to (OMPersAgg.Attach).
 */
namespace Torderel.Pws.Lug.Wrap
{
    public partial class OwnerSetWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(OwnerSetWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class EmploymentPeriodWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(EmploymentPeriodWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class FixedDeductionWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(FixedDeductionWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class GrundurlaubsanspruchWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(GrundurlaubsanspruchWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class HealthInsuranceWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(HealthInsuranceWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class HistMaKostVerteilungenWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(HistMaKostVerteilungenWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class KostenstelleWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(KostenstelleWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class KostentraegerWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(KostentraegerWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class MitarbeiterWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(MitarbeiterWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class RestApiProtokollWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(RestApiProtokollWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class StandardDailyFactorsWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(StandardDailyFactorsWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class WageTypeNameWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(WageTypeNameWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }

    public partial class WageTypeWrapperBase
    {
        /// <summary>
        /// The set seen as the storable set an aggregate is attached to.
        /// </summary>
        public static implicit operator OM.OMStorableSet(WageTypeWrapperBase inst)
            { return CastWrapper<OM.OMStorableSet>(inst, false); }
    }
}
