/*
 * Copies an incoming employee record onto a payroll employee and saves it, and works out the month
 * used as the validity date for dated history entries. Update first checks that the numeric
 * personnel number and the identifier both agree. It then writes names, the social security number
 * and the payment method, and hands everything else to UpdateAdditionalFields. There each section
 * maps one optional part of the record through the other extension classes and stops at the first
 * failure. Every dated entry uses the month from GetReferenceDate, and Save runs once, after all
 * mapping.
 */
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap.PS;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class MitarbeiterExtension
    {
        /// <summary>
        /// Stores the incoming identifier on the employee and saves; the result is true only when
        /// Save returns 0. Messages are extracted whether or not the save succeeded.
        /// </summary>
        public static bool UpdateAfterCreate(this Mitarbeiter mitarbeiter, Mandant mandant, DomainModel.Employee employee, ICollection<AdditionalMessage> messages)
        {
            mitarbeiter.MA_LOVIGuid.Assign(employee.Guid);

            var result = mitarbeiter.Save() == 0;

            MessageHelper.ExtractMessagesFromMessageList(messages);

            return result;
        }

        public static bool Update(this Mitarbeiter mitarbeiter, Mandant mandant, DomainModel.Employee employee, ICollection<AdditionalMessage> messages)
        {
            bool result = true;

            // Computed before any check so that every history entry written below, including those
            // in UpdateAdditionalFields, gets the same month.
            var aktAbrDatum = employee.GetReferenceDate();

            // Validate personnel number match.
            if (!int.TryParse(mitarbeiter.Mitarbeiternummer, out int intPersNr) || !employee.PersonnelNumberSpecified || intPersNr != employee.PersonnelNumber)
            {
                // Fails when the stored number is not an integer, the incoming number is not
                // specified, or the two differ; for example, a stored "00123" parses to 123 and
                // matches an incoming 123.
                messages.Add(ErrorMessageCollection.EmployeeNumbersDoNotMatch(employee.Guid));
                return false;
            }

            // Validate guid match.
            if (employee.Guid != mitarbeiter.MA_LOVIGuid)
            {
                // Reached only after the numbers matched; the stored identifier, which
                // UpdateAfterCreate assigns, must equal the incoming one.
                messages.Add(ErrorMessageCollection.EmployeeGuidDoesNotMatch(employee.Guid));
                return false;
            }

            Wrap.PS.Mitarbeiter_Allgemein mitarbeiterAllgemein = mitarbeiter.MA_Allgemeine_Daten;

            // First name
            mitarbeiterAllgemein.Name.Vorname.Assign(employee.FirstName);

            // Last name
            mitarbeiterAllgemein.Name.Familienname.Assign(employee.Surname);

            // Social security number
            if (employee.PersonalData?.SocialSecurityNumber != null)
            {
                // A new history entry is linked to the existing social security number history,
                // dated at the reference month and then added; when no number is sent, nothing is
                // added.
                Wrap.DT.Hist_Versicherungsnummer hist = Wrap.DT.Hist_Versicherungsnummer.CreateInstance();
                hist.Base.Base.InitialisiereVerbindungen(mitarbeiterAllgemein.liefere_Hist_Array_Versicherungsnummer());

                hist.Base.Gueltig_ab.Assign((DateTime)aktAbrDatum);
                hist.Versicherungsnummer.Assign(employee.PersonalData.SocialSecurityNumber);

                mitarbeiterAllgemein.hinzufuegen_Hist_Array_Versicherungsnummer(hist);
            }

            // Method of payment
            if (employee.PaymentMethod.HasValue
                && !mitarbeiterAllgemein.Zahlungsart.MapFromDeid1231(
                    (ZahlungsweiseExtension.PaymentMethodsDE1231)employee.PaymentMethod.Value))
            {
                // The incoming integer is cast to PaymentMethodsDE1231; values without a case
                // there, such as 2 or -1, make MapFromDeid1231 return false and end the update
                // before Save.
                messages.Add(ErrorMessageCollection.InvalidValueForField(nameof(DomainModel.Employee.PaymentMethod)));
                return false;
            }

            // Save below runs only when every section succeeded; otherwise the update returns
            // false without saving.
            result &= UpdateAdditionalFields(aktAbrDatum, mitarbeiter, employee, mandant, messages);

            result = result && mitarbeiter.Save() == 0;

            MessageHelper.ExtractMessagesFromMessageList(messages);

            return result;
        }

        /// <summary>
        /// Sections run in a fixed order, skip a null part of the record and return false at the
        /// first failure. Assignments made by earlier sections stay on the in-memory employee.
        /// </summary>
        private static bool UpdateAdditionalFields(Wrap.DT.Abrechnungsdatum aktAbrDatum, Mitarbeiter mitarbeiter, DomainModel.Employee employee, Mandant mandant, ICollection<AdditionalMessage> messages)
        {
            Mitarbeiter_Allgemein mitarbeiterAllgemein = mitarbeiter.MA_Allgemeine_Daten;

            #region Business unit

            if (employee.BusinessUnitIdSpecified && employee.BusinessUnitId != null)
            {
                // Looks the unit up by number in the client's units, dates the link at the
                // reference month and adds it to the employment history; an unknown number and a
                // rejected add both produce a CouldNotSetBusinessUnit message.
                Hist_Betriebsstaette hist = Hist_Betriebsstaette.CreateInstance();

                hist.InitialisiereVerbindungen(mitarbeiter.MA_Beschaeftigung.liefere_Hist_Array_MA_BS());
                if (!hist.Verb_BS.AssignByBusinessUnitId((int)employee.BusinessUnitId, mandant, messages))
                {
                    return false;
                }

                hist.Gueltig_ab.Assign((DateTime)aktAbrDatum);
                if (!mitarbeiter.MA_Beschaeftigung.hinzufuegen_Hist_Array_MA_BS(hist))
                {
                    messages.Add(ErrorMessageCollection.CouldNotSetBusinessUnit((int)employee.BusinessUnitId));
                    return false;
                }
            }

            #endregion Business unit

            #region Address

            if (employee.Address != null && !mitarbeiterAllgemein.Adresse.MapFromAddress(employee.Address, messages))
            {
                return false;
            }

            #endregion Address

            #region PersonalData

            if (employee.PersonalData != null && !mitarbeiterAllgemein.MapFromPersonalData(employee.PersonalData, ref messages))
            {
                return false;
            }

            #endregion PersonalData

            #region Account

            if (employee.Account != null)
            {
                // An invalid BIC or IBAN fails here without adding a message.
                if (!mitarbeiterAllgemein.Girokonto.MapFromAccount(employee.Account))
                {
                    return false;
                }
            }

            #endregion Account

            #region Activity

            if (employee.Activity != null)
            {
                if (!mitarbeiter.MapFromActivity(employee.Activity, mandant, aktAbrDatum, ref messages))
                {
                    return false;
                }
            }

            #endregion Activity

            #region Taxation

            if (employee.Taxation != null)
            {
                if (!mitarbeiter.MA_Statistik.MA_Steuer.MapFromTaxation(employee.Taxation, aktAbrDatum, ref messages))
                {
                    return false;
                }
            }

            #endregion Taxation

            #region Vacation entitlement

            if (employee.VacationEntitlement != null)
            {
                if (!mitarbeiter.MA_Kal.MA_KalVw.MTB_KO.Grundurlaubsansprueche.MapFromVacationEntitlement(employee.VacationEntitlement, aktAbrDatum, ref messages))
                {
                    return false;
                }
            }

            #endregion Vacation entitlement

            #region Gross payments

            if (employee.GrossPayments != null)
            {
                foreach (DomainModel.GrossPayment grossPayment in employee.GrossPayments)
                {
                    // Each gross payment gets its own fixed-pay entry attached to the employee's
                    // collection; the first one that fails to map stops the loop, and the entries
                    // before it remain attached.
                    Festbe_abzug festbezug = Festbe_abzug.CreateInstance();
                    festbezug.Attach(mitarbeiter.MA_Statistik.MA_Festbezuege);

                    if (!festbezug.MapFromGrossPayment(grossPayment, aktAbrDatum, mandant))
                    {
                        return false;
                    }
                }
            }

            #endregion Gross payments

            #region Social insurance

            if (employee.SocialInsurance != null)
            {
                if (!mitarbeiter.MA_Statistik.MA_SV.MapFromSocialInsurance(employee, mandant, aktAbrDatum, ref messages))
                {
                    return false;
                }
            }

            #endregion Social insurance

            #region TaxCard

            if (employee.TaxCard != null)
            {
                if (!mitarbeiter.MA_Statistik.MA_Steuer.MapFromTaxCard(employee.TaxCard, aktAbrDatum))
                {
                    return false;
                }
            }

            #endregion TaxCard

            #region Hourly wages

            // With ?. a null array compares as false, so a null array and an empty one both skip
            // this section.
            if (employee.HourlyWages?.Length > 0)
            {
                // Prepares the factor set from a copy of all wages before each wage is attached
                // and mapped on its own.
                HourlyWageExtension.CreateEmptyStdTagesFaktoren(mitarbeiter.MA_StdTagesFaktoren.Faktormenge, new List<DomainModel.HourlyWage>(employee.HourlyWages));
                foreach (var hourlyWage in employee.HourlyWages)
                {
                    Wrap.PS.Std_Tages_Faktoren stdTagesFaktoren = Wrap.PS.Std_Tages_Faktoren.CreateInstance();
                    stdTagesFaktoren.Attach(mitarbeiter.MA_StdTagesFaktoren.Faktormenge);

                    if (!stdTagesFaktoren.MapFromHourlyWage(hourlyWage, aktAbrDatum))
                    {
                        return false;
                    }
                }
            }

            #endregion Hourly wages

            return true;
        }

        public static Wrap.DT.Abrechnungsdatum GetReferenceDate(this DomainModel.Employee employee)
        {
            // Requires DateOfCommencementOfEmployment to have a value. Only its month and year are
            // used, so a start on the 17th of month 3 fills month 3 of that year.
            Wrap.DT.Abrechnungsdatum aktAbrDatum = Wrap.DT.Abrechnungsdatum.CreateInstance();
            aktAbrDatum.fuelle((ushort)employee.DateOfCommencementOfEmployment.Value.Month, (ushort)employee.DateOfCommencementOfEmployment.Value.Year);

            if (!aktAbrDatum.IsDefined())
            {
                // When the filled month is not defined, the current month and year take its place.
                DateTime today = DateTime.Now;
                aktAbrDatum.fuelle((ushort)today.Month, (ushort)today.Year);
            }

            return aktAbrDatum;
        }

        public static Wrap.DT.Abrechnungsdatum GetDateOfCommencementOfEmploymentAsAbrechnungsdatum(this Wrap.PS.Mitarbeiter mitarbeiter)
        {
            // Falls back from the first entry date, cut to month and year, to the first month to
            // be settled, and returns null when neither is defined, so callers must handle null.
            if (mitarbeiter.MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum.IsDefined())
            {
                Wrap.DT.Abrechnungsdatum aktAbrDatum = Wrap.DT.Abrechnungsdatum.CreateInstance();
                aktAbrDatum.fuelle((ushort)mitarbeiter.MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum.Value().Month, (ushort)mitarbeiter.MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum.Value().Year);
                return aktAbrDatum;
            }
            else
            {
                if (mitarbeiter.MA_Verarbeitungsstand.M_ErsterAbzurechnMonat.IsDefined())
                {
                    return mitarbeiter.MA_Verarbeitungsstand.M_ErsterAbzurechnMonat;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
