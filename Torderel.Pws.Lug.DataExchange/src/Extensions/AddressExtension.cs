/*
 * Copies an employee address between the payroll address record and the exchange Address, taking
 * Country from a code field of the linked nationality record. Reading never fails; writing fails
 * only when the country cannot be resolved.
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
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class AddressExtension
	{
		/// <summary>
		/// Country is set only when a nationality is linked and its code is defined; otherwise
		/// Address.Country keeps its prior value.
		/// </summary>
		public static void MapFromMitarbeiteranschrift(this Address address, PS.Mitarbeiteranschrift mitarbeiteranschrift)
		{
			address.AddressAffix = mitarbeiteranschrift.Anschriftenzusatz;
			address.City = mitarbeiteranschrift.MA_Ort;
			DT.Nationalitaet nationalitaet = DT.Nationalitaet.CreateInstance();
		
			if (mitarbeiteranschrift.liefere_VerbNation(nationalitaet) && nationalitaet.Duevo_KZ.IsDefined())
			{
				address.Country = nationalitaet.Duevo_KZ;
			}

			address.HouseNumber = mitarbeiteranschrift.MA_Hausnr;
			address.PostalCode = mitarbeiteranschrift.Duevo_PLZ;
			address.Street = mitarbeiteranschrift.MA_Strasse;
		}

		/// <summary>
		/// The country is resolved first, so a rejected code returns false before any street,
		/// number, postal code, city or affix is changed.
		/// </summary>
		public static bool MapFromAddress(this PS.Mitarbeiteranschrift mitarbeiteranschrift, Address address, ICollection<AdditionalMessage> messages)
		{
			if (!mitarbeiteranschrift.VerbNation.AssignByDuevoKz(address.Country, messages))
			{
				return false;
			}
			mitarbeiteranschrift.MA_Strasse.Assign(address.Street);
			mitarbeiteranschrift.MA_Hausnr.Assign(address.HouseNumber);
			mitarbeiteranschrift.Duevo_PLZ.Assign(address.PostalCode);
			mitarbeiteranschrift.MA_Ort.Assign(address.City);
			mitarbeiteranschrift.Anschriftenzusatz.Assign(address.AddressAffix);
			return true;
		}
	}
}
