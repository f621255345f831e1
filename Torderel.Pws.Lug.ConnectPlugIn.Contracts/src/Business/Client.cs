using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of an client of a lohnprogramm
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "clients")]
    [RestResourceObject("hr", "v2", "clients")]
    [LugFieldInfo(5001, true, false)]
    public sealed class Client : ServiceBusObject
    {
        /// <summary>
        /// Get or set Organization name from Client LDCF
        /// </summary>
        [DataMember, LugFieldInfo(5007, false, true)]
        public string Name { get; set; }

        /// <summary>
        /// Client number. Usually same as DMS client number
        /// </summary>
        [DataMember, LugFieldInfo(5001, false, true)]
        public int? Number { get; set; }

        /// <summary>
        /// Get or set the consultant´s client number
        /// </summary>
        [DataMember, LugFieldInfo(5000, false, true)]
        public int? ConsultantNumber { get; set; }
    }
}
