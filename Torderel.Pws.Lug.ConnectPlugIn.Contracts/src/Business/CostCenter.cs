using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of cost center
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "cost-centers")]
    [RestResourceObject("hr", "v2", "cost-centers")]
    [LugFieldInfo(5555, true, false)]
    public sealed class CostCenter : ServiceBusObject
    {
        /// <summary>
        /// Name of the cost center
        /// </summary>
        [DataMember, LugFieldInfo(5558, false, true)]
        public string Name { get; set; }
    }
}
