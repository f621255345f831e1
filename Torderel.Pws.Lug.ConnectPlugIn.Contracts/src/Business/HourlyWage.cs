using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Defines the hourly wage amount
    ///
    /// Hourly wage amount is both income and base for salary. As single information, it has no influence on any official document.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "hourly-wages")]
    [RestResourceObject("hr", "v2", "hourly-wages")]
    [LugFieldInfo(6097, true, false), LugHistPersAgg(6101, 1)]
    public sealed class HourlyWage : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets the amount of money. Has the same unit as the base salary from 'TORDEREL Lohn und Gehalt'
        /// </summary>
        [DataMember, LugFieldInfo(6100, false, true)]
        public double? Amount { get; set; }
    }
}
