using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Connect.Contracts.Rest;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Represents the central metadata of a client
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DsbKnownType]
    [DataContract]
    public sealed class CentralClient : Torderel.Framework.ServiceBus.BusinessObject
    {
        /// <summary>
        /// ClientNumber
        /// </summary>
		[DataMember]
        public int ClientNumber { get; set; }

        /// <summary>
        /// ConsultantNumber
        /// </summary>
		[DataMember]
        public int ConsultantNumber { get; set; }
    }
}
