/*
 * Converts between DateTime and the Connect Date type for the data-exchange engine, which learns
 * the custom type from CustomDateType. ToCustomDate wraps a DateTime in a new Date, and
 * FromCustomDate casts a Date back to DateTime.
 */
using System;
using Torderel.Connect.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using GeneralConstants = Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    internal class ConnectDateTypeHandler: ICustomDateTypeHandler
    {
        // =========================================================================
        // == ICustomDateTypeHandler ===============================================

        public Type CustomDateType => typeof(Date);

        public object ToCustomDate(DateTime value)
        {
            return new Date(value);
        }

        public DateTime FromCustomDate(object value)
        {
            if (value is Date connectDate)
            {
                return (DateTime)connectDate;
            }
            // Any value that is not a Date, including null, ends here, so callers never get a
            // default DateTime in its place.
            throw new TechnicalException(GeneralConstants.Messages.InvalidDateType);
        }
    }
}
