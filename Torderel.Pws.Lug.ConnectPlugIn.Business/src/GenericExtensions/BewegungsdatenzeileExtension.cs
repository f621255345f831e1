/*
 * Builds the select filter for ClassId 680 in layers. The base is an IstStorno clause, narrowed to
 * one StornoZaehler when an id is given. Personnel accounting mode adds an objectId range for the
 * client, and salary mode adds a Nachberechnungsdatum month clause. Clauses are joined with "und".
 * ExecutionMode is tested as flags, so both modes can apply in one call.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    using System;
    using GenericDataExchange.Contracts;
    using GenericDataExchange.Contracts.Exceptions;
    using GenericDataExchange.Contracts.GenericExtensions;
    using System.Globalization;
    using LoggingWrapper;
    using Torderel.Connect.Contracts.Message;
    using Contracts;
    using GeneralConstants = Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants;

    internal sealed class BewegungsdatenzeileExtension : EmptyPersAggExtension
    {
        public override int ClassId => GenericDataExchange.Contracts.GeneralConstants.LugClassIds.Bewegungsdatenzeile;

        public override string CreateSelectFilter(IExecutionContext context, string filterId, Func<string> defaultCreateFilter)
        {
            Contracts.Arg.NotNull(nameof(context), context);

            // The id goes between single quotes in the filter, so an id containing a quote is
            // rejected as malformed instead of being inserted.
            if (!string.IsNullOrEmpty(filterId) && filterId.IndexOf('\'') >= 0)
            {
                throw new TechnicalException(GeneralConstants.Messages.MalformedObjectId(filterId));
            }

            const string stornoSignatureMode = " ";
            // Without an id the filter is (IstStorno = ' '). With id "7" it becomes (StornoZaehler
            // = '7') und (IstStorno = ' ').
            string selectFilter = string.IsNullOrEmpty(filterId) ? string.Format(CultureInfo.InvariantCulture, "(IstStorno = '{0}')", stornoSignatureMode) : string.Format(CultureInfo.InvariantCulture, "(StornoZaehler = '{0}') und (IstStorno = '{1}')", filterId, stornoSignatureMode);

            if ((context.ExecutionMode & ExecutionMode.PersonnelAccounting) != 0)
            {
                IContextGraphElement client = context.DataTree.GetContextGraphElementByType(typeof(Contracts.Business.Client));
                if (client == null)
                {
                    throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof(Contracts.Business.Client)));
                }
                // The client's filter id must parse as an integer, because the object-id bounds
                // are looked up by client number. A missing client element is a technical error,
                // while a non-numeric id is a conceptual one.
                if (!int.TryParse(client.FilterId, out int clientNr))
                {
                    throw new ConceptualException(GeneralConstants.Messages.ClientIdInvalid);
                }

                string minObjectIdValueString = context.DataAccessService.GetMinObjectId(clientNr);
                string maxObjectIdValueString = context.DataAccessService.GetMaxObjectId(clientNr);

                if (!string.IsNullOrEmpty(selectFilter))
                {
                    selectFilter = string.Format(CultureInfo.InvariantCulture, "{0} und ", selectFilter);
                }

                // The range bounds are double-quoted, unlike the single-quoted values in the other
                // clauses.
                selectFilter = string.Format(CultureInfo.InvariantCulture, "{0}(objectId >= \"{1}\" und objectId <= \"{2}\")", selectFilter, minObjectIdValueString, maxObjectIdValueString);
            }

            if ((context.ExecutionMode & ExecutionMode.Salary) != 0)
            {
                // ReferenceDate is converted by ConvertDateToLugMonth into the month value
                // compared with Nachberechnungsdatum.
                string referenceDateLugMonth = context.DataAccessService.ConvertDateToLugMonth(context.ReferenceDate);
                selectFilter = string.Format(CultureInfo.InvariantCulture, "{0} und (Nachberechnungsdatum = '{1}')", selectFilter, referenceDateLugMonth);
            }

            return selectFilter;
        }
    }
}
