using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Holds data on the external health insurance.
    ///
    /// Private insurance is a monthly based relationship between an employee and an insurance. Only one private insurance can exist within a personnel period.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "private-insurance")]
    [RestResourceObject("hr", "v2", "private-insurance")]
    [LugFieldInfo(12423, true, false), LugHistPersAgg(12423, 1)]
    public sealed class PrivateInsurance : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets a value indicating whether the employee is privately insured for health insurance without basic healh protection by law.
        /// </summary>
        [DataMember, LugFieldInfo(12424, false, true)]
        public bool IsPrivateHealthInsured { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the employee is privately insured for the statutory nursing care insurance.
        /// </summary>
        [DataMember, LugFieldInfo(12432, false, true)]
        public bool IsPrivateNursingInsured { get; set; }

        /// <summary>
        /// Gets or sets the monthly premium for a private health insurance with basic or full health coverage without legal statutory protection
        /// </summary>
        [DataMember, LugFieldInfo(5954, false, false)]
        public double? MonthlyPremiumForPrivateHealthInsurance { get; set; }

        /// <summary>
        /// Gets or sets the paid contribution for a basic-coverage health insurance
        /// </summary>
        [DataMember, LugFieldInfo(14955, false, false)]
        public double? MonthlyContributionToBasicHealthInsurance { get; set; }

        /// <summary>
        /// Gets or sets the monthly premium for a private nursing insurance
        /// </summary>
        [DataMember, LugFieldInfo(5961, false, false)]
        public double? MonthlyPremiumForPrivateNursingInsurance { get; set; }
    }
}
