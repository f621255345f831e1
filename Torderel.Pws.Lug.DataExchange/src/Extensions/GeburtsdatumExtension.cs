/*
 * Formats a birth date from the payroll wrapper as day.month.year text for Deid805.
 */
using System.Diagnostics.CodeAnalysis;
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class GeburtsdatumExtension
    {
        public static string MapToDeid805([NotNull] this Geburtsdatum geburtsdatum)
        {
            // Day and month are padded to two digits and the year is not: day 3 and month 7 give
            // "03.07." followed by the year. An undefined date gives null.
            return geburtsdatum.IsDefined()
                ? string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "{0:00}.{1:00}.{2}",
                    geburtsdatum.liefere_Geburtstag().Value(),
                    geburtsdatum.liefere_Geburtsmonat().Value(),
                    geburtsdatum.liefere_Jahr().Value())
                : null;
        }
    }
}
