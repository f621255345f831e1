/*
 * Reads and writes basic yearly vacation entitlements held as Grundurlaubsanspruch records in an
 * owner set, keyed by their display year. Reading picks the value of the latest year that is not
 * after the reference date. Writing validates the value and adds a record for the reference year
 * only if none exists for that year. Both walk the set with a cursor iterator that yields the same
 * reused object on every step.
 */
using System.Collections.Generic;

using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class VacationEntitlementExtension
    {
        public static void MapFromGrundurlaubsansprueche(this VacationEntitlement vacationEntitlement, OMTypedOwnerSet_Grundurlaubsanspruch grundurlaubsansprueche, Abrechnungsdatum referenceDate)
        {
            // Overwrites BasicVacationEntitlement, with null when no record's year is at or before
            // the reference year.
            vacationEntitlement.BasicVacationEntitlement = GetLatestBasicVacationEntitlement(grundurlaubsansprueche, referenceDate);
        }

        /// <summary>
        ///     Erstellt einen Grundurlaubsanspruch mit dem jahr wenn er nicht schon vorhanden ist.
        /// </summary>
        public static bool MapFromVacationEntitlement(this OMTypedOwnerSet_Grundurlaubsanspruch grundurlaubsansprueche, VacationEntitlement vacationEntitlement, Abrechnungsdatum referenceDate, ref ICollection<AdditionalMessage> messages)
        {
            var wrapGrundurlaubsanspruch = Grundurlaubsanspruch.CreateInstance();
            wrapGrundurlaubsanspruch.Attach(grundurlaubsansprueche);
            if (vacationEntitlement.BasicVacationEntitlement != null)
            {
                // An invalid value aborts with false before any record is written.
                if (!wrapGrundurlaubsanspruch.GrundurlaubsanspruchJahr.IsCorrect((double) vacationEntitlement.BasicVacationEntitlement))
                {
                    return false;
                }

                // An existing record for the reference year is kept as it is, and the method still
                // returns true, so a differing value is not written.
                if (!grundurlaubsansprueche.GrundurlaubsanspruchExists(referenceDate))
                {
                    wrapGrundurlaubsanspruch.GrundurlaubsanspruchJahr.Assign((double) vacationEntitlement.BasicVacationEntitlement);
                    wrapGrundurlaubsanspruch.Gueltig_ab.Assign(referenceDate);
                    // The display year comes from the reference date, the same year
                    // GrundurlaubsanspruchExists compares against.
                    wrapGrundurlaubsanspruch.Anzeigejahr.Assign((short) referenceDate.Base.liefere_Jahr());
                    var saveResult = wrapGrundurlaubsanspruch.Save();
                    if (saveResult != 0) { return false; }
                }
            }

            return true;
        }

        private static IEnumerable<Grundurlaubsanspruch> SelectAllGrundurlaubsansprueche(
            this OMTypedOwnerSet_Grundurlaubsanspruch grundurlaubsansprueche)
        {
            var wrapGrundurlaubsanspruch = Grundurlaubsanspruch.CreateInstance();
            wrapGrundurlaubsanspruch.Attach(grundurlaubsansprueche);
            int selectPositionResult = wrapGrundurlaubsanspruch.SelectPosition(
                EPosition.Second,
                Wrap.OM.OMPersAgg.ObjectIdKey,
                false);
            while (selectPositionResult == 0)
            {
                // The same cursor instance is yielded each time, so callers must read it before
                // the next step; GrundurlaubsanspruchExists stops early with break.
                yield return wrapGrundurlaubsanspruch;
                selectPositionResult = wrapGrundurlaubsanspruch.SelectStep(EPosition.First);
            }
        }

        /// <summary>
        ///     Bestimmt ob der <see cref="Grundurlaubsanspruch" /> schon vorhanden ist.
        /// </summary>
        /// <returns>Existiert der Grundurlaubsanspruch in PWS</returns>
        public static bool GrundurlaubsanspruchExists(this OMTypedOwnerSet_Grundurlaubsanspruch grundurlaubsansprueche, Abrechnungsdatum abrDat)
        {
            var exist = false;
            foreach (var grundurlaubsanspruch in grundurlaubsansprueche.SelectAllGrundurlaubsansprueche())
            {
                if (grundurlaubsanspruch.Anzeigejahr.Value() == (short) abrDat.Base.liefere_Jahr())
                {
                    exist = true;
                    break;
                }
            }

            return exist;
        }

        /// <summary>
        /// Gibt den neuesten Grundurlaubsanspruch (nach Bezugsjahr) zurück der noch nicht im Future = ReferenceDate liegt
        /// </summary>
        public static double? GetLatestBasicVacationEntitlement(this OMTypedOwnerSet_Grundurlaubsanspruch grundurlaubsansprueche, Abrechnungsdatum referencedate)
        {
            double? result = null;
            double maxYear = 0;
            foreach (var grundurlaubsanspruch in grundurlaubsansprueche.SelectAllGrundurlaubsansprueche())
            {
                // Keeps the entry with the highest year that is not after the reference year.
                // Example: years 2022, 2023 and 2025 with a reference date in 2024 pick 2022, then
                // 2023, and skip 2025. Because maxYear starts at 0, years of 0 or less are never
                // chosen.
                if (grundurlaubsanspruch.Anzeigejahr.Value() > maxYear && grundurlaubsanspruch.Anzeigejahr.Value() <= referencedate.Value().Year)
                {
                    maxYear = grundurlaubsanspruch.Anzeigejahr.Value();
                    result = grundurlaubsanspruch.GrundurlaubsanspruchJahr;
                }
            }

            return result;
        }
    }
}
