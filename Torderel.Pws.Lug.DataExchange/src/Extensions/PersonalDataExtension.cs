/*
 * Moves personal details between a payroll employee's general data and an incoming record. Reading
 * turns empty texts and undefined affixes into null, turns nation keys into text, and takes the
 * social security number valid at the reference month. Writing assigns field by field in a fixed
 * order and stops at the first invalid sex, name prefix or country, so earlier fields are already
 * assigned. The error message goes into the caller's collection.
 */
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using System.Collections.Generic;
using System.Globalization;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class PersonalDataExtension
    {
        public static void MapFromMitarbeiter_Allgemein(this DomainModel.PersonalData personalData, Wrap.PS.Mitarbeiter_Allgemein mitarbeiterAllgemein, Wrap.DT.Abrechnungsdatum referenceDate)
        {
            personalData.AcademicTitle = mitarbeiterAllgemein.Name.Akademischer_Titel.Value().Nullify();
            personalData.BirthName = mitarbeiterAllgemein.Name.Geburtsname.Value().Nullify();
            personalData.BirthNameAffix = mitarbeiterAllgemein.Name.GBZusatz.IsDefined() ? mitarbeiterAllgemein.Name.GBZusatz.GetLongDescription() : null;
            personalData.BirthNamePrefix = mitarbeiterAllgemein.Name.GBVorsatz.MapToDeid724();

            var zielLand = Wrap.DT.Nationalitaet.CreateInstance();
            if (mitarbeiterAllgemein.liefere_VerbGebland(zielLand))
            {
                if (zielLand.Nationenschluessel.IsDefined())
                {
                    // Key 0 becomes "000" rather than "0"; other keys use their plain invariant
                    // digits, for example 123 gives "123".
                    personalData.CountryOfBirth = zielLand.Nationenschluessel.Value() == 0 ? "000" : zielLand.Nationenschluessel.Value().ToString(CultureInfo.InvariantCulture);
                }
            }

            personalData.DateOfBirth = mitarbeiterAllgemein.Geburtstag.MapToDeid805();
            personalData.EuropeanSocialSecurityNumber = mitarbeiterAllgemein.VersicherungsnummerEU.Value().Nullify();
            personalData.NameAffix = mitarbeiterAllgemein.Name.Zusatz.IsDefined() ? mitarbeiterAllgemein.Name.Zusatz.GetLongDescription() : null;
            personalData.NamePrefix = mitarbeiterAllgemein.Name.Vorsatz.MapToDeid724();

            var zielStaatsang = Wrap.DT.Nationalitaet.CreateInstance();
            if (mitarbeiterAllgemein.liefere_VerbStaatsang(zielStaatsang))
            {
                if (zielStaatsang.Nationenschluessel.IsDefined())
                {
                    // Same conversion as for the country of birth.
                    personalData.Nationality = zielStaatsang.Nationenschluessel.Value() == 0 ? "000" : zielStaatsang.Nationenschluessel.Value().ToString(CultureInfo.InvariantCulture);
                }
            }

            personalData.PlaceOfBirth = mitarbeiterAllgemein.MA_Geburtsort.Value().Nullify();
            personalData.Sex = mitarbeiterAllgemein.Geschlecht.MapToDeid13();

            Wrap.DT.Hist_Versicherungsnummer hist = Wrap.DT.Hist_Versicherungsnummer.CreateInstance();
            // Reads the entry valid at referenceDate; when none is found, SocialSecurityNumber
            // keeps whatever value personalData already had.
            if (mitarbeiterAllgemein.liefere_Hist_Array_Versicherungsnummer(referenceDate, hist))
            {
                personalData.SocialSecurityNumber = hist.Versicherungsnummer.ConvToSQL().Nullify();
            }
        }

        public static bool MapFromPersonalData(this Wrap.PS.Mitarbeiter_Allgemein mitarbeiterAllgemein, DomainModel.PersonalData personalData, ref ICollection<AdditionalMessage> messages)
        {
            mitarbeiterAllgemein.VersicherungsnummerEU.Assign(personalData.EuropeanSocialSecurityNumber);

            // Sex is required: a null or unknown value fails here, after the EU number has already
            // been assigned.
            if (!mitarbeiterAllgemein.Geschlecht.MapFromDeid13(personalData.Sex))
            {
                messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(DomainModel.PersonalData.Sex)));
                return false;
            }

            // A null nationality leaves the link unchanged and an empty one clears it, as
            // AssignByNationKey does for every key.
            if (!mitarbeiterAllgemein.VerbStaatsang.AssignByNationKey(personalData.Nationality, messages))
            {
                return false;
            }

            mitarbeiterAllgemein.Geburtstag.Assign(personalData.DateOfBirth);
            mitarbeiterAllgemein.MA_Geburtsort.Assign(personalData.PlaceOfBirth);

            if (!mitarbeiterAllgemein.VerbGebland.AssignByNationKey(personalData.CountryOfBirth, messages))
            {
                return false;
            }

            mitarbeiterAllgemein.Name.Akademischer_Titel.Assign(personalData.AcademicTitle);

            if (!mitarbeiterAllgemein.Name.Vorsatz.MapFromDeid724(personalData.NamePrefix))
            {
                messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(DomainModel.PersonalData.NamePrefix)));
                return false;
            }

            // A null affix is assigned as an empty string instead of null; the birth-name affix
            // below is handled the same way.
            mitarbeiterAllgemein.Name.Zusatz.Assign(personalData.NameAffix ?? string.Empty);
            mitarbeiterAllgemein.Name.Geburtsname.Assign(personalData.BirthName);

            if (!mitarbeiterAllgemein.Name.GBVorsatz.MapFromDeid724(personalData.BirthNamePrefix))
            {
                messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(DomainModel.PersonalData.BirthNamePrefix)));
                return false;
            }

            mitarbeiterAllgemein.Name.GBZusatz.Assign(personalData.BirthNameAffix ?? string.Empty);

            return true;
        }
    }
}
