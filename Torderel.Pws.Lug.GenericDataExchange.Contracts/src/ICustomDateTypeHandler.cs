/*
 * Converts a DateTime to and from the custom date type given by CustomDateType.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
    using System;

    public interface ICustomDateTypeHandler
    {
        Type CustomDateType { get; }

        object ToCustomDate(DateTime value);

        DateTime FromCustomDate(object value);
    }
}
