/*
 * Translates the highest professional qualification between the payroll enum and exchange codes: 1
 * to 6 in the listed order and 9 for unknown. Both switches hold the same table, so a change must
 * be made in both.
 */
using Torderel.Pws.Lug.Wrap;
using DT = Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class BerufsabschlussExtension
	{
		/// <summary>
		/// Any enum value outside the table reads as null.
		/// </summary>
		public static int? MapToDeid834(this DT.Hoechster_Ausbildungsabschluss hoechsterAusbildungsabschluss)
		{
			switch (hoechsterAusbildungsabschluss.GetValue())
			{
				case DT.Hoechster_Ausbildungsabschluss.EValues.Ohne_Berufsausbildung:
					return 1;
				case DT.Hoechster_Ausbildungsabschluss.EValues.Anerkannte_Berufsausbildung:
					return 2;
				case DT.Hoechster_Ausbildungsabschluss.EValues.Meister__Techniker_oder_gleichwertige_Fachschulabschl_sse:
					return 3;
				case DT.Hoechster_Ausbildungsabschluss.EValues.Bachelor:
					return 4;
				case DT.Hoechster_Ausbildungsabschluss.EValues.Diplom__Magister__Master__Staatsexamen:
					return 5;
				case DT.Hoechster_Ausbildungsabschluss.EValues.Promotion:
					return 6;
				case DT.Hoechster_Ausbildungsabschluss.EValues.Unbekannt:
					return 9;
				default:
					return null;
			}
		}
		
		/// <summary>
		/// Null means nothing to set and returns true without assigning. A code outside the table,
		/// such as 7 or 8, assigns nothing and falls through to false, which MapFromActivity
		/// reports as an invalid HighestLevelOfProfessionalTraining.
		/// </summary>
		public static bool MapFromDeid834(this DT.Hoechster_Ausbildungsabschluss hoechsterAusbildungsabschluss, int? value)
		{
			if (value.HasValue)
			{
				switch (value)
				{
					case 1:
						hoechsterAusbildungsabschluss.Assign(DT.Hoechster_Ausbildungsabschluss.EValues.Ohne_Berufsausbildung);
						return true;
					case 2:
						hoechsterAusbildungsabschluss.Assign(DT.Hoechster_Ausbildungsabschluss.EValues.Anerkannte_Berufsausbildung);
						return true;
					case 3:
						hoechsterAusbildungsabschluss.Assign(DT.Hoechster_Ausbildungsabschluss.EValues.Meister__Techniker_oder_gleichwertige_Fachschulabschl_sse);
						return true;
					case 4:
						hoechsterAusbildungsabschluss.Assign(DT.Hoechster_Ausbildungsabschluss.EValues.Bachelor);
						return true;
					case 5:
						hoechsterAusbildungsabschluss.Assign(DT.Hoechster_Ausbildungsabschluss.EValues.Diplom__Magister__Master__Staatsexamen);
						return true;
					case 6:
						hoechsterAusbildungsabschluss.Assign(DT.Hoechster_Ausbildungsabschluss.EValues.Promotion);
						return true;
					case 9:
						hoechsterAusbildungsabschluss.Assign(DT.Hoechster_Ausbildungsabschluss.EValues.Unbekannt);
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
