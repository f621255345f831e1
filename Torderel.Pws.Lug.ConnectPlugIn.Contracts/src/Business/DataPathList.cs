using Torderel.Framework.ServiceBus;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// List of relevant DMS data paths for a single client or the whole landscape
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    public sealed class DataPathList : BusinessObject
    {
        /// <summary>
        /// Get or set the list of TORDEREL data paths
        /// </summary>
        [DataMember]
        public DataPath[] DataPaths { get; set; }

        /// <summary>
        /// Get or set a flag indicating for which client this data path is valid.
        /// If set to false, the data path is valid for the whole landscape (e.g. accountant's software)
        /// </summary>
        [DataMember]
        public bool IsSingleClientRequest { get; set; }

        /// <summary>
        /// Get or set the API version
        /// </summary>
        [DataMember]
        public int ApiVersion { get; set; }
    }
}
