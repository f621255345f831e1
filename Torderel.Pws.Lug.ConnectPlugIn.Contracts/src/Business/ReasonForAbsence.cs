using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of a reason for absence
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "reasons-for-absence")]
    [RestResourceObject("hr", "v2", "reasons-for-absence")]
    [LugFieldInfo(5521, true, false)]
    public sealed class ReasonForAbsence : ServiceBusObject
    {
        /// <summary>
        /// Get or set the name of this reason for absence
        /// </summary>
        [DataMember, LugFieldInfo(5524, false, false)]
        public string Name { get; set; }
    }
}
