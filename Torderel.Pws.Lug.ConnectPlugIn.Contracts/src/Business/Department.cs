using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of an department
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "departments")]
    [RestResourceObject("hr", "v2", "departments")]
    [LugFieldInfo(5574, true, false)]
    public sealed class Department : ServiceBusObject
    {
        /// <summary>
        /// Get or set name of the department
        /// </summary>
        [DataMember, LugFieldInfo(5577, false, true)]
        public string Name { get; set; }

        /// <summary>
        /// Get or set contact information of the department
        /// </summary>
        [DataMember, LugFieldInfo(5578, false, true)]
        public string ContactPerson { get; set; }
    }
}
