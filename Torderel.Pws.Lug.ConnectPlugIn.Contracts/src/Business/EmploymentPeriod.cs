using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of an employment period
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "employment-periods")]
    [RestResourceObject("hr", "v2", "employment-periods")]
    [LugFieldInfo(50301, true, false)]
    public sealed class EmploymentPeriod : ServiceBusObject
    {
        /// <summary>
        /// Get or set the date of commencement of employment
        /// </summary>
        [DataMember, LugFieldInfo(5786, false, true)]
        public Date? DateOfCommencementOfEmployment { get; set; }

        /// <summary>
        /// Get or set the date of termination of employment
        /// </summary>
        [DataMember, LugFieldInfo(5787, false, false)]
        public Date? DateOfTerminationOfEmployment { get; set; }
    }
}
