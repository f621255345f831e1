/*
 * Carries out the CreateNewEmployee business action against the backend's data access service. It
 * first creates a standalone aggregate. It then opens the client selected by the number of the
 * Client item on the item heap, and creates an employee aggregate under that client. Next it
 * writes the NewEmployee item's data, with the date and accounting month converted to backend
 * strings, and saves. Finally it reads surname, first name and id back from the saved handle into
 * an Employee on the result list. Every failed backend call throws at once, so later steps never
 * run on a partial result.
 */
using System;
using System.Globalization;
using System.Linq;

using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;

using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessActions
{
    /// <summary>
    /// The create new employee action.
    /// </summary>
    [BusinessAction("CreateNewEmployee")]
    public sealed class CreateNewEmployeeAction : IBusinessAction
    {
        /// <inheritdoc />
        public void Execute(IExecutionContext executionContext)
        {
            // A null context is rejected before any backend call.
            Arg.NotNull(nameof(executionContext), executionContext);

            // Runs first; if this creation fails, the whole action stops with
            // CannotCreateObject("Employee").
            CreateAccountantHandle(executionContext);

            // The client handle has to exist before the employee handle because it is passed as
            // the employee's parent.
            var clientHandle = CreateClientHandle(executionContext);
            var newEmployeeHandle = CreateEmployeeHandle(executionContext, clientHandle);

            // The data to write is taken from the item heap, where the caller must have placed a
            // NewEmployee.
            var newEmployee = executionContext.ItemHeap.GetItem<NewEmployee>();
            CreateAndSaveNewEmployee(executionContext, newEmployee, newEmployeeHandle);
            // Reading back happens only after a successful save, so the result shows the stored
            // values.
            CreateAndStoreResultObjectEmployee(executionContext, newEmployeeHandle);
        }
        
        /// <summary>
        /// Only the success of the creation is checked; the handle is not returned to the caller.
        /// </summary>
        private static void CreateAccountantHandle(IExecutionContext executionContext)
        {
            var accountantHandle = executionContext.DataAccessService.CreateNewHandle();

            if (!executionContext.DataAccessService.CreateNewPersAgg(
                GeneralConstants.LugClassIds.Kanzlei,
                null,
                null,
                null,
                accountantHandle))
            {
                throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject("Employee"));
            }
        }

        /// <summary>
        /// A missing commencement date is reported as an incomplete object before any conversion is
        /// attempted.
        /// </summary>
        private static string GetCommencementOfEmploymentString(NewEmployee newEmployee)
        {
            if (newEmployee.DateOfCommencementOfEmployment == null)
            {
                throw new ConceptualException(GeneralConstants.Messages.ObjectToWriteNotComplete);
            }

            // Convert the given date to an ofl-string
            return TypeConversionHelper.ConvertDateToOflString((DateTime)newEmployee.DateOfCommencementOfEmployment);
        }

        /// <summary>
        /// Works in two steps: the API string becomes a month-of-emergence value, which is then
        /// turned into the backend string. An unparsable string raises NotValid("first accounting
        /// month").
        /// </summary>
        private static string GetAccountingMonthString(NewEmployee newEmployee)
        {
            // Convert the month of emergence to the lug specific ofl-string
            if (!TypeConversionHelper.ConvertApiStringToMonthOfEmergence(newEmployee.FirstAccountingMonth, out var monthOfEmergence))
            {
                throw new ConceptualException(GeneralConstants.Messages.NotValid("first accounting month"));
            }

            return TypeConversionHelper.ConvertMonthOfEmergenceToLugOflString(monthOfEmergence);
        }

        /// <summary>
        /// Both conversions run before any write. An invalid month is therefore reported even when
        /// the date is also missing, and bad input never reaches CreateNewEmployee.
        /// </summary>
        private static void CreateAndSaveNewEmployee(IExecutionContext executionContext, NewEmployee newEmployee, IPersAggHandle newEmployeeHandle)
        {
            // Determine the string representation of the accounting month
            var accountingMonthString = GetAccountingMonthString(newEmployee);
            // A null DateOfCommencementOfEmployment throws here, before the backend is touched.
            var commencementOfEmploymentString = GetCommencementOfEmploymentString(newEmployee);

            // Create a new employee with the given personnel number
            if (!executionContext.DataAccessService.CreateNewEmployee(
                newEmployeeHandle,
                newEmployee.PersonnelNumber,
                newEmployee.Surname,
                newEmployee.FirstName,
                commencementOfEmploymentString,
                accountingMonthString))
            {
                // Creation failure stops the action before Save, so nothing is persisted.
                throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject("Employee"));
            }

            // Save the new employee
            if (!executionContext.DataAccessService.Save(
                newEmployeeHandle))
            {
                // A failed save is a ConceptualException with SaveUnsuccessful, and no result
                // object is added.
                throw new ConceptualException(GeneralConstants.Messages.SaveUnsuccessful);
            }
        }

        /// <summary>
        /// Creates the employee aggregate with the client handle as parent and a fixed type name.
        /// </summary>
        private static IPersAggHandle CreateEmployeeHandle(IExecutionContext executionContext, IPersAggHandle clientHandle)
        {
            var handle = executionContext.DataAccessService.CreateNewHandle();
            if (!executionContext.DataAccessService.CreateNewPersAgg(
                 GeneralConstants.LugClassIds.Mitarbeiter,
                 null,
                 clientHandle,
                 "Arbeitnehmer",
                 handle))
            {
                throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject("Employee"));
            }

            return handle;
        }

        /// <summary>
        /// Opens the existing client through a filter on the client number taken from the item
        /// heap.
        /// </summary>
        private static IPersAggHandle CreateClientHandle(IExecutionContext executionContext)
        {
            // Get the client object from the environment and create a filter with the client number.
            var client = executionContext.ItemHeap.GetItem<Contracts.Business.Client>();
            // A missing Client item is a TechnicalException, since the caller is expected to have
            // put it on the heap.
            if (client == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.ItemNotOnItemHeap(nameof(Contracts.Business.Client)));
            }

            // For client number 1234 the filter is MDT_Nr = '1234'. The invariant culture keeps
            // the formatting of the number independent of the machine's locale.
            var filterString = string.Format(CultureInfo.InvariantCulture, "MDT_Nr = '{0}'", client.Number);
            var filter = executionContext.DataAccessService.CreateFilter(filterString);

            // Create a new handle for the client object.
            var handle = executionContext.DataAccessService.CreateNewHandle();

            // Use the previously created filter to fill the new handle.
            if (!executionContext.DataAccessService.CreateNewPersAgg(
                 GeneralConstants.LugClassIds.Mandant,
                 filter,
                 null,
                 null,
                 handle))
            {
                // Raised when no client aggregate could be created from the filter.
                throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject("Client"));
            }

            return handle;
        }

        /// <summary>
        /// Builds the response from the saved handle, so the values reflect what the backend stored
        /// and not the raw input.
        /// </summary>
        private static void CreateAndStoreResultObjectEmployee(IExecutionContext executionContext, IPersAggHandle newEmployeeHandle)
        {
            var result = new Contracts.Business.Employee();

            // Surname
            executionContext.DataAccessService.GetAttribute(newEmployeeHandle, "Familienname von Name von MA_Allgemeine_Daten", out var value);
            result.Surname = value;

            // First Name
            executionContext.DataAccessService.GetAttribute(newEmployeeHandle, "Vorname von Name von MA_Allgemeine_Daten", out value);
            result.FirstName = value;

            // ID
            executionContext.DataAccessService.GetAttribute(newEmployeeHandle, "Mitarbeiternummer", out value);
            // The Id is read from a backend attribute of the new employee rather than taken from
            // the request.
            result.Id = value;

            // Add to result list
            executionContext.ResultList.Add(result);
        }
    }
}
