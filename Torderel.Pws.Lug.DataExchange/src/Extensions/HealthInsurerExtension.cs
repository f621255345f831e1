/*
 * Fills an exchange health insurer from a business unit's health insurer assignment and enumerates
 * all assignments of an owner set. The enumeration yields one reused cursor object, which the
 * caller reads into a HealthInsurer before moving on.
 */
using System.Collections.Generic;
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.ZI;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class HealthInsurerExtension
    {
        public static void MapFromGesKkZuordnung(this HealthInsurer healthInsurer,
            GesKkZuordnung gesKkZuordnung, Betriebsstaette betriebsstaette)
        {
            Krankenkasse krankenkasse = Krankenkasse.CreateInstance();

            // Without a linked health insurer nothing is set, and the target keeps whatever it
            // held.
            if (!gesKkZuordnung.liefere_Verb_Ges_KK(krankenkasse)) return;

            healthInsurer.BranchOfficeOfHealthInsurer = gesKkZuordnung.KK_LfdNr.GetIfDefined();
            healthInsurer.OnlyForBusinessUnitId = betriebsstaette.Betriebsstaettennummer.GetIfDefined();
            healthInsurer.CompanyNumberOfHealthInsurer = krankenkasse.KK_Betriebsnummer.Value().ToString().Nullify();
            healthInsurer.CompanyNumberOfHealthInsurer = krankenkasse.KK_Betriebsnummer.ConvToStr().Nullify();
            healthInsurer.Name = krankenkasse.KK_Name.Value().Nullify();
        }

        public static IEnumerable<GesKkZuordnung> SelectAllGesKkZuordnungen(
            this OMTypedOwnerSet_Ges_KK_Zuordnung gesKkZuordnungen)
        {
            GesKkZuordnung gesKkZuordnung = GesKkZuordnung.CreateInstance();

            gesKkZuordnung.Attach(gesKkZuordnungen);

            int selectPosition = gesKkZuordnung.SelectPosition(EPosition.POS_FIRST, OMPersAgg.ObjectIdKey);

            // The loop runs while the positioning call returns 0; the first non-zero result, which
            // also comes at once for an empty set, ends the sequence.
            while (selectPosition == 0)
            {
                // The same instance is yielded on every step and only repositioned, so callers
                // copy what they need before advancing and do not keep the items, for example with
                // ToList.
                yield return gesKkZuordnung;

                selectPosition = gesKkZuordnung.SelectStep(EPosition.POS_NEXT);
            }
        }
    }
}
