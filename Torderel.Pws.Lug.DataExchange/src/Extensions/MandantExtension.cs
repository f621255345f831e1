/*
 * Gives a client's reference billing date: the latest valid-from date from Hole_MaxGueltigAb, but
 * never earlier than month 1 of year 1753.
 */
using Torderel.Pws.Lug.Wrap;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using SU = Torderel.Pws.Lug.Wrap.SU;
using PC = Torderel.Pws.Lug.Wrap.PC;
using BC = Torderel.Pws.Lug.Wrap.BC;
using PS = Torderel.Pws.Lug.Wrap.PS;


namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	static class MandantExtension
	{
		private const ushort MONTH = 1;
		private const ushort YEAR = 1753;
		public static DT.Abrechnungsdatum GetReferenceDate(this PS.Mandant mandant)
		{
			DT.Abrechnungsdatum abrDat = DT.Abrechnungsdatum.CreateInstance();
			abrDat.fuelle(MONTH, YEAR);

			var maxDate = mandant.WasseABB.Hole_MaxGueltigAb();

			// When the maximum does not exceed the floor, the newly filled floor date is returned
			// instead.
			return maxDate.Value() > abrDat.Value() ? maxDate : abrDat;
		}
	}
}
