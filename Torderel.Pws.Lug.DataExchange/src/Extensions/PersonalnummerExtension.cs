/*
 * Reads a personnel number as an integer using the invariant culture; text that is not an integer
 * makes int.Parse throw.
 */
using Torderel.Pws.Lug.Wrap.DT;
using System.Globalization;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class PersonalnummerExtension
    {
        public static int IntValue(this Personalnummer personalnummer)
        {
            return int.Parse(personalnummer.Value(), CultureInfo.InvariantCulture);
        }
    }
}
