/*
 * Validates and translates hourly wage type identifiers between their API and backend enum forms,
 * always against the Stundenlohnart variant. The context graph filter arrives as an API value and
 * is converted to its backend value before the element is rebuilt. Creates check the Typ field,
 * and each outgoing object's Id is checked before it joins the results.
 */
using System;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class HourlyWageExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(HourlyWage);

        public override void OnCompleteContextGraph(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            var filterId = context.DataTree.GetContextGraphElementByType(typeof(HourlyWage)).FilterId;
            // An empty filter leaves the HourlyWage element as it was built.
            if (string.IsNullOrEmpty(filterId))
                return;

            filterId = context.DataAccessService.ConvertEnumToLug((int) VariantIds.Stundenlohnart, filterId);

            var contextGraphElement = context.DataTree.BuildNewContextGraphElement(BusinessObjectType, filterId);

            context.DataTree.ReplaceContextGraphElementByType(BusinessObjectType, contextGraphElement);
        }

        public override void OnCompleteValueDictionary(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            // Only creates are checked; updates and other modes keep whatever Typ they carry.
            if ((context.ExecutionMode & ExecutionModes.CreateOperation) == 0)
                return;

            context.DataTree.TryGetFromValueDictionary((int) HourlyWageFieldIds.Typ, out var hourlyWageTypeString);
            if (!context.DataAccessService.IsEnumValueValid((int) VariantIds.Stundenlohnart, (string) hourlyWageTypeString))
                throw new ConceptualException(Contracts.GeneralConstants.Messages.IdNotValid);
        }

        public override void OnDataTransferObjectCreated(IExecutionContext context, object dataTransferObject)
        {
            Arg.NotNull(nameof(context), context);

            var id = dataTransferObject.GetId();
            // An outgoing object whose Id is not a valid Stundenlohnart value aborts the whole
            // operation with ConceptualException instead of being skipped.
            if (!context.DataAccessService.IsEnumValueValid((int) VariantIds.Stundenlohnart, id))
                throw new ConceptualException(Contracts.GeneralConstants.Messages.IdNotValid);

            context.ResultList.Add(dataTransferObject);
        }
    }
}
