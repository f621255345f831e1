/*
 * Moves fixed payments between the domain GrossPayment and the Festbe_abzug wrapper in both
 * directions. Reading copies the ID, the salary type number and the amount. Writing looks up the
 * salary type by number, fills a new history entry valid from the reference date and saves it,
 * reporting any failure as false. SelectAllLatestFestbeAbzuege walks an owner set with a cursor
 * and copies each record. It then groups the copies by ID and keeps, per group, the one with the
 * latest Gueltig_ab.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    /// <summary>
    ///     Erweiterungen der Klasse <see cref="GrossPayment" />
    /// </summary>
    internal static class GrossPaymentExtension
    {
        /// <summary>
        ///     Mappt die Eigenschaften von einem <see cref="Festbe_abzug" /> auf eine <see cref="GrossPayment" />
        /// </summary>
        public static void MapFromFestBeAbzug(this GrossPayment grossPayment, Festbe_abzug festbeAbzug)
        {
            grossPayment.Id = festbeAbzug.Festbe_abzugs_ID.Value().ToString().Nullify();
            var wrapLohnart = Lohnart.CreateInstance();
            // SalaryTypeId and Amount are only set when a linked salary type is delivered; the Id
            // above is set either way.
            if (festbeAbzug.liefere_VerbLA(wrapLohnart))
            {
                grossPayment.SalaryTypeId = wrapLohnart.Lohnartnummer.GetIfDefined();
                grossPayment.Amount = festbeAbzug.Betragseingabe.GetIfDefined();
            }
        }

        /// <summary>
        ///     Mappt die Eigenschaften von einer <see cref="GrossPayment" /> auf einen <see cref="Festbe_abzug" />
        /// </summary>
        public static bool MapFromGrossPayment(
            this Festbe_abzug festbeAbzug,
            GrossPayment grossPayment,
            Wrap.DT.Abrechnungsdatum referenceDate,
            Mandant mandant)
        {
            var wrapLohnart = Lohnart.CreateInstance();
            wrapLohnart.Attach(mandant.SetLohnarten);
            // Positions on the salary type whose number matches, e.g. SalaryTypeId 1234 gives the
            // filter Lohnartnummer = "1234".
            var foundResult = wrapLohnart.Base.Base.SelectFilter(
                Wrap.DT.DTDefines.WRAP_Lohnart_Lohnartnummer_KEY_ID,
                string.Format(CultureInfo.InvariantCulture, "Lohnartnummer = \"{0}\"", grossPayment.SalaryTypeId),
                Wrap.TL.EPosition.Second,
                false);

            // A non-zero result counts as not found, and false is returned before anything is
            // written to the Festbe_abzug.
            if (foundResult != 0)
            {
                return false;
            }

            festbeAbzug.CreateHistId();
            festbeAbzug.VerbLA.Assign(wrapLohnart);
            // A null Amount leaves Betragseingabe as it was before this call.
            if (grossPayment.Amount != null)
            {
                festbeAbzug.Betragseingabe.Assign((double) grossPayment.Amount);
            }

            festbeAbzug.Gueltig_ab.Assign(referenceDate);

            var saveResult = festbeAbzug.Save();
            // A non-zero save result is reported as false; by then the history ID has already been
            // created and the fields assigned.
            if (saveResult != 0) { return false; }

            return true;
        }

        /// <summary>
        /// Sucht bei einer Menge von <see cref="Festbe_abzug"/> die neuesten raus. Sollten mehrere Festbe_abzug die gleiche Festbe_abzugs_ID haben, so wird der neueste
        /// (angezeigt durch das Abrechnungsdatum Gueltig_ab) zurückgegeben.
        /// </summary>
        /// <param name="ownerSetFestbeAbzug">Die zu Prüfenden Festbe_abzug</param>
        /// <returns>Je Festbe_abzugs_ID der Festbe_abzug, der vom Merkmal Gueltig_ab gesehen der neueste ist</returns>
        public static IEnumerable<Festbe_abzug> SelectAllLatestFestbeAbzuege(this OMTypedOwnerSet_Festbe_abzug ownerSetFestbeAbzug)
        {
            // Turning the copies into a list here runs the cursor to its end before they are
            // grouped by the ID value.
            var ret = SelectAllFestbeAbzuege(ownerSetFestbeAbzug).GroupBy(x => x.Festbe_abzugs_ID.Value()).Select(grp => grp.ToList()).ToList();
            var selectedFestbeAbzuege = new List<Festbe_abzug>();
            foreach (var festbeAbzugList in ret)
            {
                // A fresh instance has no Gueltig_ab, so the first record of each group always
                // replaces it. Later records win only with a strictly later date: with dates
                // March, May, May, the first May record is kept.
                var neustenFestbeAbzug = Festbe_abzug.CreateInstance();
                foreach (var festbeAbzug in festbeAbzugList)
                {
                    if (!neustenFestbeAbzug.Gueltig_ab.IsDefined() || festbeAbzug.Gueltig_ab.Value() > neustenFestbeAbzug.Gueltig_ab.Value())
                    {
                        neustenFestbeAbzug = festbeAbzug;
                    }
                }

                selectedFestbeAbzuege.Add(neustenFestbeAbzug);
            }

            return selectedFestbeAbzuege;
        }

        private static IEnumerable<Festbe_abzug> SelectAllFestbeAbzuege(
            OMTypedOwnerSet_Festbe_abzug festbeAbzuege)
        {
            Festbe_abzug festbe_abzug = Festbe_abzug.CreateInstance();
            festbe_abzug.Attach(festbeAbzuege);
            int nResult = festbe_abzug.SelectPosition(
                Wrap.TL.EPosition.Second,
                Wrap.OM.OMPersAgg.ObjectIdKey,
                false);
            while (nResult == 0)
            {
                // The cursor object is reused on every step, so each record is copied into its own
                // instance; only these four fields are carried over.
                var temp = Festbe_abzug.CreateInstance();
                temp.Betragseingabe.Assign(festbe_abzug.Betragseingabe);
                temp.Festbe_abzugs_ID.Assign(festbe_abzug.Festbe_abzugs_ID);
                temp.VerbLA.Assign(festbe_abzug.VerbLA);
                temp.Gueltig_ab.Assign(festbe_abzug.Gueltig_ab);
                yield return temp;
                nResult = festbe_abzug.SelectStep(Wrap.TL.EPosition.First);
            }
        }
    }
}
