using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of a cost unit
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "cost-units")]
    [RestResourceObject("hr", "v2", "cost-units")]
    [LugFieldInfo(10256, true, false)]
    public sealed class CostUnit : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets the name of the cost unit
        /// </summary>
        [DataMember, LugFieldInfo(10259, false, true)]
        public string Name { get; set; }
    }
}
