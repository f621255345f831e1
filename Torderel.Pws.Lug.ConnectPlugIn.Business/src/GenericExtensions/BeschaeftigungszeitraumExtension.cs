/*
 * Sets ClassId 514 and builds its select filter by object id. The client's filter id is joined
 * with the requested id, zero-padded to twelve characters. The result is converted with
 * ConvertObjectIdFromSqlToLug and wrapped in an objectId equality clause.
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

    internal sealed class BeschaeftigungszeitraumExtension : EmptyPersAggExtension
    {
        public override int ClassId => GenericDataExchange.Contracts.GeneralConstants.LugClassIds.Beschaeftigungszeitraum;

        public override string CreateSelectFilter(IExecutionContext context, string filterId, Func<string> defaultCreateFilter)
        {
            Contracts.Arg.NotNull(nameof(context), context);
            // A null or empty id selects everything, so the filter is empty.
            if (string.IsNullOrEmpty(filterId))
            {
                return string.Empty;
            }

            // For example, client "42" with id "123" gives "42000000000123". Ids longer than
            // twelve characters are kept whole.
            string objectId = context.DataTree.GetContextGraphElementByType(typeof(Contracts.Business.Client)).FilterId + filterId.PadLeft(12, '0');

            var lugObjectId = context.DataAccessService.ConvertObjectIdFromSqlToLug(objectId);

            // An empty conversion result is reported as malformed, quoting the unconverted id.
            if (string.IsNullOrEmpty(lugObjectId))
            {
                throw new TechnicalException(GeneralConstants.Messages.MalformedObjectId(objectId));
            }

            return string.Format(CultureInfo.InvariantCulture, "(objectId = '{0}')", lugObjectId);
        }
    }
}
