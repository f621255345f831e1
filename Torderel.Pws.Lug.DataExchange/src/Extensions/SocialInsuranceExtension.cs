/*
 * Moves an employee's social insurance data between the payroll history records and the exchange
 * model. Reading picks, for a reference date, the contribution classes, the flag for ignoring the
 * childless nursing insurance surcharge, and the employee's health insurer with its branch.
 * Writing validates the incoming values in a fixed order and appends new history entries valid
 * from the reference date. It stops at the first invalid value, adds one message for it and
 * returns false. The health insurer is linked only when it matches an assignment of the employee's
 * business unit.
 */
using System.Collections.Generic;
using System.Globalization;
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.ZI;
using WrapPSDefines = Torderel.Pws.Lug.Wrap.PS.PSDefines;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class SocialInsuranceExtension
    {
        /// <summary>
        /// The three history lookups are independent; a missing entry for the date leaves the
        /// matching target properties as they were.
        /// </summary>
        public static void MapFromSvMitarbeiter(this SocialInsurance socialInsurance, SV_Mitarbeiter svMitarbeiter,
            Abrechnungsdatum referenceDate)
        {
            Hist_Beitragsgruppenschl beitragsgruppenschlKey = Hist_Beitragsgruppenschl.CreateInstance();

            if (svMitarbeiter.liefere_Hist_Array_BGS(referenceDate, beitragsgruppenschlKey))
                socialInsurance.MapFromBeitragsgruppenschl(beitragsgruppenschlKey.BGS);

            Hist_Wahrheit wahrheitKey = Hist_Wahrheit.CreateInstance();

            if (svMitarbeiter.liefere_Hist_Array_Kein_zusaetzl_PV_Beitrag_AN(referenceDate, wahrheitKey))
                socialInsurance.IsAdditionalContributionToNursingInsuranceForChildlessIgnored =
                    wahrheitKey.Wahr.MapToDeid1237();

            Hist_Mitarbeiter_Ges_KK histMitarbeiterGesKK = Hist_Mitarbeiter_Ges_KK.CreateInstance();

            // Branch and company number are copied only when both the history entry and its linked
            // insurer exist.
            if (svMitarbeiter.SV_MA_KK.liefere_Hist_Array_Ges_KK_des_AN(referenceDate, histMitarbeiterGesKK))
            {
                Krankenkasse krankenkasse = Krankenkasse.CreateInstance();

                if (histMitarbeiterGesKK.liefere_VerbGKK(krankenkasse))
                {
                    socialInsurance.BranchOfficeOfHealthInsurer = histMitarbeiterGesKK.KK_LfdNr.GetIfDefined();
                    socialInsurance.CompanyNumberOfHealthInsurer = krankenkasse.KK_Betriebsnummer.ConvToStr().Nullify();
                }
            }
        }

        /// <summary>
        /// Reverse of MapFromSvMitarbeiter for one reference date; the messages collection receives
        /// at most one message per call.
        /// </summary>
        public static bool MapFromSocialInsurance(this SV_Mitarbeiter svMitarbeiter, Employee employee,
            Mandant mandant, Abrechnungsdatum referenceDate,
            ref ICollection<AdditionalMessage> messages)
        {
            SocialInsurance source = employee.SocialInsurance;

            Hist_Beitragsgruppenschl beitragsgruppenschlKey = Hist_Beitragsgruppenschl.CreateInstance();

            // The new entry is connected to the history array before it is filled, and it is added
            // with hinzufuegen_Hist_Array_BGS only after all four classes are accepted.
            beitragsgruppenschlKey.Base.Base.InitialisiereVerbindungen(svMitarbeiter
                .liefere_Hist_Array_BGS());

            // Example: an unemployment class of 3 makes MapFromDeid763 return false, so the
            // message names ContributionClassUnemploymentInsurance and no history entry has been
            // added yet.
            if (!beitragsgruppenschlKey.BGS.BGS_BA_DE.MapFromDeid763(source.ContributionClassUnemploymentInsurance))
            {
                messages.Add(ErrorMessageCollection.InvalidValueForField(
                    nameof(SocialInsurance.ContributionClassUnemploymentInsurance)));
                return false;
            }

            if (!beitragsgruppenschlKey.BGS.BGS_KV_DE.MapFromDeid765(source.ContributionClassHealthInsurance))
            {
                messages.Add(ErrorMessageCollection.InvalidValueForField(
                    nameof(SocialInsurance.ContributionClassHealthInsurance)));
                return false;
            }

            if (!beitragsgruppenschlKey.BGS.BGS_PV_DE.MapFromDeid762(source.ContributionClassNursingInsurance))
            {
                messages.Add(ErrorMessageCollection.InvalidValueForField(
                    nameof(SocialInsurance.ContributionClassNursingInsurance)));
                return false;
            }

            if (!beitragsgruppenschlKey.BGS.BGS_RV_DE.MapFromDeid764(source.ContributionClassPensionInsurance))
            {
                messages.Add(ErrorMessageCollection.InvalidValueForField(
                    nameof(SocialInsurance.ContributionClassPensionInsurance)));
                return false;
            }

            beitragsgruppenschlKey.Gueltig_ab.Assign(referenceDate);

            // From here on an entry has been added, so a later failure for the surcharge flag
            // returns false with this contribution class entry already in place.
            svMitarbeiter.hinzufuegen_Hist_Array_BGS(beitragsgruppenschlKey);

            Hist_Wahrheit historisierterWertWahrheitKey = Hist_Wahrheit.CreateInstance();

            historisierterWertWahrheitKey.Base.Base.InitialisiereVerbindungen(svMitarbeiter
                .liefere_Hist_Array_Kein_zusaetzl_PV_Beitrag_AN());

            if (!historisierterWertWahrheitKey.Wahr.MapFromDeid1231(
                employee.SocialInsurance.IsAdditionalContributionToNursingInsuranceForChildlessIgnored))
            {
                messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(
                    SocialInsurance.IsAdditionalContributionToNursingInsuranceForChildlessIgnored)));
                return false;
            }

            historisierterWertWahrheitKey.Gueltig_ab.Assign(referenceDate);

            svMitarbeiter.hinzufuegen_Hist_Array_Kein_zusaetzl_PV_Beitrag_AN(historisierterWertWahrheitKey);

            int companyNumberOfHealthInsurer;

            // The health insurer part is optional. A missing or non-numeric company number, a
            // missing branch, no business unit with the employee's number, or no matching
            // assignment each skips it silently, and the method still returns true.
            if (employee.SocialInsurance.CompanyNumberOfHealthInsurer != null &&
                int.TryParse(source.CompanyNumberOfHealthInsurer, NumberStyles.Integer,
                    CultureInfo.InvariantCulture, out companyNumberOfHealthInsurer))
                if (employee.SocialInsurance.BranchOfficeOfHealthInsurer.HasValue)
                {
                    Betriebsstaette betriebsstaette = Betriebsstaette.CreateInstance();

                    betriebsstaette.Attach(mandant.Betriebsstaetten);

                    // The lookup continues only when SelectFilter returns 0, and the filter text
                    // embeds the employee's business unit number because that unit's assignments
                    // are searched next.
                    if (betriebsstaette.SelectFilter(
                        WrapPSDefines.WRAP_Betriebsstaette_Betriebsstaettennummer_KEY_ID,
                        string.Format(CultureInfo.InvariantCulture, "Betriebsstaettennummer = \"{0}\"",
                            employee.BusinessUnitId), EPosition.POS_FIRST, false) == 0)
                    {
                        GesKkZuordnung gesKkZuordnung = GesKkZuordnung.CreateInstance();

                        gesKkZuordnung.Attach(betriebsstaette.Ges_KK_Zuordnungen);

                        // Selects the first assignment whose linked insurer has the given company
                        // number and whose branch equals the given branch.
                        if (gesKkZuordnung.SelectFilter(
                            WrapPSDefines.WRAP_Ges_KK_Zuordnung_Krankenkasse_KEY_ID,
                            string.Format(CultureInfo.InvariantCulture,
                                "KK_Betriebsnummer von Verb_Ges_KK = \"{0}\" und KK_LfdNr = \"{1}\"",
                                source.CompanyNumberOfHealthInsurer, source.BranchOfficeOfHealthInsurer),
                            EPosition.POS_FIRST, false) == 0)
                        {
                            Krankenkasse krankenkasse = Krankenkasse.CreateInstance();

                            if (gesKkZuordnung.liefere_Verb_Ges_KK(krankenkasse))
                            {
                                // The insurer reached through the assignment is given the parsed
                                // company number, which is the number the filter has just matched.
                                krankenkasse.KK_Betriebsnummer.Assign(companyNumberOfHealthInsurer);

                                Hist_Mitarbeiter_Ges_KK histMitarbeiterGesKK = Hist_Mitarbeiter_Ges_KK.CreateInstance();

                                histMitarbeiterGesKK.InitialisiereVerbindungen(svMitarbeiter.SV_MA_KK
                                    .liefere_Hist_Array_Ges_KK_des_AN());

                                histMitarbeiterGesKK.VerbGKK.Assign(krankenkasse);

                                histMitarbeiterGesKK.KK_LfdNr.Assign(
                                    System.Convert.ToInt16(source.BranchOfficeOfHealthInsurer));

                                // Every entry written here uses the same reference date as its
                                // start of validity, so the contribution class, surcharge flag and
                                // health insurer entries all begin together.
                                histMitarbeiterGesKK.Gueltig_ab.Assign(referenceDate);

                                svMitarbeiter.SV_MA_KK.hinzufuegen_Hist_Array_Ges_KK_des_AN(histMitarbeiterGesKK);
                            }
                        }
                    }
                }
            return true;
        }

        /// <summary>
        /// Reads the four class codes; classes without an exchange code come back as null or -1, as
        /// the four MapTo methods define.
        /// </summary>
        private static void MapFromBeitragsgruppenschl(this SocialInsurance socialInsurance,
            Beitragsgruppenschl beitragsgruppenschl)
        {
            socialInsurance.ContributionClassUnemploymentInsurance = beitragsgruppenschl.BGS_BA_DE.MapToDeid763();
            socialInsurance.ContributionClassHealthInsurance = beitragsgruppenschl.BGS_KV_DE.MapToDeid765();
            socialInsurance.ContributionClassNursingInsurance = beitragsgruppenschl.BGS_PV_DE.MapToDeid762();
            socialInsurance.ContributionClassPensionInsurance = beitragsgruppenschl.BGS_RV_DE.MapToDeid764();
        }
    }
}
