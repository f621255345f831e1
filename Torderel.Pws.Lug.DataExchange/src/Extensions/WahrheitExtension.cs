/*
 * Converts a stored yes/no flag to a nullable boolean and back. Reading compares the lower-cased
 * character, so 'J' or 'j' gives true, 'N' or 'n' gives false and anything else gives null.
 * Writing stores 'J' or 'N'; when the value is null it leaves the flag untouched and still returns
 * true.
 */
using Torderel.Pws.Lug.Wrap.DT;
using System;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class WahrheitExtension
    {
        public static bool? MapToDeid1237(this Wahrheit wahrheit)
        {
            switch (Convert.ToChar(wahrheit.Value()).ToString().ToLower())
            {
                case "j":
                    return true;

                case "n":
                    return false;

                default:
                    return null;
            }
        }

        public static bool MapFromDeid1231(this Wahrheit wahrheit, bool? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case true:
                        wahrheit.Assign(Convert.ToSByte('J'));
                        return true;

                    case false:
                        wahrheit.Assign(Convert.ToSByte('N'));
                        return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }
    }
}
