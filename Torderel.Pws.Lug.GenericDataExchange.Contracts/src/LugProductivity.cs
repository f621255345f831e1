/*
 * Plain holder pairing a data path with a client GUID, consultant number and client number.
 */
using System;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	public class LugProductivity
	{
		public string DataPath { get; set; }

		public Guid CentralClientGuid { get; set; }

		public int ConsultantNumber { get; set; }

		public int ClientNumber { get; set; }
	}
}
