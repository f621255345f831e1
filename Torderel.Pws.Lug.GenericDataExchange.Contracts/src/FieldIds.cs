/*
 * Engine ids that the generic extensions name: field ids of the payroll engine's attributes (the read and the
 * write id of a property, as the contracts' LugFieldInfo attributes give them, and the ids of fields that only an
 * extension writes), class ids of persistent aggregates, and the data type ids ("variants") of the enumerations
 * that EnumConversion translates.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
    public enum BasicFieldIds
    {
        PersonalNummer = 6010
    }

    public enum CalendarRecordFieldIds
    {
        IntersectionStatus = 13220,

        BezugsMonat = 14342,

        BezugsTag = 14343,

        ZeileAbgerechnet = 50201,

        LetzteAenderung = 50205
    }

    public enum PersAggIds
    {
        oflMethbez = 660,

        oflMaauswahl = 3000
    }

    public enum OflDbFieldIds
    {
        ObligatsAbweichungSVVB = 5380,

        ObligatsAbweichungAuswVB = 5381,

        Plausibilitaetslevel = 5889,

        ZeileAbgerechnet = 13202,

        LetzteAenderung = 14337,

        Bezugsmonat = 14338,

        PlausibilityLevelSocialInsurance = 15334
    }

    public enum OflApiVariants
    {
        ReportingDeviationLevel = 8018,

        DeviationLevelSocialInsuranceActivity = 8306
    }

    public enum VariantIds
    {
        Stundenlohnart = 8059
    }

    public enum HourlyWageFieldIds
    {
        Typ = 6097
    }

    public enum BusFields
    {
        SocialInsuranceProvision = 5928,

        VoluntaryInsuranceCategory = 9580,

        VacationEntitlementDetermYear = 17247
    }

    /// <summary>
    /// The execution modes by the names the extensions test them with.
    /// </summary>
    public static class ExecutionMode
    {
        public const ExecutionModes Unknown = ExecutionModes.None;

        public const ExecutionModes Read = ExecutionModes.Read;

        public const ExecutionModes Update = ExecutionModes.Update;

        public const ExecutionModes Delete = ExecutionModes.Delete;

        public const ExecutionModes PersonnelAccounting = ExecutionModes.PersonnelAccounting;

        public const ExecutionModes Salary = ExecutionModes.Salary;
    }
}
