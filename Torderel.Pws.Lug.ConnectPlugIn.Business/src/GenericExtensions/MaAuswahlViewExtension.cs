/*
 * Limits the oflMaauswahl employee selection to employees still relevant in the client's current
 * accounting month. Before a new handle is created, it reads the client's accounting date,
 * converts it to the backend's month and date formats, and adds a filter on those values. A
 * missing client element or accounting month stops the operation with an exception.
 */
using System;
using System.Text;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;
using Client = Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client;
using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class MaAuswahlViewExtension : EmptyPersAggExtension
    {
        public override int ClassId
        {
            get { return (int) PersAggIds.oflMaauswahl; }
        }

        public override void BeforeCreateNewPersAggHandle(IExecutionContext context,
            BeforeCreateNewPersAggHandleParams parameter)
        {
            Arg.NotNull(nameof(context), context);
            Arg.NotNull(nameof(parameter), parameter);

            var existingClientHierarchyElement = context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Client));
            if (existingClientHierarchyElement == null)
                throw new TechnicalException(Contracts.GeneralConstants.Messages.HierarchyElementNotFound(typeof(Client)));

            var accountingDate = context.DataAccessService.ReadCurrentDateOfEmergence(existingClientHierarchyElement.Handle);
            if (!accountingDate.HasValue)
                throw new ConceptualException(
                    GeneralConstants.Messages.UnknownExceptionCause(
                        "The client does not contain a valid accounting month."));

            var lugMonth = context.DataAccessService.ConvertDateToLugMonth((DateTime) accountingDate);
            var lugDate = context.DataAccessService.ConvertDateToLugDate((DateTime) accountingDate);
            var stringBuilder = new StringBuilder();
            // The filter has three alternatives joined by oder: an empty Austritt, a
            // Letzter_abzur_Monat at or after the accounting month, or an Austritt at or after the
            // accounting date. An employee matching any one of them stays in the selection.
            stringBuilder.Append("Austritt = '' ");
            stringBuilder.Append("oder Letzter_abzur_Monat >= '");
            stringBuilder.Append(lugMonth);
            stringBuilder.Append("' oder Austritt >= '");
            stringBuilder.Append(lugDate);
            stringBuilder.Append("'");
            var dateOfEmergenceFilter = context.DataAccessService.CreateFilter(stringBuilder.ToString());
            // The new filter is combined with the caller's existing filter instead of replacing
            // it, so earlier restrictions still apply.
            parameter.PersAggFilter =
                context.DataAccessService.CombineFilters(parameter.PersAggFilter, dateOfEmergenceFilter);
        }
    }
}
