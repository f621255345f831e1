/*
 * Fills an exchange BusinessUnit from a payroll business unit, taking the company number from the
 * history entry valid at the client's reference date.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.PS;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using SU = Torderel.Pws.Lug.Wrap.SU;
using PC = Torderel.Pws.Lug.Wrap.PC;
using BC = Torderel.Pws.Lug.Wrap.BC;
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class BusinessUnitExtension
	{
		public static void MapFromBetriebsstaette(this BusinessUnit businessUnit, Mandant mandant, Betriebsstaette betriebsstaette)
		{
			DT.Abrechnungsdatum refDat = mandant.GetReferenceDate();

			// Id is always marked specified; Number and NumberSpecified are set only when a
			// history entry exists for the date, otherwise they keep their prior values.
			businessUnit.Id = (int)betriebsstaette.Betriebsstaettennummer;
			businessUnit.IdSpecified = true;

			Hist_Betriebsnummer hb = Hist_Betriebsnummer.CreateInstance();
			if (betriebsstaette.liefere_Hist_Array_Betriebsnr_BfA(refDat, hb))
			{
				businessUnit.Number = hb.Betriebsnr.ConvToStr().Nullify();
				businessUnit.NumberSpecified = true;
			}
			
			businessUnit.Name = (string)betriebsstaette.Betriebsstaettenname;
		}
	}
}
