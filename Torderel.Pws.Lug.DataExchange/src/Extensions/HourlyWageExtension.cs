/*
 * Moves hourly wage factors between HourlyWage objects and the Std_Tages_Faktoren records of a
 * factor set, where each key can have several dated entries. Reading goes through
 * SelectAllLatestStdTagesFaktoren, which collects the usable entries and keeps the newest one per
 * key; MapFromFaktormenge then turns each of these into an HourlyWage. Writing fills one record
 * with MapFromHourlyWage and saves it under the reference date. CreateEmptyStdTagesFaktoren adds
 * empty records for the keys the incoming list lacks.
 */
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using System.Collections.Generic;
using System.Linq;
using static Torderel.Pws.Lug.Wrap.DT.Faktorschluessel;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class HourlyWageExtension
    {
        public static void MapFromFaktormenge(this HourlyWage hourlyWage, Std_Tages_Faktoren stdTagesFaktoren)
        {
            // Id becomes null for keys outside 1 to 3, and Amount becomes null while Wert is
            // undefined.
            hourlyWage.Id = stdTagesFaktoren.Faktor.MapToDeid1244();
            hourlyWage.Amount = OMDataTypeExtension.GetIfDefined((DTDecimal)stdTagesFaktoren.Wert);
        }

        public static bool MapFromHourlyWage(this Std_Tages_Faktoren stdTagesFaktoren, HourlyWage hourlyWage, Abrechnungsdatum referenceDate)
        {
            // A null Id leaves the key as it is. An Id other than "1", "2" or "3" returns false
            // before anything is assigned or saved.
            if (hourlyWage.Id != null && !stdTagesFaktoren.Faktor.MapFromDeid1244(hourlyWage.Id))
            {
                return false;
            }

            if (hourlyWage.Amount.HasValue)
            {
                stdTagesFaktoren.Wert.Assign(hourlyWage.Amount.Value);
            }

            // The validity date is always set, even when neither key nor amount changed, so the
            // saved record always carries referenceDate.
            stdTagesFaktoren.Gueltig_ab.Assign(referenceDate);

            // Save reports success with 0, and any other code makes the method return false.
            if (stdTagesFaktoren.Save() != 0)
            {
                return false;
            }

            return true;
        }

        public static void CreateEmptyStdTagesFaktoren(OMTypedOwnerSet_Std_Tages_Faktoren faktorMenge, List<HourlyWage> hourlyWages)
        {
            // Keys 1 to 3 get an empty record only when no incoming wage has that Id. For example,
            // wages with Ids "1" and "3" add just a record for Zwei.
            if (!hourlyWages.Any(x => x.Id == "1"))
            {
                var faktor1 = Std_Tages_Faktoren.CreateInstance();
                faktor1.Faktor.Assign(EValues.Eins);
                faktor1.Attach(faktorMenge);
                faktor1.Save();
            }

            if (!hourlyWages.Any(x => x.Id == "2"))
            {
                var faktor2 = Std_Tages_Faktoren.CreateInstance();
                faktor2.Faktor.Assign(EValues.Zwei);
                faktor2.Attach(faktorMenge);
                faktor2.Save();
            }

            if (!hourlyWages.Any(x => x.Id == "3"))
            {
                var faktor3 = Std_Tages_Faktoren.CreateInstance();
                faktor3.Faktor.Assign(EValues.Drei);
                faktor3.Attach(faktorMenge);
                faktor3.Save();
            }

            // Keys 4 to 10 get a new empty record on every call.
            var faktor4 = Std_Tages_Faktoren.CreateInstance();
            var faktor5 = Std_Tages_Faktoren.CreateInstance();
            var faktor6 = Std_Tages_Faktoren.CreateInstance();
            var faktor7 = Std_Tages_Faktoren.CreateInstance();
            var faktor8 = Std_Tages_Faktoren.CreateInstance();
            var faktor9 = Std_Tages_Faktoren.CreateInstance();
            var faktor10 = Std_Tages_Faktoren.CreateInstance();

            faktor4.Faktor.Assign(EValues.Vier);
            faktor5.Faktor.Assign(EValues.Fuenf);
            faktor6.Faktor.Assign(EValues.Sechs);
            faktor7.Faktor.Assign(EValues.Sieben);
            faktor8.Faktor.Assign(EValues.Acht);
            faktor9.Faktor.Assign(EValues.Neun);
            faktor10.Faktor.Assign(EValues.Zehn);

            faktor4.Attach(faktorMenge);
            faktor5.Attach(faktorMenge);
            faktor6.Attach(faktorMenge);
            faktor7.Attach(faktorMenge);
            faktor8.Attach(faktorMenge);
            faktor9.Attach(faktorMenge);
            faktor10.Attach(faktorMenge);

            faktor4.Save();
            faktor5.Save();
            faktor6.Save();
            faktor7.Save();
            faktor8.Save();
            faktor9.Save();
            faktor10.Save();
        }

        public static IEnumerable<Std_Tages_Faktoren> SelectAllLatestStdTagesFaktoren(this OMTypedOwnerSet_Std_Tages_Faktoren faktorMenge)
        {
            var allStdFaktoren = SelectAllStdTagesFaktoren(faktorMenge).GroupBy(x => x.Faktor.GetValue()).Select(grp => grp.ToList()).ToList();

            var selectedFaktoren = new List<Std_Tages_Faktoren>();
            foreach (var stdFaktor in allStdFaktoren)
            {
                // The fresh instance has no validity date, so the first entry of each group always
                // replaces it. After that, only a strictly later Gueltig_ab wins, and of two
                // entries with equal dates the first one seen is kept.
                var lastFaktor = Std_Tages_Faktoren.CreateInstance();
                foreach (var faktor in stdFaktor)
                {
                    if (!lastFaktor.Gueltig_ab.IsDefined() || faktor.Gueltig_ab.Value() > lastFaktor.Gueltig_ab.Value())
                    {
                        lastFaktor = faktor;
                    }
                }

                selectedFaktoren.Add(lastFaktor);
            }

            return selectedFaktoren;
        }

        private static IEnumerable<Std_Tages_Faktoren> SelectAllStdTagesFaktoren(OMTypedOwnerSet_Std_Tages_Faktoren faktorMenge)
        {
            // One instance serves as a cursor. SelectPosition and SelectStep move it through the
            // set and return 0 while a record is positioned.
            var stdTagesFaktoren = Std_Tages_Faktoren.CreateInstance();
            stdTagesFaktoren.Attach(faktorMenge);

            var pos = stdTagesFaktoren.SelectPosition(Wrap.TL.EPosition.First, Wrap.OM.OMPersAgg.ObjectIdKey, false);
            while (pos == 0)
            {
                // Only entries whose key and value are both defined and whose key is 1 to 3 are
                // kept. Records for keys 4 to 10, and empty records whose Wert is still undefined,
                // never appear.
                if (stdTagesFaktoren.Faktor.Base.Base.IsDefined() && stdTagesFaktoren.Wert.Base.Base.IsDefined() && stdTagesFaktoren.Faktor.MapToDeid1244() != null)
                {
                    var faktor = stdTagesFaktoren.Faktor.GetValue();
                    var betrag = stdTagesFaktoren.Wert;
                    var refDate = stdTagesFaktoren.Gueltig_ab;

                    // Values are copied into a new instance because SelectStep moves the cursor
                    // object on, which would change every reference already yielded.
                    var hourlyWage = Std_Tages_Faktoren.CreateInstance();
                    hourlyWage.Faktor.Assign(faktor);
                    hourlyWage.Wert.Assign(betrag);
                    hourlyWage.Gueltig_ab.Assign(refDate);
                    yield return hourlyWage;
                }

                pos = stdTagesFaktoren.SelectStep(Wrap.TL.EPosition.Next);
            }
        }
    }
}
