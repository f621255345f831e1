/*
 * Groups clients by data directory GUID and builds the DataPathList contract that the read steps
 * take as input. AddClient creates a DataPathInternal the first time a directory GUID appears and
 * hands each client to it. GenerateDataPathList converts every directory in the dictionary's
 * enumeration order and adds the API version and single-client flag given by the caller.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector
{
    internal sealed class DataPathListInternal
    {
        private readonly IDictionary<Guid, DataPathInternal> dataPaths;

        public DataPathListInternal()
        {
            dataPaths = new Dictionary<Guid, DataPathInternal>();
        }


        public DataPathList GenerateDataPathList(int apiVersion, bool isSingleClientRequest)
        {
            return new DataPathList
            {
                DataPaths = dataPaths.Select(dp => dp.Value.GenerateDataPath()).ToArray(),
                IsSingleClientRequest = isSingleClientRequest,
                ApiVersion = apiVersion
            };
        }

        public void AddClient(Guid dataPathGuid, string dataPathDir, Guid clientGuid, int clientNumber, int consultantNumber)
        {
            // case that the data path does not exist on the installation (e.g., no Finanzbuchfuhrung installed)
            if (string.IsNullOrEmpty(dataPathDir))
            {
                return;
            }

            // The directory text of the first client wins for a GUID; a later call with the same
            // GUID but another path reuses the existing entry.
            if (!dataPaths.TryGetValue(dataPathGuid, out var dataPath))
            {
                dataPath = new DataPathInternal(dataPathGuid, dataPathDir);
                dataPaths.Add(dataPathGuid, dataPath);
            }

            dataPath.AddClient(clientGuid, clientNumber, consultantNumber);
        }
    }
}
