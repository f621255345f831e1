/*
 * Extends the payroll system's client object with lookups and employee creation. Single-record
 * lookups build a filter around one value, attach a fresh record object to one of the client's
 * sets and report whether a first matching row was found. The Select-All methods walk a set from
 * first to last row with a single cursor object. Creating an employee runs the payroll
 * new-employee process in silent mode, re-reads the stored record and may then run a separate
 * instant-registration import. Both processes leave their messages in a global message list, which
 * MessageHelper copies into the caller's collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.Help;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.SADT;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.VANL;
using Torderel.Pws.Lug.Wrap.VORG;
using DomainModel = Torderel.Pws.Lug.DataExchange.DomainModel;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class MandantExtension
    {
        /// <summary>
        /// Positions the client object on the row whose consultant and client numbers both match.
        /// It returns true only when the lookup reports DB_EOK, so any other result code counts as
        /// not found.
        /// </summary>
        public static bool Select([NotNull] this Mandant mandant, int consultantNumber, int clientNumber)
        {
            const string Filter = "Beraternr = \"{0}\" und Mandant_ZMSD_Nr = \"{1}\"";
            string filterString = string.Format(
                CultureInfo.InvariantCulture,
                Filter,
                consultantNumber,
                clientNumber);

            var result = mandant.SelectFilter(OMPersAgg.ObjectIdKey, string.Format(CultureInfo.InvariantCulture, filterString), EPosition.position_First, true);

            return result == TLRV.DB_EOK;
        }

        /// <summary>
        /// Looks up one employee of this client by personnel number text. The out record is created
        /// and attached before any check, so callers always get a non-null object even when false
        /// is returned. Only a true result means it points at the matching row.
        /// </summary>
        public static bool SelectMitarbeiter([NotNull] this Mandant mandant, string employeeNumber, out Mitarbeiter mitarbeiter)
        {
            const string Filter = "Mitarbeiternummer = \"{0}\"";
            string filterString = string.Format(
                CultureInfo.InvariantCulture,
                Filter,
                employeeNumber);

            mitarbeiter = Mitarbeiter.CreateInstance();

            mitarbeiter.Attach(mandant.Arbeitnehmer);

            // The value sits between double quotes in the filter text, and a value that itself
            // contains a double quote would end that literal early. Such values are reported as
            // not found without querying.
            if (ContainsQuote(employeeNumber))
            {
                return false;
            }

            var result = mitarbeiter.SelectFilter(OMPersAgg.ObjectIdKey, string.Format(CultureInfo.InvariantCulture, filterString), EPosition.position_First, true);

            return result == TLRV.DB_EOK;
        }

        /// <summary>
        /// Formats the number with invariant culture, so 1234 is searched as "1234" with no
        /// grouping or padding, then defers to the string overload.
        /// </summary>
        public static bool SelectMitarbeiter([NotNull] this Mandant mandant, int employeeNumber, out Mitarbeiter mitarbeiter)
        {
            return mandant.SelectMitarbeiter(employeeNumber.ToString(CultureInfo.InvariantCulture), out mitarbeiter);
        }

        /// <summary>
        /// Uses the same lookup pattern as the personnel-number search but matches the MA_LOVIGuid
        /// column. The GUID text is compared as given, and the same quote rule applies.
        /// </summary>
        public static bool SelectMitarbeiterByGuid([NotNull] this Mandant mandant, string employeeGuid, out Mitarbeiter mitarbeiter)
        {
            const string Filter = "MA_LOVIGuid = \"{0}\"";
            string filterString = string.Format(
                CultureInfo.InvariantCulture,
                Filter,
                employeeGuid);

            mitarbeiter = Mitarbeiter.CreateInstance();

            mitarbeiter.Attach(mandant.Arbeitnehmer);

            if (ContainsQuote(employeeGuid))
            {
                return false;
            }

            var result = mitarbeiter.SelectFilter(OMPersAgg.ObjectIdKey, filterString, EPosition.position_First, true);

            return result == TLRV.DB_EOK;
        }

        /// <summary>
        /// Reads the same employee set through the MaAuswahlView record type instead of
        /// Mitarbeiter. It follows the same quote rule, and its out record is likewise always
        /// non-null.
        /// </summary>
        public static bool SelectAbrechenbarerMitarbeiter([NotNull] this Mandant mandant, string employeeNumber, out MaAuswahlView abrechenbarerMitarbeiter)
        {
            const string Filter = "Mitarbeiternummer = \"{0}\"";
            string filterString = string.Format(
                CultureInfo.InvariantCulture,
                Filter,
                employeeNumber);

            abrechenbarerMitarbeiter = MaAuswahlView.CreateInstance();

            abrechenbarerMitarbeiter.Attach(mandant.Arbeitnehmer);

            if (ContainsQuote(employeeNumber))
            {
                return false;
            }

            var result = abrechenbarerMitarbeiter.SelectFilter(OMPersAgg.ObjectIdKey, string.Format(CultureInfo.InvariantCulture, filterString), EPosition.position_First, true);

            return result == TLRV.DB_EOK;
        }

        public static bool SelectAbrechenbarerMitarbeiter([NotNull] this Mandant mandant, int employeeNumber, out MaAuswahlView abrechenbarerMitarbeiter)
        {
            return mandant.SelectAbrechenbarerMitarbeiter(employeeNumber.ToString(CultureInfo.InvariantCulture), out abrechenbarerMitarbeiter);
        }

        /// <summary>
        /// Lazily walks all employees in object-id order. Every iteration yields the same record
        /// object, moved to the next row, so callers must read what they need before advancing.
        /// Storing the yielded items themselves would keep repeated references to that one object.
        /// </summary>
        public static IEnumerable<Mitarbeiter> SelectAllMitarbeiter([NotNull] this Mandant mandant)
        {
            var mitarbeiter = Mitarbeiter.CreateInstance();

            mitarbeiter.Attach(mandant.Arbeitnehmer);
            int result = mitarbeiter.SelectPosition(EPosition.position_First, OMPersAgg.ObjectIdKey);

            while (result == TLRV.DB_EOK)
            {
                yield return mitarbeiter;
                result = mitarbeiter.SelectStep(EPosition.position_Next);
            }
        }

        public static IEnumerable<MaAuswahlView> SelectAllAbrechenbareMitarbeiter([NotNull] this Mandant mandant)
        {
            // The reference month is read once, before the first row is fetched, and used for the
            // whole walk.
            var referenceDate = mandant.GetReferenceDate().Value();

            var abrechenbareMitarbeiter = MaAuswahlView.CreateInstance();

            abrechenbareMitarbeiter.Attach(mandant.Arbeitnehmer);
            int result = abrechenbareMitarbeiter.SelectPosition(EPosition.position_First, OMPersAgg.ObjectIdKey);

            while (result == TLRV.DB_EOK)
            {
                var austritt = abrechenbareMitarbeiter.Austritt;
                // Employees with no exit date, or whose exit falls in the reference month or
                // later, are yielded. Those who left in an earlier month are skipped: with
                // reference month 5, an exit in month 5 of the same year is kept and one in month
                // 4 is dropped.
                if (!austritt.IsDefined() || !IsMonthBeforeReferenceDate(austritt.Value(), referenceDate))
                {
                    yield return abrechenbareMitarbeiter;
                }

                result = abrechenbareMitarbeiter.SelectStep(EPosition.position_Next);
            }
        }

        /// <summary>
        /// Walks the client's work sites with one reused cursor object, as in the employee walk, so
        /// each item must be read before the loop moves on.
        /// </summary>
        public static IEnumerable<Betriebsstaette> SelectAllBetriebsstaetten([NotNull] this Mandant mandant)
        {
            var betriebsstaette = Betriebsstaette.CreateInstance();

            betriebsstaette.Attach(mandant.Betriebsstaetten);
            int result = betriebsstaette.SelectPosition(EPosition.position_First, OMPersAgg.ObjectIdKey);

            while (result == TLRV.DB_EOK)
            {
                yield return betriebsstaette;
                result = betriebsstaette.SelectStep(EPosition.position_Next);
            }
        }

        /// <summary>
        /// Cost centres come from the client's MDT_KOST sub-object and are walked with the same
        /// single reused record.
        /// </summary>
        public static IEnumerable<Kostenstelle> SelectAllKostenstellen([NotNull] this Mandant mandant)
        {
            var kostenstellen = Kostenstelle.CreateInstance();

            kostenstellen.Attach(mandant.MDT_KOST.Kostenstellen);
            int result = kostenstellen.SelectPosition(EPosition.position_First, OMPersAgg.ObjectIdKey);

            while (result == TLRV.DB_EOK)
            {
                yield return kostenstellen;
                result = kostenstellen.SelectStep(EPosition.position_Next);
            }
        }

        public static IEnumerable<Lohnart> SelectAllLohnarten([NotNull] this Mandant mandant)
        {
            var lohnart = Lohnart.CreateInstance();

            lohnart.Attach(mandant.SetLohnarten);
            // Positioning and stepping go through Base.Base of the wage-type record, while the
            // yielded object is the wage type itself, attached to SetLohnarten.
            int result = lohnart.Base.Base.SelectPosition(EPosition.position_First, OMPersAgg.ObjectIdKey);

            while (result == TLRV.DB_EOK)
            {
                yield return lohnart;
                result = lohnart.Base.Base.SelectStep(EPosition.position_Next);
            }
        }

        /// <summary>
        /// Returns the client's current payroll month from its processing state. When that month is
        /// undefined, it is filled with the current local month and year, so callers always receive
        /// a defined month.
        /// </summary>
        public static Abrechnungsdatum GetReferenceDate([NotNull] this Mandant mandant)
        {
            var referenceDate = mandant.MDTVerarbeitungsstand.M_AktAbrDatum;
            if (!referenceDate.IsDefined())
            {
                var now = DateTime.Now;
                referenceDate.fuelle((ushort)now.Month, (ushort)now.Year);
            }

            return referenceDate;
        }

        public static IList<int> GetUsedPersonnelNumbers([NotNull] this Mandant mandant)
        {
            // Converts each personnel number to int as the walk reaches it, which matches the
            // reused cursor object. An empty employee set gives an empty list.
            return mandant.SelectAllMitarbeiter().Select(m => m.Mitarbeiternummer.IntValue()).ToList();
        }

        /// <summary>
        /// Creates the employee, then runs the instant-registration import when an ID was supplied
        /// or the client's settings make instant registration mandatory. If the import fails, false
        /// is returned even though creation succeeded and the out record already points at the new
        /// employee.
        /// </summary>
        public static bool CreateNewEmployee(
            [NotNull] this Mandant mandant,
            [NotNull] DomainModel.Employee employee,
            [NotNull] ICollection<AdditionalMessage> messages,
            out Mitarbeiter mitarbeiter)
        {
            var result = NeuanlageMitarbeiter(mandant, employee, messages, out mitarbeiter);

            if (result)
            {
                // When the mandatory setting is on but no ID was supplied, the import stops at its
                // own ID check and adds an InstantRegistrationIdNotSpecified message.
                if (employee.InstantRegistrationId != null ||
                    mandant.MDT_Einstellungen.MDDEUEV.Pflicht_zur_Sofortmeldung.BoolValue())
                {
                    result = mandant.SofortmeldungImportieren(employee, messages);
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the new-employee process input from the domain employee, runs the process and
        /// re-reads the created employee. It returns false with out set to null in several cases: a
        /// missing personnel number or commencement date, an unmappable sex value, a reported
        /// process failure, or a new row that cannot be found.
        /// </summary>
        private static bool NeuanlageMitarbeiter(
            [NotNull] Mandant mandant,
            [NotNull] DomainModel.Employee employee,
            [NotNull] ICollection<AdditionalMessage> messages,
            out Mitarbeiter mitarbeiter)
        {
            var paramIn = VgNeuanlageMitarbeiterParamIn.CreateInstance();
            var paramOut = VgNeuanlageMitarbeiterParamOut.CreateInstance();

            paramIn.m_bLaeuftInTransaktion = true;

            paramIn.m_ParamInNeuanlageMa.m_AktuellerMonat.Assign(mandant.GetReferenceDate());

            paramIn.m_ParamOB.m_Beraternummer.Assign(mandant.Beraternr);
            paramIn.m_ParamOB.m_Mandantennummer.Assign(mandant.MDT_Nr);

            // ELStAM, instant registration and the insurance number query are switched off inside
            // the creation process. Instant registration is handled afterwards by
            // SofortmeldungImportieren.
            paramIn.m_ParamInNeuanlageMa.m_bELStAMDurchfuehren = false;
            paramIn.m_ParamInNeuanlageMa.m_bSofortmeldungDurchfuehren = false;
            paramIn.m_ParamInNeuanlageMa.m_bVersicherungsnummerAbfragen = false;

            // The personnel number is mandatory and is passed as invariant text, so 42 becomes
            // "42".
            if (employee.PersonnelNumberSpecified && employee.PersonnelNumber != null)
            {
                paramIn.m_ParamInNeuanlageMa.m_PersNr.Assign(employee.PersonnelNumber.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                messages.Add(ErrorMessageCollection.PersonnelNumberNotSpecified());
                mitarbeiter = null;
                return false;
            }

            paramIn.m_ParamInNeuanlageMa.m_Vorname.Assign(employee.FirstName);
            paramIn.m_ParamInNeuanlageMa.m_Familienname.Assign(employee.Surname);

            if (employee.DateOfCommencementOfEmploymentSpecified && employee.DateOfCommencementOfEmployment != null)
            {
                paramIn.m_ParamInNeuanlageMa.m_Eintritt.Assign(employee.DateOfCommencementOfEmployment.Value);
            }
            else
            {
                messages.Add(ErrorMessageCollection.DateOfCommencementOfEmploymentNotSpecified(employee.PersonnelNumber.Value));
                mitarbeiter = null;
                return false;
            }

            // The first month to bill is the employee's reference month when it lies after the
            // client's first month still to be closed. Otherwise it is that first open month. With
            // first open month 6, an employee reference month of 8 bills from 8, and one of 3 or 6
            // bills from 6.
            if (IsValidCommencementOfEmployment(mandant, employee))
            {
                paramIn.m_ParamInNeuanlageMa.m_ErsterAbzurechnMonat.Assign(employee.GetReferenceDate());
            }
            else
            {
                paramIn.m_ParamInNeuanlageMa.m_ErsterAbzurechnMonat.Assign(mandant.MDTVerarbeitungsstand.M_ErsterAbzuschlMonat.Value());
            }

            paramIn.m_ParamInNeuanlageMa.m_Mitarbeitertyp.Assign(Wrap.DT.Mitarbeitertyp.EValues.mitarbeitertyp_normal);

            // Is the BusinessUnit supplied?
            if (employee.BusinessUnitIdSpecified && employee.BusinessUnitId != null)
            {
                paramIn.m_ParamInNeuanlageMa.m_BetriebsstaettenNr.Assign(employee.BusinessUnitId.Value);
            }
            else
            {
                // Get HQ and use it for the employee!
                var betriebsstaette = Betriebsstaette.CreateInstance();
                mandant.liefere_Hauptsitz(betriebsstaette);
                paramIn.m_ParamInNeuanlageMa.m_BetriebsstaettenNr.Assign(betriebsstaette.Betriebsstaettennummer);
            }

            // Address and personal data are optional. When either is absent, its fields are left
            // unset and no error is raised.
            if (employee.Address != null)
            {
                paramIn.m_ParamInNeuanlageMa.m_LandWohnortKennz.Assign(employee.Address.Country);
                paramIn.m_ParamInNeuanlageMa.m_StrasseWohnort.Assign(employee.Address.Street);
                paramIn.m_ParamInNeuanlageMa.m_HausnummerWohnort.Assign(employee.Address.HouseNumber);
                paramIn.m_ParamInNeuanlageMa.m_PLZWohnort.Assign(employee.Address.PostalCode);
                paramIn.m_ParamInNeuanlageMa.m_OrtWohnort.Assign(employee.Address.City);
                paramIn.m_ParamInNeuanlageMa.m_AnschriftenzusatzWohnort.Assign(employee.Address.AddressAffix);
            }

            if (employee.PersonalData != null)
            {
                paramIn.m_ParamInNeuanlageMa.m_Versicherungsnummer.Assign(employee.PersonalData.SocialSecurityNumber);
                paramIn.m_ParamInNeuanlageMa.m_VersicherungsnummerEU.Assign(employee.PersonalData.EuropeanSocialSecurityNumber);
                // Sex is the only personal field checked here. An unmappable value aborts creation
                // with an InvalidValueForField message naming Sex.
                if (!paramIn.m_ParamInNeuanlageMa.m_Geschlecht.MapFromDeid13(employee.PersonalData.Sex))
                {
                    messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(employee.PersonalData.Sex)));
                    mitarbeiter = null;
                    return false;
                }

                paramIn.m_ParamInNeuanlageMa.m_Staatsangehoerigkeit.Assign(employee.PersonalData.Nationality);
                paramIn.m_ParamInNeuanlageMa.m_Geburtsname.Assign(employee.PersonalData.BirthName);
                paramIn.m_ParamInNeuanlageMa.m_Geburtstag.Assign(employee.PersonalData.DateOfBirth);
                paramIn.m_ParamInNeuanlageMa.m_Geburtsort.Assign(employee.PersonalData.PlaceOfBirth);
                paramIn.m_ParamInNeuanlageMa.m_GeburtslandNr.Assign(employee.PersonalData.CountryOfBirth);
            }

            paramIn.m_bSilentModus = true;

            // Messages are copied while the process object is still alive inside the using block,
            // so they are collected before it is disposed.
            using (var app = VgNeuanlageMitarbeiter.CreateInstance(paramIn, paramOut))
            {
                app.Start();
                MessageHelper.ExtractMessagesFromMessageList(messages);
            }

            // On failure the messages gathered above stay in the caller's collection to explain
            // why.
            if (!paramOut.m_bErfolgreich)
            {
                mitarbeiter = null;
                return false;
            }

            // Reconstruct the created Employee
            mitarbeiter = Mitarbeiter.CreateInstance();

            mitarbeiter.Attach(mandant.Arbeitnehmer);

            // The created row is found again by personnel number so that the out record refers to
            // the stored employee. If it cannot be found, creation is reported as failed.
            var result = mitarbeiter.SelectFilter(OMPersAgg.ObjectIdKey, string.Format(CultureInfo.InvariantCulture, "Mitarbeiternummer = '{0}'", employee.PersonnelNumber.Value), EPosition.position_First, true);

            if (result != TLRV.DB_EOK)
            {
                mitarbeiter = null;
                return false;
            }

            // The final result is the one from UpdateAfterCreate, which receives the same message
            // collection.
            return mitarbeiter.UpdateAfterCreate(mandant, employee, messages);
        }

        /// <summary>
        /// The comparison is strict: an employee reference month equal to the client's first month
        /// to close gives false.
        /// </summary>
        private static bool IsValidCommencementOfEmployment([NotNull] Mandant mandant, [NotNull] DomainModel.Employee employee)
        {
            return HistorienHelper.IsGreaterThan(employee.GetReferenceDate(), mandant.MDTVerarbeitungsstand.M_ErsterAbzuschlMonat);
        }

        /// <summary>
        /// Builds one import record from the domain employee, runs the instant-registration import
        /// for the client's current month and returns the process's success flag. Personnel number,
        /// registration ID, commencement date and registration date are mandatory, and name prefix,
        /// birth-name prefix and sex must map. Any failure adds a message and returns false without
        /// running the process.
        /// </summary>
        private static bool SofortmeldungImportieren([NotNull] this Mandant mandant, [NotNull] DomainModel.Employee employee, [NotNull] ICollection<AdditionalMessage> messages)
        {
            var paramIn = VgLugovSofortmeldungImportierenParamIn.CreateInstance();
            var importSoz = VaParamInImportiereSofortmeldung.CreateInstance();

            paramIn.m_bLaeuftInTransaktion = true;

            paramIn.m_Monat.Assign(mandant.GetReferenceDate());

            paramIn.m_ParamImportiereSofortmeldungMdt.m_ParamOB.m_Beraternummer.Assign(mandant.Beraternr);
            paramIn.m_ParamImportiereSofortmeldungMdt.m_ParamOB.m_Mandantennummer.Assign(mandant.MDT_Nr);

            if (employee.PersonnelNumberSpecified && employee.PersonnelNumber != null)
            {
                importSoz.m_Mitarbeiternummer.Assign(employee.PersonnelNumber.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                messages.Add(ErrorMessageCollection.PersonnelNumberNotSpecified());
                return false;
            }

            importSoz.m_Vorname.Assign(employee.FirstName);
            importSoz.m_Nachname.Assign(employee.Surname);

            if (employee.InstantRegistrationIdSpecified && employee.InstantRegistrationId != null)
            {
                importSoz.m_RZID.Assign(employee.InstantRegistrationId.Value);
            }
            else
            {
                // From here on, error messages identify the employee by the personnel number
                // already assigned to importSoz.
                messages.Add(ErrorMessageCollection.InstantRegistrationIdNotSpecified(importSoz.m_Mitarbeiternummer));
                return false;
            }

            if (employee.DateOfCommencementOfEmploymentSpecified && employee.DateOfCommencementOfEmployment != null)
            {
                importSoz.m_Beschaeftigungsbeginn.Assign(employee.DateOfCommencementOfEmployment.Value);
            }
            else
            {
                messages.Add(ErrorMessageCollection.DateOfCommencementOfEmploymentNotSpecified(importSoz.m_Mitarbeiternummer));
                return false;
            }

            // Is the BusinessUnit supplied?
            if (employee.BusinessUnitIdSpecified && employee.BusinessUnitId != null)
            {
                importSoz.m_Betriebsstaettennr.Assign(employee.BusinessUnitId.Value);
            }
            else
            {
                // Get HQ and use it for the imported employee!
                var betriebsstaette = Betriebsstaette.CreateInstance();
                mandant.liefere_Hauptsitz(betriebsstaette);
                importSoz.m_Betriebsstaettennr.Assign(betriebsstaette.Betriebsstaettennummer);
            }

            // Nationality is set here, and the remaining personal fields are set after the
            // registration date check. Both blocks are skipped when personal data is null.
            if (employee.PersonalData != null)
            {
                importSoz.m_Staatsangehoerigkeit.Assign(employee.PersonalData.Nationality);
            }

            if (employee.DateOfInstantRegistrationSpecified && employee.DateOfInstantRegistration != null)
            {
                importSoz.m_AusloesezeitpunktSofortmeldung.Assign(employee.DateOfInstantRegistration.Value);
            }
            else
            {
                messages.Add(ErrorMessageCollection.DateOfInstantRegistrationNotSpecified(importSoz.m_Mitarbeiternummer));
                return false;
            }

            if (employee.PersonalData != null)
            {
                // A missing name affix is passed as empty text rather than null, as is the
                // birth-name affix below.
                importSoz.m_Namenszusatz.Assign(employee.PersonalData.NameAffix ?? string.Empty);
                importSoz.m_Titel.Assign(employee.PersonalData.AcademicTitle);
                if (!importSoz.m_Vorsatzwort.MapFromDeid724(employee.PersonalData.NamePrefix))
                {
                    messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(employee.PersonalData.NamePrefix)));
                    return false;
                }

                importSoz.m_Vsnr.Assign(employee.PersonalData.SocialSecurityNumber);
                if (!importSoz.m_Geschlecht.MapFromDeid13(employee.PersonalData.Sex))
                {
                    messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(employee.PersonalData.Sex)));
                    return false;
                }

                importSoz.m_Geburtsname.Assign(employee.PersonalData.BirthName);
                if (!importSoz.m_VorsatzwortGeb.MapFromDeid724(employee.PersonalData.BirthNamePrefix))
                {
                    messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(employee.PersonalData.BirthNamePrefix)));
                    return false;
                }

                importSoz.m_NamensatzGeb.Assign(employee.PersonalData.BirthNameAffix ?? string.Empty);
                importSoz.m_Geburtsdatum.Assign(employee.PersonalData.DateOfBirth);
                importSoz.m_Geburtsort.Assign(employee.PersonalData.PlaceOfBirth);
                importSoz.m_Geburtsland.Assign(employee.PersonalData.CountryOfBirth);
                importSoz.m_EuropaeischeVsnr.Assign(employee.PersonalData.EuropeanSocialSecurityNumber);
            }

            if (employee.Address != null)
            {
                importSoz.m_Strasse.Assign(employee.Address.Street);
                importSoz.m_Hausnummer.Assign(employee.Address.HouseNumber);
                importSoz.m_Ort.Assign(employee.Address.City);
                importSoz.m_Plz.Assign(employee.Address.PostalCode);
                importSoz.m_LandAnschrift.Assign(employee.Address.Country);
                importSoz.m_Anschriftenzusatz.Assign(employee.Address.AddressAffix);
            }

            // The import list holds only this one employee's record.
            paramIn.m_ParamImportiereSofortmeldungMdt.m_ImportwerteSofortmeldungListe.Add(importSoz);

            var paramOut = VgLugovSofortmeldungImportierenParamOut.CreateInstance();

            using (var app = VgLugovSofortmeldungImportieren.CreateInstance(paramIn, paramOut))
            {
                app.Start();
                MessageHelper.ExtractMessagesFromMessageList(messages);
            }

            // Only the executable-success flag is returned. Messages were already added to the
            // caller's collection.
            return paramOut.m_bIsExecuteableErfolgreich;
        }

        /// <summary>
        /// Compares by year, then by month, and ignores days. Month 12 of one year is before month
        /// 1 of the next, and any day in the reference month itself is not before it.
        /// </summary>
        private static bool IsMonthBeforeReferenceDate(DateTime month, DateTime referenceDate)
        {
            return month.Year < referenceDate.Year || ((month.Year == referenceDate.Year) && (month.Month < referenceDate.Month));
        }

        /// <summary>
        /// A null value counts as containing no quote.
        /// </summary>
        private static bool ContainsQuote(string value)
        {
            return value != null && value.IndexOf('"') >= 0;
        }
    }
}
