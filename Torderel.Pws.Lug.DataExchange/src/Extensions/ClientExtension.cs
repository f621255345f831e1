/*
 * Copies client name, consultant and client numbers, the instant-registration duty and the test
 * flag onto an exchange Client. Both boolean fields are always marked specified, so a false flag
 * still counts as set.
 */
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.PS;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using PC = Torderel.Pws.Lug.Wrap.PC;
using PS = Torderel.Pws.Lug.Wrap.PS;
using SU = Torderel.Pws.Lug.Wrap.SU;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class ClientExtension
	{
		public static void MapFromMandant(this Client client, PS.Mandant mandant)
		{
			client.Name = (string)mandant.Interner_Name;
			client.ConsultantNumber = (int)mandant.Beraternr;
			client.Number = (int)mandant.Mandant_ZMSD_Nr;
			client.InstantRegistrationRequired = mandant.MDT_Einstellungen.MDDEUEV.Pflicht_zur_Sofortmeldung.BoolValue();
			client.InstantRegistrationRequiredSpecified = true;
			client.IsTestClient = mandant.Testmandant.BoolValue();
			client.IsTestClientSpecified = true;
		}
	}
}
