/*
 * Defines the step names for version 2 of the process as compile-time constants. Each value
 * carries a RemoteConnector.Steps.Version2 prefix, so none can equal a version 1 value from
 * ProcessStepNames. Version 2 covers a few broader reads, cost-center and cost-unit maintenance,
 * batch record writes and employee creation.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants
{
    /// <summary>
    /// Step names of the Lug v2 pws process
    /// </summary>
    public static class ProcessStepNamesVersion2
    {
        /// <summary>
        /// This field has the same name as its counterpart in ProcessStepNames, but the value
        /// differs. The class a caller references therefore decides which version runs.
        /// </summary>
        public const string ReadAccountableEmployees =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadAccountableEmployees";

        public const string ReadFinancialAccounting =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadFinancialAccounting";

        public const string ReadIndividualData =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadIndividualData";

        public const string ReadWorkingHours =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadWorkingHours";

        public const string CreateOrUpdateCostUnits =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateCostUnits";

        /// <summary>
        /// Cost centers can be created or updated only through this class; ProcessStepNames has
        /// just a read step for them.
        /// </summary>
        public const string CreateOrUpdateCostCenters =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateCostCenters";

        public const string CreateOrUpdateCalendarRecordsBatch =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateCalendarRecordsBatch";

        public const string CreateOrUpdateMonthRecordsBatch =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateMonthRecordsBatch";

        /// <summary>
        /// Both delete steps here are singular, naming one cost center or one cost unit.
        /// </summary>
        public const string DeleteCostCenter =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.DeleteSteps.DeleteCostCenter";

        public const string DeleteCostUnit =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.DeleteSteps.DeleteCostUnit";

        /// <summary>
        /// This is the only create-only step in either class, and its value alone ends in a
        /// ProcessStep suffix.
        /// </summary>
        public const string CreateEmployee =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateSteps.CreateEmployeeProcessStep";
    }
}
