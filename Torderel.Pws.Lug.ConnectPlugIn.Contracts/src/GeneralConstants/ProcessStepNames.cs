/*
 * Defines compile-time string constants that name each step of the version 1 process. The steps
 * read, create or update, and delete employee, payroll, calendar and cost-accounting data, and a
 * few handle productivity. Each value is a dotted, namespace-style name under
 * RemoteConnector.Steps, and most carry a ReadSteps, CreateOrUpdateSteps or DeleteSteps segment.
 * Because the fields are const, the C# compiler copies each literal into every assembly that uses
 * it, so a changed value reaches a caller only after that caller is rebuilt. The class holds no
 * state and needs no particular call order.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants
{
    /// <summary>
    /// Step names of the Lug pws process
    /// </summary>
    public static class ProcessStepNames
    {
        #region Read Steps

        /// <summary>
        /// Any comparison sees the string value, not the field name. A field here and one in
        /// ProcessStepNamesVersion2 can therefore share a name, as ReadAccountableEmployees does,
        /// and still denote different steps.
        /// </summary>
        public const string ReadAccountableEmployees =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccountableEmployees";

        public const string ReadActivity =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadActivity";

        public const string ReadAddress =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAddress";

        /// <summary>
        /// Calendar records have four separate steps: read, create-or-update, batch
        /// create-or-update and delete. Each step has its own string, so a caller must pass the
        /// constant for the exact step it wants.
        /// </summary>
        public const string ReadCalendarRecords =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCalendarRecords";

        public const string ReadClients =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadStepsReadClients";

        public const string ReadCostCenters =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostCenters";

        public const string ReadCostUnits =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostUnits";

        public const string ReadDepartments =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadDepartments";

        public const string ReadEmployeeGroups =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmployeeGroups";

        /// <summary>
        /// ReadEmployees and ReadAccountableEmployees are distinct values, so choosing one never
        /// brings in the other.
        /// </summary>
        public const string ReadEmployees =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmployees";

        public const string ReadEmploymentPeriods =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmploymentPeriods";

        public const string ReadGrossPayments =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadGrossPayments";

        public const string ReadHourlyWages =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadHourlyWages";

        /// <summary>
        /// Month records get the same set of steps as calendar records: read, create-or-update,
        /// batch create-or-update and delete.
        /// </summary>
        public const string ReadMonthRecords =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadMonthRecords";

        public const string ReadAccount =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccount";

        public const string ReadPersonalData =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadPersonalData";

        public const string ReadPrivateInsurance =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadPrivateInsurance";

        public const string ReadReasonsForAbsence =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadReasonsForAbsence";

        public const string ReadSalaryTypes =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadSalaryTypes";

        public const string ReadSocialInsurance =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadSocialInsurance";

        public const string ReadTaxCard =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadTaxCard";

        public const string ReadTaxation =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadTaxation";

        public const string ReadVacationEntitlement =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVacationEntitlement";

        public const string ReadVocationalTrainings =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVocationalTrainings";

        public const string ReadVoluntaryInsurance =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVoluntaryInsurance";

        #endregion

        #region Create or Update Steps

        /// <summary>
        /// In version 1, inserting and updating share one step name per kind of data, and no step
        /// creates records only. A create-only step exists only in ProcessStepNamesVersion2.
        /// </summary>
        public const string CreateOrUpdateAddress =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAddress";

        public const string CreateOrUpdateActivity =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateActivity";

        public const string CreateOrUpdateCalendarRecords =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecords";

        /// <summary>
        /// The batch variant is its own string, distinct from CreateOrUpdateCalendarRecords.
        /// Nothing in this class links the two, so the caller decides which one to use.
        /// </summary>
        public const string CreateOrUpdateCalendarRecordsBatch =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecordsBatch";

        public const string CreateOrUpdateClients =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateClients";

        public const string CreateOrUpdateCostUnits =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCostUnits";

        public const string CreateOrUpdateEmployeeGroups =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateEmployeeGroups";

        public const string CreateOrUpdateEmploymentPeriods =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateEmploymentPeriods";

        public const string CreateOrUpdateGrossPayments =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateGrossPayments";

        public const string CreateOrUpdateHourlyWages =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateHourlyWages";

        public const string CreateOrUpdateMonthRecords =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateMonthRecords";

        /// <summary>
        /// This is distinct from CreateOrUpdateMonthRecords in the same way as the calendar batch
        /// step, and ProcessStepNamesVersion2 has its own batch value with a Version2 segment.
        /// </summary>
        public const string CreateOrUpdateMonthRecordsBatch =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateMonthRecordsBatch";

        public const string CreateOrUpdateAccount =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAccount";

        public const string CreateOrUpdatePersonalData =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePersonnelData";

        public const string CreateOrUpdatePrivateInsurance =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePrivateInsurance";

        public const string CreateOrUpdateSocialInsurance =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateSocialInsurance";

        public const string CreateOrUpdateTaxation =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateTaxation";

        public const string CreateOrUpdateVacationEntitlement =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVacationEntitlement";

        public const string CreateOrUpdateVocationalTrainings =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateVocationalTrainings";

        public const string CreateOrUpdateVoluntaryInsurance =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVoluntaryInsurance";

        #endregion

        #region Delete Steps

        /// <summary>
        /// Only six kinds of records have a delete step in this version. Cost centers and cost
        /// units get their delete steps in ProcessStepNamesVersion2.
        /// </summary>
        public const string DeleteCalendarRecord =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteCalendarRecord";

        public const string DeleteMonthRecord =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteMonthRecord";

        public const string DeleteVocationalTraining =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteVocationalTraining";

        public const string DeleteEmploymentPeriod =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteEmploymentPeriod";

        public const string DeleteGrossPayment =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteGrossPayment";

        public const string DeleteHourlyWage =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteHourlyWage";

        #endregion

        /// <summary>
        /// These two productivity steps sit directly under RemoteConnector.Steps, outside the Read,
        /// CreateOrUpdate and Delete groupings used above.
        /// </summary>
        public const string SetInitialProductivityFromGuid =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

        public const string ReadProductivities =
            "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

        /// <summary>
        /// Unlike every other value in this class, this one lies outside the
        /// Torderel.Pws.Lug.ConnectPlugIn prefix and sits under an IEO ServiceBus client name.
        /// </summary>
        public const string IeoProductivityStep =
            "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
    }
}
