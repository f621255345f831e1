/*
 * Builds the select filter for ClassId 594 in layers. The base is a Zaehler clause: a non-empty
 * check, or an exact match when an id is given. Personnel accounting mode adds the client's
 * objectId range, and salary mode adds a Zuordnungsmonat clause. The filter always ends with an
 * IstZombie clause. ExecutionMode is tested as flags, so both modes can apply in one call.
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

    internal sealed class BlKalenderbuchungExtension : EmptyPersAggExtension
    {
        public override int ClassId => GenericDataExchange.Contracts.GeneralConstants.LugClassIds.BlKalenderbuchung;

        public override string CreateSelectFilter(IExecutionContext context, string filterId, Func<string> defaultCreateFilter)
        {
            Contracts.Arg.NotNull(nameof(context), context);

            // The id goes between single quotes in the filter, so an id containing a quote is
            // rejected as malformed instead of being inserted.
            if (!string.IsNullOrEmpty(filterId) && filterId.IndexOf('\'') >= 0)
            {
                throw new TechnicalException(GeneralConstants.Messages.MalformedObjectId(filterId));
            }

            // Without an id the base is (Zaehler <> ''). With id "5" it is (Zaehler = '5').
            string selectFilter = string.IsNullOrEmpty(filterId)
                                ? string.Format(CultureInfo.InvariantCulture, "(Zaehler <> '')")
                                : string.Format(CultureInfo.InvariantCulture, "(Zaehler = '{0}')", filterId);

            if ((context.ExecutionMode & ExecutionMode.PersonnelAccounting) != 0)
            {
                IContextGraphElement client = context.DataTree.GetContextGraphElementByType(typeof(Contracts.Business.Client));
                if (client == null)
                {
                    throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof(Contracts.Business.Client)));
                }
                // The object-id bounds are looked up by integer client number, so a non-numeric
                // client filter id is a conceptual error, while a missing client element is a
                // technical one.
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
                // compared with Zuordnungsmonat.
                string referenceDateLugMonth = context.DataAccessService.ConvertDateToLugMonth(context.ReferenceDate);

                selectFilter = string.Format(CultureInfo.InvariantCulture, "{0} und (Zuordnungsmonat = '{1}')", selectFilter, referenceDateLugMonth);
            }

            // This clause is appended last and unconditionally, so every filter built here ends
            // with und (IstZombie = '') whatever the mode.
            selectFilter = string.Format(CultureInfo.InvariantCulture, "{0} und (IstZombie = '')", selectFilter);

            return selectFilter;
        }
    }
}
