/*
 * Translates the employer flag of the tax registration data between the payroll enum and exchange
 * codes: 1 for W, further employment, and 2 for H, main or first employment. Every other enum
 * value reads as null.
 */
using Torderel.Pws.Lug.Wrap;
using DT = Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class ElsterIIKennzeichenArbeitgeberExtension
	{
		public static int? MapToDeid1079(this DT.ElsterII_Kennzeichen_Arbeitgeber elster2KennzeichenArbeitgeber)
		{
			switch (elster2KennzeichenArbeitgeber.GetValue())
			{
				case DT.ElsterII_Kennzeichen_Arbeitgeber.EValues.W__Weiteres_Dienstverhältnis:
					return 1;
				case DT.ElsterII_Kennzeichen_Arbeitgeber.EValues.H__Haupt__beziehungsweise_erstes_Dienstverhältnis:
					return 2;
				default:
					return null;
			}
		}

		/// <summary>
		/// Null returns true and assigns nothing; any code other than 1 or 2 also assigns nothing
		/// and returns false.
		/// </summary>
		public static bool MapFromDeid1079(this DT.ElsterII_Kennzeichen_Arbeitgeber elster2KennzeichenArbeitgeber, int? values)
		{
			if (values.HasValue)
			{
				switch (values)
				{
					case 1:
						elster2KennzeichenArbeitgeber.Assign(DT.ElsterII_Kennzeichen_Arbeitgeber.EValues.W__Weiteres_Dienstverhältnis);
						return true;
					case 2:
						elster2KennzeichenArbeitgeber.Assign(DT.ElsterII_Kennzeichen_Arbeitgeber.EValues.H__Haupt__beziehungsweise_erstes_Dienstverhältnis);
						return true;
				}
			}
			else
			{
				return true;
			}

			return false;
		}

	}

}
