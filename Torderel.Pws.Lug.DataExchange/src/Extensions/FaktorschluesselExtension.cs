/*
 * Converts between the Faktorschluessel values Eins, Zwei and Drei and the strings "1", "2" and
 * "3". No other key has a string form.
 */
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class FaktorschluesselExtension
    {
        public static string MapToDeid1244(this Faktorschluessel faktorschluessel)
        {
            switch (faktorschluessel.GetValue())
            {
                case Faktorschluessel.EValues.Eins:
                    return "1";

                case Faktorschluessel.EValues.Zwei:
                    return "2";

                case Faktorschluessel.EValues.Drei:
                    return "3";
            }

            // Keys beyond Drei map to null, and HourlyWageExtension uses that null to skip them.
            return null;
        }

        public static bool MapFromDeid1244(this Faktorschluessel faktorschluessel, string values)
        {
            switch (values)
            {
                case "1":
                    faktorschluessel.Assign(Faktorschluessel.EValues.Eins);
                    break;

                case "2":
                    faktorschluessel.Assign(Faktorschluessel.EValues.Zwei);
                    break;

                case "3":
                    faktorschluessel.Assign(Faktorschluessel.EValues.Drei);
                    break;

                // A null string leaves the key unchanged and still counts as success. Any other
                // unknown string, such as "4", returns false without assigning anything.
                case null:
                    // Do nothing
                    break;

                default:
                    return false;
            }

            return true;
        }
    }
}
