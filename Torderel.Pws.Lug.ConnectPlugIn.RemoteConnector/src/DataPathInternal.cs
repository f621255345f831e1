/*
 * Collects the clients found in one data directory and turns them into a DataPath contract.
 * Clients are kept in a dictionary keyed by client GUID, so each GUID appears once in the
 * resulting Clients array. GenerateDataPath can be called at any time and copies the current
 * clients into a new array, with the directory GUID written as its string Id.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector
{
    internal sealed class DataPathInternal
    {
        private Guid dataPathGuid;
        private readonly string dataPathDir;
        private readonly IDictionary<Guid, CentralClient> clients;

        public DataPathInternal(Guid dataPathGuid, string dataPathDir)
        {
            this.dataPathGuid = dataPathGuid;
            this.dataPathDir = dataPathDir;
            clients = new Dictionary<Guid, CentralClient>();
        }

        public DataPath GenerateDataPath()
        {
            return new DataPath
            {
                Id = dataPathGuid.ToString(),
                Path = dataPathDir,
                Clients = clients.Values.ToArray()
            };
        }

        /// <summary>
        /// A repeated client GUID is dropped and the first entry's numbers win; for example, adding
        /// G with 10/500 and then G with 11/500 keeps client number 10.
        /// </summary>
        public void AddClient(Guid clientGuid, int clientNumber, int consultantNumber)
        {
            // This is not expected, but should cover the case of a corrupt productivity (with duplicate client guids.)
            if (!clients.ContainsKey(clientGuid))
            {
                clients.Add(clientGuid, new CentralClient()
                {
                    Id = clientGuid.ToString(),
                    ClientNumber = clientNumber,
                    ConsultantNumber = consultantNumber
                });
            }
        }
    }
}
