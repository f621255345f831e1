/*
 * Builds the exchange Employee from an employee, its MaAuswahlView row and the client.
 * HistorienHelper supplies the reference date that picks the business unit history entry.
 * Personnel number, entry and exit dates and business unit carry Specified flags that become true
 * only when the source has a value. Returns false only on the payment method check, after adding a
 * message.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.Wrap;
using PS = Torderel.Pws.Lug.Wrap.PS;
using DT = Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class EmployeeExtension
	{
		public static bool MapFromMitarbeiter(this Employee employee, PS.Mandant mandant, PS.MaAuswahlView abrechenbarerMitarbeiter, PS.Mitarbeiter mitarbeiter, ICollection<AdditionalMessage> additionalMessages)
		{
			DT.Abrechnungsdatum refDat = HistorienHelper.GetReferenceDate(mandant, mitarbeiter);
			
			int personnelNumber;
			// Text that is not a whole Int32, such as "A12" or a number beyond its range, leaves
			// the personnel number null and unspecified.
			if (Int32.TryParse(mitarbeiter.Mitarbeiternummer, out personnelNumber))
			{
				employee.PersonnelNumber = personnelNumber;
				employee.PersonnelNumberSpecified = true;
			}
			else
			{
				employee.PersonnelNumber = null;
				employee.PersonnelNumberSpecified = false;
			}

			employee.Guid = mitarbeiter.MA_LOVIGuid;

			// An empty GUID string is stored as null.
			if (string.IsNullOrEmpty(employee.Guid))
			{
				employee.Guid = null;
			}
			employee.FirstName = mitarbeiter.MA_Allgemeine_Daten.Name.Vorname;
			employee.Surname = mitarbeiter.MA_Allgemeine_Daten.Name.Familienname;
			employee.DateOfCommencementOfEmploymentSpecified = abrechenbarerMitarbeiter.Eintritt.IsDefined();
			if (employee.DateOfCommencementOfEmploymentSpecified)
			{
				employee.DateOfCommencementOfEmployment = (DateTime)abrechenbarerMitarbeiter.Eintritt;
			}

			employee.DateOfTerminationOfEmploymentSpecified = abrechenbarerMitarbeiter.Austritt.IsDefined();
			if (employee.DateOfTerminationOfEmploymentSpecified)
			{
				employee.DateOfTerminationOfEmployment = (DateTime)abrechenbarerMitarbeiter.Austritt;
			}

			// Cleared first so it stays false when there is no history entry for the date or no
			// linked business unit.
			employee.BusinessUnitIdSpecified = false;

			PS.Hist_Betriebsstaette histBs = PS.Hist_Betriebsstaette.CreateInstance();
			if (mitarbeiter.MA_Beschaeftigung.liefere_Hist_Array_MA_BS(refDat, histBs))
			{
				PS.Betriebsstaette bs = PS.Betriebsstaette.CreateInstance();
				if (histBs.liefere_Verb_BS(bs))
				{
					employee.BusinessUnitId = (int)bs.Betriebsstaettennummer;
					employee.BusinessUnitIdSpecified = true;
				}
			}
			
			// The instant registration date is always left empty and unspecified.
			employee.DateOfInstantRegistration = null;
			employee.DateOfInstantRegistrationSpecified = false;

			// MapToDeid1231 yields 1 to 4 for monthly through hourly and null for anything else.
			int? paymentMethod = mitarbeiter.MA_Allgemeine_Daten.Zahlungsart.MapToDeid1231();

			if (paymentMethod.Equals(-1))
			{
				additionalMessages.Add(ErrorMessageCollection.MappingFromLugToLoviFailed("Zahlungsart"));
				return false;
			}
			
			employee.PaymentMethod = mitarbeiter.MA_Allgemeine_Daten.Zahlungsart.MapToDeid1231();
			return true;
		}
	}
}
