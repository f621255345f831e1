using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of an employee
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "employees")]
    [RestResourceObject("hr", "v2", "employees")]
    [LugFieldInfo(6993, true, false)]
    public sealed class Employee : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets the surname of the employee
        /// </summary>
        [DataMember, LugFieldInfo(5738, false, false)]
        public string Surname { get; set; }

        /// <summary>
        /// Gets or sets the first name of the employee
        /// </summary>
        [DataMember, LugFieldInfo(5742, false, false)]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the personnel number of the employee
        /// </summary>
        [DataMember, LugFieldInfo(15967, false, false)]
        public string CompanyPersonnelNumber { get; set; }
    }
}
