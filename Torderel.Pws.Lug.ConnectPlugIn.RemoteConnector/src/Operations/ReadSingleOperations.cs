/*
 * Registers GET clients/{client-id}/employees/{employee-id}/<resource> for v1 and v2 for the
 * per-employee resources that have a read step but no route of their own: each a single-resource
 * operation in the form of the single reads (ReadSingleActivityOperation), the common three-step
 * prefix followed by the resource's read step.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    using System;
    using System.Collections.Generic;

    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
    using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/employees/{employee-id}/personal-data
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/personal-data")]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/employees/{employee-id}/personal-data")]
    public sealed class ReadSinglePersonalDataOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            // The getter creates nothing. It returns the Type of the record this operation yields,
            // PersonalData here. Because one class carries both the v1 and v2 attributes, both
            // routes share this type.
            get
            {
                return typeof(PersonalData);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // As an iterator, this method runs only when enumerated, and each enumeration yields
            // the same four names in this fixed order. The first three names are the prefix every
            // operation in this file emits, so a change to that prefix must be repeated in each
            // class.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Only this last name differs by resource. It is a plain string, so the compiler
            // checks neither its spelling nor that it matches the result type declared above.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadPersonalData";
        }
    }

    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/employees/{employee-id}/private-insurance
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/private-insurance")]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/employees/{employee-id}/private-insurance")]
    public sealed class ReadSinglePrivateInsuranceOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // Nothing in the class ties this type to the last step name below. Changing one
                // without the other leaves the pair out of step.
                return typeof(PrivateInsurance);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The order of the yields is the order a consumer receives. Swapping any two of them
            // changes the sequence for both API versions at once.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The resource step comes last, after the three shared names. A new resource in this
            // group would follow the same shape, with its own read step in this position.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadPrivateInsurance";
        }
    }

    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/employees/{employee-id}/social-insurance
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/social-insurance")]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/employees/{employee-id}/social-insurance")]
    public sealed class ReadSingleSocialInsuranceOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // The SocialInsurance type returned here is the one SocialInsuranceExtension names
                // as its BusinessObjectType.
                return typeof(SocialInsurance);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The sequence is rebuilt on every enumeration rather than cached, so each caller gets
            // the full four names from the start.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This string and the class name of the step it points to must agree character for
            // character. Renaming that step class without updating this text goes unnoticed until
            // the name is looked up.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadSocialInsurance";
        }
    }

    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/employees/{employee-id}/tax-card
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/tax-card")]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/employees/{employee-id}/tax-card")]
    public sealed class ReadSingleTaxCardOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // The getter is an expression of a fixed type, so every instance reports the same
                // result type, TaxCard, regardless of which route was called.
                return typeof(TaxCard);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The three names above are the same as in the other operations. Only this final
            // segment, ReadTaxCard, selects what is read for this route.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadTaxCard";
        }
    }

    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/employees/{employee-id}/taxation
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/taxation")]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/employees/{employee-id}/taxation")]
    public sealed class ReadSingleTaxationOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // Taxation and TaxCard are separate types with separate routes and separate final
                // steps. Keep the pairing of type, route and read step the same within each class.
                return typeof(Taxation);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Because the method uses yield return, a partial read by a consumer stops the
            // sequence early; nothing after the last name taken is produced.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadTaxation";
        }
    }

    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/employees/{employee-id}/vacation-entitlement
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/vacation-entitlement")]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/employees/{employee-id}/vacation-entitlement")]
    public sealed class ReadSingleVacationEntitlementOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // VacationEntitlement pairs with the ReadVacationEntitlement step that ends the
                // sequence below.
                return typeof(VacationEntitlement);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // This line is the same in all seven operations of this file.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVacationEntitlement";
        }
    }

    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/employees/{employee-id}/voluntary-insurance
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/voluntary-insurance")]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/employees/{employee-id}/voluntary-insurance")]
    public sealed class ReadSingleVoluntaryInsuranceOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // VoluntaryInsurance, like the other types in this file, comes from the
                // Contracts.Business namespace imported at the top of this namespace block.
                return typeof(VoluntaryInsurance);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The final name again follows the pattern ReadSteps.Read plus the resource. A
            // mismatch here would pair the VoluntaryInsurance result type with a different step's
            // output.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVoluntaryInsurance";
        }
    }
}
