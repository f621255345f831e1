using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of an employee group
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "employee-groups")]
    [RestResourceObject("hr", "v2", "employee-groups")]
    [LugFieldInfo(9807, true, false)]
    public sealed class EmployeeGroup : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets the name of the employee group
        /// </summary>
        [DataMember, LugFieldInfo(9807, false, true)]
        public string Name { get; set; }

        /// <summary>
        /// Get or set the id of the clearing account
        /// </summary>
        [DataMember, LugFieldInfo(5363, false, false)]
        public int? ClearingAccountId { get; set; }
    }
}
