using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    /// <summary>
    ///     Vergleicht zwei Historien und gibt den neueren zurück
    /// </summary>
    internal static class HistorienHelper
    {
        /// <summary>
        ///     Gibt den Abrechnungsmonat des Mitarbeiters oder wenn er nicht verfügbar ist des Mandanten zurück.
        ///     <para>Jeweils abhängig davon welches Datum neuer ist.</para>
        /// </summary>
        /// <returns>Abrechnungsmonat</returns>
        public static Abrechnungsdatum GetReferenceDate(Mandant mandant, Mitarbeiter mitarbeiter)
        {
            var dateOfCommencementOfEmploymentAsAbrechnungsdatum = mitarbeiter.GetDateOfCommencementOfEmploymentAsAbrechnungsdatum();
            if (!(dateOfCommencementOfEmploymentAsAbrechnungsdatum is null) && dateOfCommencementOfEmploymentAsAbrechnungsdatum.IsGreaterThan(mandant.GetReferenceDate()))
            {
                return dateOfCommencementOfEmploymentAsAbrechnungsdatum;
            }

            return mandant.GetReferenceDate();
        }

        public static bool IsGreaterThan(this Abrechnungsdatum lhs, Abrechnungsdatum rhs)
        {
            return lhs.Base.Value() > rhs.Base.Value();
        }
    }
}
