/*
 * Builds the select filter for persistent aggregate class 714 from a filter id, matched against
 * MDT_Nr.
 */
using System.Globalization;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class MandantExtension : EmptyPersAggExtension
    {
        public override int ClassId => GenericDataExchange.Contracts.GeneralConstants.LugClassIds.Mandant;

        public override string CreateSelectFilter(IExecutionContext context, string filterId,
            System.Func<string> defaultCreateFilter)
        {
            // An empty or null filter id gives an empty filter string. Otherwise single quotes are
            // doubled, so a'b becomes (MDT_Nr = 'a''b').
            return string.IsNullOrEmpty(filterId)
                ? string.Empty
                : string.Format(CultureInfo.InvariantCulture, "(MDT_Nr = '{0}')", QuoteLiteral(filterId));
        }

        private static string QuoteLiteral(string value)
        {
            return value.Replace("'", "''");
        }
    }
}
