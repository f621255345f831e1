using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of a month record
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "month-records")]
    [RestResourceObject("hr", "v2", "month-records")]
    [LugFieldInfo(50000, 50002, 50000, true, false)]
    public sealed class MonthRecord : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets the personell number
        /// </summary>
        [DataMember, LugFieldInfo(13195, 50003, false, true)]
        public string PersonnelNumber { get; set; }

        /// <summary>
        /// Good or set the month the month record is published. Format: CCYY-MM
        /// </summary>
        [DataMember, LugFieldInfo(13203, 14338, false, true)]
        public string MonthOfEmergence { get; set; }

        /// <summary>
        /// Gets or sets the salaray type. A list of all salary types will be provided with future versions of the API
        /// </summary>
        [DataMember, LugFieldInfo(13196, 14330, false, true)]
        public short? SalaryTypeId { get; set; }

        /// <summary>
        /// Gets or sets the costcenter id
        /// </summary>
        [DataMember, LugFieldInfo(13198, 14333, false, false)]
        public string CostCenterId { get; set; }

        /// <summary>
        /// Gets or set the costunit id
        /// </summary>
        [DataMember, LugFieldInfo(13199, 14334, false, false)]
        public string CostUnitId { get; set; }

        /// <summary>
        /// Gets or set the amount
        /// </summary>
        [DataMember, LugFieldInfo(13197, 14331, false, true)]
        public double? Value { get; set; }

        /// <summary>
        /// Divergence factor
        /// </summary>
        [DataMember, LugFieldInfo(13200, 14335, false, false)]
        public double? DifferingFactor { get; set; }

        /// <summary>
        /// Differing pay change
        /// </summary>
        [DataMember, LugFieldInfo(13201, 14336, false, false)]
        public double? DifferingPayChange { get; set; }

        /// <summary>
        /// Unknown field
        /// </summary>
        [DataMember]
        public string ProcessingKey { get; set; }

        /// <summary>
        /// Gets or set the origin system
        /// </summary>
        [DataMember, LugFieldInfo(50001, 50004, true, false)]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or set the accounting month
        /// </summary>
        [DataMember, LugFieldInfo(13202, 14337, true, false)]
        public string AccountingMonth { get; set; }
    }
}
