/*
 * Binds each client- or employee-level HR resource to a pair of routes, one under v1 and one under
 * v2 with the same path template, and lists how a request to it is processed. Every class derives
 * from SingleResourceOperation and overrides only three members: a flag that is always true, the
 * contract type reported as the result, and an ordered list of process step names. Each step list
 * starts with the same three productivity steps and ends with one step chosen for the resource.
 * The classes hold no state and return only constants, so any instance behaves the same as any
 * other.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    using System;
    using System.Collections.Generic;

    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
    using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

    #region REST API VERSION 1

    /// <summary>
    /// Two OperationContract attributes on one class register the same path template under both v1
    /// and v2, so editing the template here changes both versions at once. The account is a single
    /// resource under one employee, so the route has only the {client-id} and {employee-id}
    /// placeholders and no id of its own.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/account")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/account")]
    public sealed class UpdateSingleAccountOperation : SingleResourceOperation
    {
        /// <summary>
        /// Returns a constant true, as does every operation in this document, so no operation here
        /// opts out of writing an object of its expected type.
        /// </summary>
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Account comes from the Contracts.Business namespace imported above, like every result
        /// type in this file.
        /// </summary>
        public override Type ExpectedResultType
        {
            get
            {
                return typeof(Account);
            }
        }

        /// <summary>
        /// Yields the full type names of the steps lazily and in running order. Because the names
        /// are plain strings rather than typeof expressions, the compiler does not check them, so a
        /// renamed or moved step class is only noticed when the name is resolved.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The first three names are identical, and in the same order, in every operation of
            // this document, so a change to one of them has to be repeated in all of them.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            // Unlike the other step names, this one lies outside the Torderel.Pws.Lug namespace
            // tree, under Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This last name is the only line that differs between most operations, and it picks
            // the resource the request writes.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAccount";
        }
    }

    /// <summary>
    /// Activity is another per-employee singleton, so the route again ends after the employee
    /// segment with no activity id.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/activity")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/activity")]
    public sealed class UpdateSingleActivityOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                // Reports Activity as the result type, matching the resource named by the route.
                return typeof(Activity);
            }
        }

        /// <summary>
        /// Same three leading steps as the account operation; only the final create-or-update name
        /// changes.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateActivity";
        }
    }

    /// <summary>
    /// Address is a singleton under the employee, addressed by client and employee placeholders
    /// only.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/address")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/address")]
    public sealed class UpdateSingleAddressOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(Address);
            }
        }

        /// <summary>
        /// The step list differs from the activity operation only in its final name,
        /// CreateOrUpdateAddress.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAddress";
        }
    }

    /// <summary>
    /// Calendar records sit directly under the client, identified by {calendar-record-id}, with no
    /// employee segment in the path.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/calendar-records/{calendar-record-id}")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/calendar-records/{calendar-record-id}")]
    public sealed class UpdateSingleCalendarRecordOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(CalendarRecord);
            }
        }

        /// <summary>
        /// For one record, this list ends in CreateOrUpdateCalendarRecords. The batch endpoint in
        /// the Version2 namespace ends instead in a separate CreateOrUpdateCalendarRecordsBatch
        /// step under Steps.Version2.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecords";
        }
    }

    /// <summary>
    /// This is the shortest route in the file: with only {client-id}, the client itself is the
    /// resource being patched.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}")]
    public sealed class UpdateSingleClientOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                // Client is the result type here, not an employee-level contract, since no
                // employee is addressed.
                return typeof(Client);
            }
        }

        /// <summary>
        /// The final step, CreateOrUpdateClients, is plural although the route names one client.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateClients";
        }
    }

    /// <summary>
    /// Cost units are client-level resources addressed by {cost-unit-id}, with no employee segment.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/cost-units/{cost-unit-id}")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/cost-units/{cost-unit-id}")]
    public sealed class UpdateSingleCostUnitOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(CostUnit);
            }
        }

        /// <summary>
        /// Ends in CreateOrUpdateCostUnits after the three shared productivity steps.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCostUnits";
        }
    }

    /// <summary>
    /// Employee groups also belong to the client rather than to one employee, so the path has
    /// client and group placeholders only.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employee-groups/{employee-group-id}")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employee-groups/{employee-group-id}")]
    public sealed class UpdateSingleEmployeeGroupOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(EmployeeGroup);
            }
        }

        /// <summary>
        /// The final step is CreateOrUpdateEmployeeGroups, and the rest of the list is identical to
        /// the other operations.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateEmployeeGroups";
        }
    }

    /// <summary>
    /// This route has three placeholders, for client, employee and employment period, because
    /// employees can have several employment periods, each with its own id.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/employment-periods/{employment-period-id}")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/employment-periods/{employment-period-id}")]
    public sealed class UpdateSingleEmploymentPeriodOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(EmploymentPeriod);
            }
        }

        /// <summary>
        /// The final name lies in the Steps.ReadSteps namespace, not Steps.CreateOrUpdateSteps. The
        /// same holds for the gross payment and vocational training operations, so a search limited
        /// to CreateOrUpdateSteps misses these three.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateEmploymentPeriods";
        }
    }

    /// <summary>
    /// Gross payments are per-employee and individually addressed by {gross-payment-id}, like
    /// employment periods.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/gross-payments/{gross-payment-id}")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/gross-payments/{gross-payment-id}")]
    public sealed class UpdateSingleGrossPaymentOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(GrossPayment);
            }
        }

        /// <summary>
        /// Ends in ReadSteps.CreateOrUpdateGrossPayments; the namespace differs from the
        /// CreateOrUpdateSteps used by most operations.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateGrossPayments";
        }
    }

    /// <summary>
    /// Month records are addressed under the client by {month-record-id}, with no employee segment,
    /// the same shape as calendar records.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/month-records/{month-record-id}")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/month-records/{month-record-id}")]
    public sealed class UpdateSingleMonthRecordOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(MonthRecord);
            }
        }

        /// <summary>
        /// Ends in CreateOrUpdateSteps.CreateOrUpdateMonthRecords.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateMonthRecords";
        }
    }

    /// <summary>
    /// Personal data is a per-employee singleton, so there is no id placeholder after the employee.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/personal-data")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/personal-data")]
    public sealed class UpdateSinglePersonalDataOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                // The contract type is PersonalData while the step below is spelled PersonnelData,
                // so a text search for one spelling will not find the other.
                return typeof(PersonalData);
            }
        }

        /// <summary>
        /// The same three leading steps precede the PersonnelData create-or-update step.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePersonnelData";
        }
    }

    /// <summary>
    /// Private insurance is a singleton under the employee, like social and voluntary insurance
    /// further down.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/private-insurance")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/private-insurance")]
    public sealed class UpdateSinglePrivateInsuranceOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(PrivateInsurance);
            }
        }

        /// <summary>
        /// The final step is CreateOrUpdatePrivateInsurance, with no plural, in line with the
        /// singleton route.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePrivateInsurance";
        }
    }

    /// <summary>
    /// Social insurance uses the same route shape as private insurance: client and employee
    /// placeholders only.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/social-insurance")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/social-insurance")]
    public sealed class UpdateSingleSocialInsuranceOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(SocialInsurance);
            }
        }

        /// <summary>
        /// Ends in CreateOrUpdateSocialInsurance after the three shared steps.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateSocialInsurance";
        }
    }

    /// <summary>
    /// Taxation is a per-employee singleton resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/taxation")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/taxation")]
    public sealed class UpdateSingleTaxationOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(Taxation);
            }
        }

        /// <summary>
        /// The final step is CreateOrUpdateTaxation, and the leading steps are unchanged.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateTaxation";
        }
    }

    /// <summary>
    /// The route ends in vacation-entitlement under one employee, and the result type is
    /// VacationEntitlement.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/vacation-entitlement")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/vacation-entitlement")]
    public sealed class UpdateSingleVacationOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(VacationEntitlement);
            }
        }

        /// <summary>
        /// The final step is CreateOrUpdateVacationEntitlement, from the CreateOrUpdateSteps
        /// namespace.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVacationEntitlement";
        }
    }

    /// <summary>
    /// Vocational trainings are individually addressed per employee by {vocational-training-id}.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/vocational-trainings/{vocational-training-id}")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/vocational-trainings/{vocational-training-id}")]
    public sealed class UpdateSingleVocationalTrainingOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(VocationalTraining);
            }
        }

        /// <summary>
        /// Like employment periods and gross payments, this list ends in a step under
        /// Steps.ReadSteps.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateVocationalTrainings";
        }
    }

    /// <summary>
    /// Voluntary insurance is the last per-employee singleton, with the same route shape as the
    /// other insurance operations.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v1", "clients/{client-id}/employees/{employee-id}/voluntary-insurance")]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/employees/{employee-id}/voluntary-insurance")]
    public sealed class UpdateSingleVoluntaryInsuranceOperation : SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(VoluntaryInsurance);
            }
        }

        /// <summary>
        /// Ends in CreateOrUpdateVoluntaryInsurance after the same three productivity steps used
        /// throughout this file.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVoluntaryInsurance";
        }
    }   
    #endregion
}
