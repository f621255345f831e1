/*
 * Builds the select filter for record classes addressed by object id. The client's filter id is
 * joined with the requested id, which is zero-padded to twelve characters. The joined id is
 * converted with ConvertObjectIdFromSqlToLug and wrapped in an objectId equality clause.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    using System;
    using GenericDataExchange.Contracts;
    using GenericDataExchange.Contracts.Exceptions;
    using GenericDataExchange.Contracts.GenericExtensions;
    using System.Globalization;
    using Contracts;
    using GeneralConstants = Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants;

    internal abstract class UseObjectIdAsIdPersAggExtensionBase : EmptyPersAggExtension
    {
        public override string CreateSelectFilter(IExecutionContext context, string filterId, Func<string> defaultCreateFilter)
        {
            Contracts.Arg.NotNull(nameof(context), context);
            // A null or empty id means no restriction, so the filter is empty.
            if (string.IsNullOrEmpty(filterId))
            {
                return string.Empty;
            }

            // For example, client "42" with id "123" gives "42000000000123". PadLeft never
            // shortens ids longer than twelve characters.
            string objectId = context.DataTree.GetContextGraphElementByType(typeof(Contracts.Business.Client)).FilterId + filterId.PadLeft(12, '0');

            var lugObjectId = context.DataAccessService.ConvertObjectIdFromSqlToLug(objectId);

            // If the conversion yields nothing, the id is reported as malformed, quoting the
            // unconverted form.
            if (string.IsNullOrEmpty(lugObjectId))
            {
                throw new TechnicalException(GeneralConstants.Messages.MalformedObjectId(objectId));
            }

            return string.Format(CultureInfo.InvariantCulture, "(objectId = '{0}')", lugObjectId);
        }
    }
}
