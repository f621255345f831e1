using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Stores information around tax information.
    ///
    /// Taxation is a monthly based relation between an employee and a tax authority. Only one taxation can exist within a personell period.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "taxation")]
    [RestResourceObject("hr", "v2", "taxation")]
    [LugFieldInfo(6993, true, false)]
    public sealed class Taxation : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets the tax identification number of the employee
        /// </summary>
        [DataMember, LugFieldInfo(12808, false, false)]
        public string TaxIdentificationNumber { get; set; }

        /// <summary>
        /// Gets or sets how the employee is hired
        /// </summary>
        [DataMember, LugFieldInfo(15712, false, false)]
        public string EmploymentType { get; set; }

        /// <summary>
        /// Gets or sets the annual pay which is to be allotted additionally.
        /// </summary>
        [DataMember, LugFieldInfo(15713, false, false)]
        public double? RequestedAnnualAllowance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the employee requested the 2% flat-rate taxation
        /// </summary>
        [DataMember, LugFieldInfo(9225, false, false)]
        public bool IsTwoPercentFlatRateTaxation { get; set; }
    }
}
