/*
 * Adapts CalendarRecord objects for exchange with the backend. OnCompleteContextGraph reads the
 * record's PersonnelNumber and inserts an Employee element after the record's element, so the
 * record is placed under that employee. OnCompleteValueDictionary sets the record's month against
 * the client's accounting month, splits the incoming date into a day field and a yyyy-MM month
 * field, rejects date changes on updates and stamps an origin field. OnSetProperty adjusts single
 * values as they are written back to the transfer object. It blanks accounting fields of rows that
 * are not accounted and rebuilds full dates from a stored month and day.
 */
using System;
using System.Globalization;
using System.Reflection;
using Torderel.Connect.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class CalendarRecordExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType
        {
            get { return typeof(CalendarRecord); }
        }

        /// <summary>
        /// Search and get modes leave the context graph unchanged. Any other mode needs a
        /// CalendarRecord on the item heap with a non-null PersonnelNumber, otherwise a
        /// TechnicalException or ConceptualException stops the operation.
        /// </summary>
        public override void OnCompleteContextGraph(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            if ((context.ExecutionMode & (ExecutionModes.SearchOperation | ExecutionModes.GetOperation)) != 0)
                return;

            var businessObjectType = BusinessObjectType;
            var businessObject = context.ItemHeap.GetItem(businessObjectType);

            if (businessObject == null)
                throw new TechnicalException(
                    GeneralConstants.Messages.ItemNotOnItemHeap(nameof(BusinessActionExecutorParameter)));

            // PersonnelNumber is read by reflection on BusinessObjectType, so a type without that
            // property raises ConceptualException here rather than failing later.
            var personnelNumberProperty = businessObjectType.GetProperty(nameof(CalendarRecord.PersonnelNumber));

            if (personnelNumberProperty == null)
                throw new ConceptualException(
                    GeneralConstants.Messages.MandatoryFieldIsMissing(nameof(CalendarRecord.PersonnelNumber)));

            var personnelNumberValue = personnelNumberProperty.GetValue(businessObject);

            if (personnelNumberValue == null)
                throw new ConceptualException(
                    GeneralConstants.Messages.MandatoryFieldIsMissing(personnelNumberProperty.Name));

            var personnelNumberString = personnelNumberValue.ToString();
            // The number is validated against the PersonalNummer field rules before it becomes the
            // Employee element's filter, so an invalid number fails here rather than during
            // lookup.
            context.DataAccessService.ValidateField(personnelNumberString, (int) BasicFieldIds.PersonalNummer,
                personnelNumberProperty.Name);

            var nextContextGraphIndex =
                context.DataTree.FindContextGraphElementIndex(a => a.DataType == businessObjectType);

            var employeeContextGraphElement = context.DataTree
                .BuildNewContextGraphElement(typeof(Employee), personnelNumberString);

            // Inserting at the found index plus one puts the Employee element directly after the
            // CalendarRecord element: with the record at index 2, the employee goes to index 3.
            context.DataTree.InsertContextGraphElement(nextContextGraphIndex + 1, employeeContextGraphElement);
        }

        /// <summary>
        /// The Client hierarchy element must exist even when no BezugsMonat is present, otherwise
        /// TechnicalException. Without a BezugsMonat value the method returns having changed
        /// nothing, and no origin field is added either.
        /// </summary>
        public override void OnCompleteValueDictionary(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            var parentElement = context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Client));
            if (parentElement == null)
                throw new TechnicalException(Contracts.GeneralConstants.Messages.HierarchyElementNotFound(typeof(Client)));

            object dateObject;
            if (!context.DataTree.TryGetFromValueDictionary((int) CalendarRecordFieldIds.BezugsMonat, out dateObject))
                return;

            var monthOfEmergence = (Date) dateObject;

            var clientAccountingMonth = context.DataAccessService.ReadCurrentDateOfEmergence(parentElement.Handle);

            DateTime finalDateOfEmergence;
            // When CompareDatesByMonth of the client's accounting month against the record's month
            // returns 1, the record's own month is kept; any other result uses the client's
            // accounting month. A client without an accounting month raises ConceptualException.
            if (clientAccountingMonth != null)
                finalDateOfEmergence =
                    clientAccountingMonth.Value.CompareDatesByMonth((DateTime) monthOfEmergence) == 1
                        ? (DateTime) monthOfEmergence
                        : clientAccountingMonth.Value;
            else
                throw new ConceptualException(
                    GeneralConstants.Messages.UnknownExceptionCause(
                        "The client does not contain a valid accounting month."));

            var thisBusinessObjectHierarchyElement = context.DataTree.GetBusinessObjectHierarchyElementByType(BusinessObjectType);
            if (thisBusinessObjectHierarchyElement != null)
                context.DataAccessService.SetMonthAttribute(thisBusinessObjectHierarchyElement.Handle,
                    "GueltigAbMonat", finalDateOfEmergence);
            else
                throw new TechnicalException(Contracts.GeneralConstants.Messages.HierarchyElementNotFound(BusinessObjectType));

            // The day part goes to BezugsTag as a short, and BezugsMonat is replaced by a yyyy-MM
            // string in invariant culture; a date on day 15 yields BezugsTag 15. The month string
            // is added back only when the removal reports that the key was present.
            context.DataTree.AddToValueDictionary((int)CalendarRecordFieldIds.BezugsTag,
                (short) monthOfEmergence.Day, 
                "date_of_emergence");

            if (context.DataTree.RemoveFromValueDictionary((int) CalendarRecordFieldIds.BezugsMonat))
            {
                context.DataTree.AddToValueDictionary((int) CalendarRecordFieldIds.BezugsMonat,
                    monthOfEmergence.ToString("yyyy-MM", CultureInfo.InvariantCulture),
                    "date_of_emergence");
            }

            // On update the stored Tag and Zuordnungsmonat attributes are rebuilt into a date, and
            // the incoming date must equal it exactly, so an update cannot change the date of
            // emergence. Unreadable stored values raise TechnicalException.
            if ((context.ExecutionMode & ExecutionModes.UpdateOperation) != 0)
            {
                var existingBusinessObjectElement = context.DataTree.GetTargetBusinessObjectHierarchyElement();
                context.DataAccessService.GetAttribute(existingBusinessObjectElement.Handle, 
                    "Tag", out var tag);

                context.DataAccessService.GetAttribute(existingBusinessObjectElement.Handle,
                    "Zuordnungsmonat", out var existingDataDate);

                if (!TypeConversionHelper.ConvertLugOflStringToMonthOfEmergence(existingDataDate, out var readDateOfEmergence))
                {
                    throw new TechnicalException(Contracts.GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
                }

                if (!int.TryParse(tag, NumberStyles.Integer, CultureInfo.InvariantCulture, out var day))
                {
                    throw new TechnicalException(Contracts.GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
                }

                // A stored Tag beyond the month's length makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                var formerDateOfEmergence = new DateTime(readDateOfEmergence.Year, readDateOfEmergence.Month, day);
                if ((DateTime) monthOfEmergence != formerDateOfEmergence)
                {
                    throw new ConceptualException(Contracts.GeneralConstants.Messages.DateOfEmergenceChanged);
                }
            }

            // Every mode that gets this far tags field 20821 with the fixed origin value under the
            // label origin.
            context.DataTree.AddToValueDictionary(20821,
                "torderel_connect", "origin");
        }

        /// <summary>
        /// Returns the value to store for the given field id; fields other than the four handled
        /// here pass through unchanged.
        /// </summary>
        public override object OnSetProperty(IExecutionContext context, int propertyFieldId, object value)
        {
            Arg.NotNull(nameof(context), context);

            if (propertyFieldId == (int) CalendarRecordFieldIds.ZeileAbgerechnet 
                || propertyFieldId == (int) CalendarRecordFieldIds.LetzteAenderung)
            {
                var calendarRecordElement = context.DataTree.GetBusinessObjectHierarchyElementByType(BusinessObjectType);
                context.DataAccessService.GetAttribute(calendarRecordElement.Handle,
                    "IstAbgerechnet", out var alreadyAccounted);

                // While IstAbgerechnet is "N", returning null instead of the value leaves
                // ZeileAbgerechnet and LetzteAenderung empty; any other stored flag keeps the
                // value.
                if (string.Equals(alreadyAccounted, "N"))
                {
                    return null;
                }
            }
            else if (propertyFieldId == (int) CalendarRecordFieldIds.BezugsMonat
                     || propertyFieldId == (int) CalendarRecordFieldIds.IntersectionStatus)
            {
                var calendarRecordElement = context.DataTree.GetBusinessObjectHierarchyElementByType(BusinessObjectType);
                context.DataAccessService.GetAttribute(calendarRecordElement.Handle, "Tag",
                out var closingDay);

                // The incoming value must be a string that parses as a month and is combined with
                // the stored Tag: a month 3 value with Tag "15" becomes a Date on day 15 of month
                // 3 of that year.
                if (!TypeConversionHelper.ConvertApiStringToMonthOfEmergence((string) value, out var month))
                {
                    throw new TechnicalException(Contracts.GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
                }

                if (!int.TryParse(closingDay, NumberStyles.Integer, CultureInfo.InvariantCulture, out var day))
                {
                    throw new TechnicalException(Contracts.GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
                }

                var monthYear = new DateTime(month.Year, month.Month, day);
                value = (Date) monthYear;
            }

            return value;
        }
    }
}
