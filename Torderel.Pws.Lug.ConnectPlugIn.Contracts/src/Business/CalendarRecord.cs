using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Connect.Contracts.Rest;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Contains the information about an employee's absence on a particular day.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
	[LugFieldInfo(50200, 50202, 50200, true)]
    [RestResourceObject("hr", "v1", "calendar-records")]
    [RestResourceObject("hr", "v2", "calendar-records")]
    [DsbKnownType]
    [DataContract]
    public sealed class CalendarRecord : Torderel.Connect.Contracts.ServiceBusObject
    {
        /// <summary>
        /// Personnel number of employee.
        /// </summary>
		[LugFieldInfo(13209, 50204, false, true)]
		[DataMember]
        public string PersonnelNumber { get; set; }

        /// <summary>
        /// The date the internal absence occurred.
        /// </summary>
		[LugFieldInfo(13220, 14342, false, true)]
		[DataMember]
        public Torderel.Connect.Contracts.Date DateOfEmergence { get; set; }

        /// <summary>
        /// Absence reason ID
        /// </summary>
		[LugFieldInfo(13211, 14344, false, true)]
		[DataMember]
        public string ReasonForAbsenceId { get; set; }

        /// <summary>
        /// Only needed if internal pay code differs from standard
        /// </summary>
		[LugFieldInfo(13213, 14346)]
		[DataMember]
        public short? SalaryTypeId { get; set; }

        /// <summary>
        /// Only needed if employee's default cost center ID is not to be used
        /// </summary>
		[LugFieldInfo(13216, 14349)]
		[DataMember]
        public string CostCenterId { get; set; }

        /// <summary>
        /// Only needed if employee's default cost unit ID is not to be used.
        /// </summary>
		[LugFieldInfo(13217, 14350)]
		[DataMember]
        public string CostUnitId { get; set; }

        /// <summary>
        /// Exact hours the employee was absent, e.g. 0.5, 1.0, 2.25.
        /// </summary>
		[LugFieldInfo(13214, 14347, false, true)]
		[DataMember]
        public double? Hours { get; set; }

        /// <summary>
        /// In cases where it is allowed to enter a fractional amount of days, enter two decimal places.
        /// </summary>
		[LugFieldInfo(13215, 14348, false, true)]
		[DataMember]
        public double? Days { get; set; }

        /// <summary>
        /// Only needed if a different wage will be paid for the internal absence (not used for this time pay code). Enter 1.0 for a bonus to the wage.
        /// </summary>
		[LugFieldInfo(13218, 14351)]
		[DataMember]
        public double? DifferingFactor { get; set; }

        /// <summary>
        /// The additional amount.
        /// </summary>
		[LugFieldInfo(13219, 14352)]
		[DataMember]
        public double? DifferingPayChange { get; set; }

        /// <summary>
        /// The accounting month, in the format YYYYMM, where the record will appear.
        /// </summary>
		[LugFieldInfo(50201, 50205, true, false)]
		[DataMember]
        public string AccountingMonth { get; set; }

    }
}
