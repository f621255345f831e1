using Torderel.Framework.ServiceBus;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Describes a specific TORDEREL DMS data path
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    public sealed class DataPath : BusinessObject
    {
        /// <summary>
        /// Get or set the Path
        /// </summary>
        [DataMember]
        public string Path { get; set; }

        /// <summary>
        /// Get or set the Client data
        /// </summary>
        [DataMember]
        public CentralClient[] Clients { get; set; }
    }
}
