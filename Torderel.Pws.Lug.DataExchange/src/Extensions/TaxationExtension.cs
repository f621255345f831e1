/*
 * Moves tax data between the employee's tax billing record and the exchange Taxation: the
 * identification number and, from the tax registration history, the requested annual allowance and
 * the employer flag. Reading uses the entry valid at the reference date. Writing checks the
 * number's format before storing it and adds a history entry only when the employer flag ends up
 * defined.
 */
using System.Collections.Generic;

using Torderel.Pws.Lug.Wrap;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using SU = Torderel.Pws.Lug.Wrap.SU;
using PC = Torderel.Pws.Lug.Wrap.PC;
using BC = Torderel.Pws.Lug.Wrap.BC;
using PS = Torderel.Pws.Lug.Wrap.PS;
using OM = Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class TaxationExtension
	{
		public static void MapFromMitarbeiterabrechnung_Steuer(this Taxation taxation, Mitarbeiterabrechnung_Steuer maAbrechnungSteuer, DT.Abrechnungsdatum referenceDate)
		{
			taxation.TaxIdentificationNumber = maAbrechnungSteuer.IdentifikationsNr.Value().Nullify();

			DT.Hist_ElsterII_Anmeldedaten hist_EL2Anmeldedaten = DT.Hist_ElsterII_Anmeldedaten.CreateInstance();

			if (maAbrechnungSteuer.liefere_Hist_Array_ElsterII_Anmeldedaten(referenceDate, hist_EL2Anmeldedaten))
			{
				// The allowance is read as a nullable double and cast to int?, which drops any
				// fraction, so 1200.75 becomes 1200; null stays null.
				taxation.RequestedAnnualAllowance = ((int?)((OM.DTDecimal)hist_EL2Anmeldedaten.Gewuenschter_Freibetrag).GetIfDefined());
				taxation.EmploymentType = hist_EL2Anmeldedaten.Kennz_Arbeitgeber.MapToDeid1079();
			}				
		}

		/// <summary>
		/// Returns false without a message when a non-null identification number fails IsCorrect or
		/// the employer flag code is not 1 or 2. A null number skips the check and is assigned as
		/// is.
		/// </summary>
		public static bool MapFromTaxation(this Mitarbeiterabrechnung_Steuer maAbrechnungSteuer, Taxation taxation, DT.Abrechnungsdatum referenceDate, ref ICollection<AdditionalMessage> messages)
		{
			if(taxation.TaxIdentificationNumber != null && !maAbrechnungSteuer.IdentifikationsNr.IsCorrect(taxation.TaxIdentificationNumber))
			{
				return false;
			}

			maAbrechnungSteuer.IdentifikationsNr.Assign(taxation.TaxIdentificationNumber);
			
			DT.Hist_ElsterII_Anmeldedaten hist_EL2Anmeldedaten = DT.Hist_ElsterII_Anmeldedaten.CreateInstance();
			// The new entry is connected to the existing tax registration history; it is added
			// only at the end.
			hist_EL2Anmeldedaten.Base.Base.InitialisiereVerbindungen(maAbrechnungSteuer.liefere_Hist_Array_ElsterII_Anmeldedaten());
			
			if (!hist_EL2Anmeldedaten.Kennz_Arbeitgeber.MapFromDeid1079(taxation.EmploymentType))
			{
				return false;
			}

			if (taxation.RequestedAnnualAllowance.HasValue)
			{
				hist_EL2Anmeldedaten.Gewuenschter_Freibetrag.Assign(taxation.RequestedAnnualAllowance.Value);
			}

			
			// The entry is dated and added only when the employer flag is defined; otherwise the
			// allowance set above is not stored either.
			if(hist_EL2Anmeldedaten.Kennz_Arbeitgeber.Base.Base.IsDefined())
			{
				hist_EL2Anmeldedaten.Base.Gueltig_ab.Assign(referenceDate);
				maAbrechnungSteuer.hinzufuegen_Hist_Array_ElsterII_Anmeldedaten(hist_EL2Anmeldedaten);
			}

			return true;
		}
	}
}
