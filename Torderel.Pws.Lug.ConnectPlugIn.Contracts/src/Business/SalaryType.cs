using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of a salary type
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "salary-types")]
    [RestResourceObject("hr", "v2", "salary-types")]
    [LugFieldInfo(8200, true, false)]
    public sealed class SalaryType : ServiceBusObject
    {
        /// <summary>
        /// Get or set the name
        /// </summary>
        [DataMember, LugFieldInfo(8201, false, false)]
        public string Name { get; set; }

        /// <summary>
        /// Get or set the core
        /// </summary>
        [DataMember, LugFieldInfo(8203, false, false)]
        public string Core { get; set; }
    }
}
