/*
 * Keeps a thread-shared map from a client GUID to its preferred data path, with every key
 * upper-cased invariantly so that GUID lookups ignore case. Add and Get edit and read the map.
 * ReadFromXmlFile and WriteToXmlFile load and save it as a "preferredDataPaths" XML list of
 * clientId/dataPath attribute pairs. RemoveUnpreferredDataPaths uses the map to narrow a
 * single-client data-path list to one path. Every access to the map takes a lock on the instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using GeneralConstants = Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    internal class PreferredDataPaths
    {
        public void Add(string clientGuid, string dataPath)
        {
            lock (this)
            {
                // The indexer adds or overwrites, so a later Add for the same client, in any
                // letter case, replaces the earlier path.
                preferredDataPathsPerClient[clientGuid.ToUpper(CultureInfo.InvariantCulture)] = dataPath;
            }
        }

        public string Get(string clientGuid)
        {
            string preferredDataPath;
            lock (this)
            {
                if (preferredDataPathsPerClient.TryGetValue(clientGuid.ToUpper(CultureInfo.InvariantCulture), out preferredDataPath))
                {
                    return preferredDataPath;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the input unchanged unless it is a single-client request with two or more paths.
        /// Otherwise it returns a new list holding only the stored preferred path. Example: paths
        /// "A" and "B" both carry client X, and X maps to "b", so the result holds just path "B".
        /// </summary>
        public DataPathList RemoveUnpreferredDataPaths(DataPathList dataPathList)
        {
            if (!dataPathList.IsSingleClientRequest || dataPathList.DataPaths.Length <= 1) return dataPathList;
            var requestClients = dataPathList.DataPaths.SelectMany(dp => dp.Clients).Distinct().ToArray();
            if (!requestClients.Any()) return dataPathList;
            // A single-client request that turns out to have several distinct clients is treated
            // as malformed and not narrowed.
            if (requestClients.Length > 1)
            {
                throw new TechnicalException(GeneralConstants.Messages.MalformedDataPathList);
            }

            var clientGuidStr = requestClients[0].Id.ToUpper(CultureInfo.InvariantCulture);
            string preferredDataPathStr = null;
            lock (this)
            {
                // With several candidate paths and no stored preference, no path can be chosen, so
                // the client is reported as ambiguous.
                if (!preferredDataPathsPerClient.TryGetValue(clientGuidStr, out preferredDataPathStr))
                {
                    throw new TechnicalException(GeneralConstants.Messages.AmbiguousClient(clientGuidStr));
                }
            }
            // Paths are matched ignoring case, so a stored "b" selects a path "B". A stored path
            // that no longer appears in the list is also reported as ambiguous.
            var preferredDataPath = dataPathList.DataPaths.FirstOrDefault(dp => string.Compare(dp.Path, preferredDataPathStr, StringComparison.OrdinalIgnoreCase) == 0);
            if (preferredDataPath == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.AmbiguousClient(clientGuidStr));
            }

            // A new list is built, so the caller's DataPathList is not changed. It carries over
            // Parent, Id and ApiVersion with only the chosen path.
            var alteredDataPathList = new DataPathList();
            alteredDataPathList.Parent = dataPathList.Parent;
            alteredDataPathList.Id = dataPathList.Id;
            alteredDataPathList.DataPaths = new[] { preferredDataPath };
            alteredDataPathList.IsSingleClientRequest = true;
            alteredDataPathList.ApiVersion = dataPathList.ApiVersion;
            
            return alteredDataPathList;
        }
        
        public void ReadFromXmlFile(string fileName)
        {
            lock (this)
            {
                // The map is cleared before the file check. A missing file therefore leaves it
                // empty, as does a deserialization failure.
                preferredDataPathsPerClient.Clear();

                if (!File.Exists(fileName))
                {
                    return;
                }

                var serializer = new XmlSerializer(typeof(PreferredDataPathsSerializationItem[]), new XmlRootAttribute { ElementName = "preferredDataPaths" });

                using (var fileStream = File.OpenRead(fileName))
                {
                    // ToDictionary throws on duplicate keys, so two entries whose client ids
                    // differ only in letter case make the whole read fail.
                    preferredDataPathsPerClient = ((PreferredDataPathsSerializationItem[]) serializer.Deserialize(fileStream)).ToDictionary(si => si.ClientId.ToUpper(CultureInfo.InvariantCulture), si => si.DataPath);
                }
            }
        }

        public void WriteToXmlFile(string fileName)
        {
            lock (this)
            {
                // File.Create overwrites any existing file. Keys are written in their stored
                // upper-case form.
                using (var fileStream = File.Create(fileName))
                {
                    var serializer = new XmlSerializer(typeof(PreferredDataPathsSerializationItem[]), new XmlRootAttribute { ElementName = "preferredDataPaths" });
                    serializer.Serialize(fileStream, preferredDataPathsPerClient.Select(kv => new PreferredDataPathsSerializationItem{ ClientId = kv.Key, DataPath = kv.Value }).ToArray());
                }
            }
        }

        public bool IsEmpty()
        {
            lock (this)
            {
                return preferredDataPathsPerClient.Count == 0;
            }
        }

        public bool AreEqual(PreferredDataPaths preferredDataPaths)
        {
            if (preferredDataPaths == null) return false;

            lock (this)
            {
                // Except compares whole key/value pairs. Equal counts with no pair missing from
                // the other map means both hold exactly the same client-to-path entries. Only this
                // instance is locked; the other map is read without its lock.
                return preferredDataPathsPerClient.Count == preferredDataPaths.preferredDataPathsPerClient.Count &&
                       !preferredDataPathsPerClient.Except(preferredDataPaths.preferredDataPathsPerClient).Any();
            }
        }

        private IDictionary<string, string> preferredDataPathsPerClient = new Dictionary<string, string>();
    }

    [XmlType("preferredDataPathForClient")]
    public sealed class PreferredDataPathsSerializationItem
    {
        [XmlAttribute("clientId")]
        public string ClientId { get; set; }

        [XmlAttribute("dataPath")]
        public string DataPath { get; set; }
    }
}
