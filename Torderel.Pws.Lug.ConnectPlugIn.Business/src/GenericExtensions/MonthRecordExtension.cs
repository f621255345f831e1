/*
 * Adapts MonthRecord objects, whose month arrives as a single API string. OnCompleteContextGraph
 * places an Employee element keyed by the record's PersonnelNumber directly after the record's
 * element. OnCompleteValueDictionary sets the record's month against the client's accounting
 * month, writes the result to Abr_Datum and stamps an origin field. OnSetProperty blanks
 * accounting fields of rows not yet accounted. BeforeStoreBusinessObject applies the record's
 * filter to its handle again before storing.
 */
using System;
using System.Reflection;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class MonthRecordExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType
        {
            get { return typeof(MonthRecord); }
        }

        public override void OnCompleteContextGraph(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            // Search and get modes leave the graph unchanged. Other modes need the record on the
            // item heap with a non-null PersonnelNumber, otherwise an exception stops the
            // operation.
            if ((context.ExecutionMode & (ExecutionModes.SearchOperation | ExecutionModes.GetOperation)) != 0)
                return;

            var businessObjectType = BusinessObjectType;
            var businessObject = context.ItemHeap.GetItem(businessObjectType);

            if (businessObject == null)
                throw new TechnicalException(GeneralConstants.Messages.ItemNotOnItemHeap(businessObjectType.FullName));

            var personnelNumberProperty = businessObjectType.GetProperty(nameof(MonthRecord.PersonnelNumber));

            if (personnelNumberProperty == null)
                throw new ConceptualException(
                    GeneralConstants.Messages.MandatoryFieldIsMissing(nameof(MonthRecord.PersonnelNumber)));

            var personnelNumberValue = personnelNumberProperty.GetValue(businessObject);

            if (personnelNumberValue == null)
                throw new ConceptualException(
                    GeneralConstants.Messages.MandatoryFieldIsMissing(personnelNumberProperty.Name));

            var personnelNumberString = personnelNumberValue.ToString();
            // The number is validated against the PersonalNummer field rules before it becomes the
            // Employee element's filter.
            context.DataAccessService.ValidateField(personnelNumberString, (int) BasicFieldIds.PersonalNummer,
                personnelNumberProperty.Name);

            var nextContextGraphIndex =
                context.DataTree.FindContextGraphElementIndex(a => a.DataType == businessObjectType);

            var employeeContextGraphElement = context.DataTree
                .BuildNewContextGraphElement(typeof(Employee), personnelNumberString);

            // Inserting at the found index plus one puts the Employee element right after the
            // MonthRecord element, for example from index 2 to index 3.
            context.DataTree.InsertContextGraphElement(nextContextGraphIndex + 1, employeeContextGraphElement);
        }

        public override void OnCompleteValueDictionary(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            var parentBusinessObjectElement = context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Client));
            if (parentBusinessObjectElement == null)
                throw new TechnicalException(Contracts.GeneralConstants.Messages.HierarchyElementNotFound(typeof(Client)));

            object dateObject;
            // A missing Bezugsmonat ends the method with nothing written, not even the origin
            // field. A value that does not parse as a month raises ConceptualException naming
            // MonthOfEmergence.
            if (!context.DataTree.TryGetFromValueDictionary((int) OflDbFieldIds.Bezugsmonat, out dateObject))
                return;

            DateTime monthOfEmergence;
            if (!TypeConversionHelper.ConvertApiStringToMonthOfEmergence((string) dateObject, out monthOfEmergence))
                throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing("MonthOfEmergence"));

            var clientAccountingMonth =
                context.DataAccessService.ReadCurrentDateOfEmergence(parentBusinessObjectElement.Handle);

            DateTime finalDateOfEmergence;
            // When CompareDatesByMonth of the client's accounting month against the record's month
            // returns 1, the record's month is used; otherwise the client's accounting month is
            // used. The chosen date is then converted to the backend month format.
            if (clientAccountingMonth != null)
                finalDateOfEmergence =
                    clientAccountingMonth.Value.CompareDatesByMonth(monthOfEmergence) == 1
                        ? monthOfEmergence
                        : clientAccountingMonth.Value;
            else
                throw new ConceptualException(
                    GeneralConstants.Messages.UnknownExceptionCause(
                        "The client does not contain a valid accounting month."));

            var lugMonth = context.DataAccessService.ConvertDateToLugMonth(finalDateOfEmergence);

            var thisBusinessObjectHierarchyElement = context.DataTree.GetBusinessObjectHierarchyElementByType(BusinessObjectType);
            // Only the Abr_Datum attribute receives the chosen month; the Bezugsmonat entry in the
            // dictionary stays as sent.
            if (thisBusinessObjectHierarchyElement != null)
                context.DataAccessService.SetAttribute(thisBusinessObjectHierarchyElement.Handle,
                    "Abr_Datum", lugMonth);
            else
                throw new TechnicalException(Contracts.GeneralConstants.Messages.HierarchyElementNotFound(BusinessObjectType));

            // Tags field 50004 with the fixed origin value under the label origin.
            context.DataTree.AddToValueDictionary(50004,
                "torderel_connect", "origin");
        }

        public override object OnSetProperty(IExecutionContext context, int propertyFieldId, object value)
        {
            Arg.NotNull(nameof(context), context);

            if (propertyFieldId == (int)OflDbFieldIds.ZeileAbgerechnet
                || propertyFieldId == (int)OflDbFieldIds.LetzteAenderung)
            {
                var existingMonthRecordDataHierarchyElement = context.DataTree.GetBusinessObjectHierarchyElementByType(BusinessObjectType);
                context.DataAccessService.GetAttribute(existingMonthRecordDataHierarchyElement.Handle,
                    "Zeile_abgerechnet", out var alreadyAccounted);

                // While Zeile_abgerechnet is "N", returning null leaves ZeileAbgerechnet and
                // LetzteAenderung empty; other fields and states keep the value.
                if (string.Equals(alreadyAccounted, "N"))
                {
                    return null;
                }
            }

            return value;
        }

        public override void BeforeStoreBusinessObject(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            // Deletes skip this step. Every other mode applies the record element's own filter to
            // its handle again right before the record is stored.
            if ((context.ExecutionMode & ExecutionModes.DeleteOperation) != 0)
                return;

            var monthRecordElement = context.DataTree.GetBusinessObjectHierarchyElementByType(BusinessObjectType);
            context.DataAccessService.SelectFilter(monthRecordElement.Handle, monthRecordElement.Filter);
        }
    }
}
