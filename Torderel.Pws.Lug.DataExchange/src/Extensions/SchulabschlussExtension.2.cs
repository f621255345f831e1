/*
 * Translates the highest school qualification between the payroll enum and exchange codes 1 to 5
 * in the listed order. Unlike the training table there is no code for unknown, so an unmatched
 * enum value reads as null.
 */
using Torderel.Pws.Lug.Wrap;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using SU = Torderel.Pws.Lug.Wrap.SU;
using PC = Torderel.Pws.Lug.Wrap.PC;
using BC = Torderel.Pws.Lug.Wrap.BC;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class SchulabschlussExtension
	{
		public static int? MapToDeid837(this DT.Hoechster_Schulabschluss hoechsterSchulabschluss)
		{
			switch (hoechsterSchulabschluss.GetValue())
			{
				case DT.Hoechster_Schulabschluss.EValues.Keinen_Hauptschulabschluss:
					return 1;
				case DT.Hoechster_Schulabschluss.EValues.Hauptschulabschluss:
					return 2;
				case DT.Hoechster_Schulabschluss.EValues.Realschulabschluss_oder_Mittlere_Reife:
					return 3;
				case DT.Hoechster_Schulabschluss.EValues.Fachhochschulreife_Abitur:
					return 4;
				case DT.Hoechster_Schulabschluss.EValues.Sonstiger_Hochschulzugang:
					return 5;
				default:
					return null;
			}
		}
		
		/// <summary>
		/// Null is accepted and assigns nothing; codes outside 1 to 5, such as 0, 6 or 9, return
		/// false.
		/// </summary>
		public static bool MapFromDeid837(this DT.Hoechster_Schulabschluss hoechsterSchulabschluss, int? value)
		{
			if (value.HasValue)
			{
				switch (value)
				{
					case 1:
						hoechsterSchulabschluss.Assign(DT.Hoechster_Schulabschluss.EValues.Keinen_Hauptschulabschluss);
						return true;
					case 2:
						hoechsterSchulabschluss.Assign(DT.Hoechster_Schulabschluss.EValues.Hauptschulabschluss);
						return true;
					case 3:
						hoechsterSchulabschluss.Assign(DT.Hoechster_Schulabschluss.EValues.Realschulabschluss_oder_Mittlere_Reife);
						return true;
					case 4:
						hoechsterSchulabschluss.Assign(DT.Hoechster_Schulabschluss.EValues.Fachhochschulreife_Abitur);
						return true;
					case 5:
						hoechsterSchulabschluss.Assign(DT.Hoechster_Schulabschluss.EValues.Sonstiger_Hochschulzugang);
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
