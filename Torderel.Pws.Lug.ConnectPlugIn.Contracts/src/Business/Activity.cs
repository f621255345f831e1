using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Connect.Contracts.Rest;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Represents the activity of an employee
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
	[LugFieldInfo(6993, true)]
    [RestResourceObject("hr", "v1", "activity")]
    [RestResourceObject("hr", "v2", "activity")]
    [DsbKnownType]
    [DataContract]
    [LugSubPersAgg("", 12733, 12733, 1)]
    [LugSubPersAgg("", 12748, 12748, 1)]
    public sealed class Activity : Torderel.Connect.Contracts.ServiceBusObject
    {
        /// <summary>
        /// Employment type
        /// </summary>
		[LugFieldInfo(5795)]
		[DataMember]
        public string EmployeeType { get; set; }

        /// <summary>
        /// Type of activity
        /// </summary>
		[LugFieldInfo(5799)]
		[DataMember]
        public string ActivityType { get; set; }

        /// <summary>
        /// Job title
        /// </summary>
		[LugFieldInfo(15329)]
		[DataMember]
        public string JobTitle { get; set; }

        /// <summary>
        /// Occupation group key in VetAV format
        /// </summary>
		[LugFieldInfo(5800)]
		[DataMember]
        public string OccupationalTitle { get; set; }

        /// <summary>
        /// Activity carried out
        /// </summary>
		[LugFieldInfo(15358)]
		[DataMember]
        public string JobCarriedOut { get; set; }

        /// <summary>
        /// Highest level of education
        /// </summary>
		[LugFieldInfo(15331)]
		[DataMember]
        public string HighestLevelOfEducation { get; set; }

        /// <summary>
        /// Highest level of professional training
        /// </summary>
		[LugFieldInfo(15332)]
		[DataMember]
        public string HighestLevelOfProfessionalTraining { get; set; }

        /// <summary>
        /// Personnel leasing
        /// </summary>
		[LugFieldInfo(15334)]
		[DataMember]
        public string PersonnelLeasing { get; set; }

        /// <summary>
        /// Contractual structure
        /// </summary>
		[LugFieldInfo(15333)]
		[DataMember]
        public string ContractualStructure { get; set; }

        /// <summary>
        /// FormOfRemuneration
        /// </summary>
		[LugFieldInfo(8501)]
		[DataMember]
        public string FormOfRemuneration { get; set; }

        /// <summary>
        /// Number of the business unit where the employee works
        /// </summary>
		[LugFieldInfo(5810)]
		[DataMember]
        public int? NumberOfBusinessUnit { get; set; }

        /// <summary>
        /// Free-definable information carried along from the contract or routine
        /// </summary>
		[LugFieldInfo(5816)]
		[DataMember]
        public string Department { get; set; }

        /// <summary>
        /// Used to create a different listing than the one already including controlling and workers compensation numbers, delivered by the master database.
        /// </summary>
		[LugFieldInfo(5820)]
		[DataMember]
        public short? EmployeeGroupAccounting { get; set; }

        /// <summary>
        /// If the employee was bookable to controlling in the current accounting year assigned, this belongs to the cost center.
        /// </summary>
		[LugFieldInfo(5840)]
		[DataMember]
        public string IndividualCostCenterId { get; set; }

        /// <summary>
        /// Because the use of accounting systems with controlling modules can be specified for each one separately, it is possible to post the work of the employee to more than two computing orders. If the entry remains empty, the costs will not be booked anywhere.
        /// </summary>
		[LugFieldInfo(10297)]
		[DataMember]
        public string IndividualCostUnitId { get; set; }

        /// <summary>
        /// Total arranged hours per week including break time.
        /// </summary>
		[LugFieldInfo(6046)]
		[DataMember]
        public double? WeeklyWorkingHours { get; set; }

        /// <summary>
        /// Arranged hours on Monday.
        /// </summary>
		[LugFieldInfo(6047)]
		[DataMember]
        public double? AllocationOfWorkingHoursMonday { get; set; }

        /// <summary>
        /// Arranged hours on Tuesday.
        /// </summary>
		[LugFieldInfo(6048)]
		[DataMember]
        public double? AllocationOfWorkingHoursTuesday { get; set; }

        /// <summary>
        /// Arranged hours on Wednesday.
        /// </summary>
		[LugFieldInfo(6049)]
		[DataMember]
        public double? AllocationOfWorkingHoursWednesday { get; set; }

        /// <summary>
        /// Arranged hours on Thursday.
        /// </summary>
		[LugFieldInfo(6050)]
		[DataMember]
        public double? AllocationOfWorkingHoursThursday { get; set; }

        /// <summary>
        /// Arranged hours on Friday.
        /// </summary>
		[LugFieldInfo(6051)]
		[DataMember]
        public double? AllocationOfWorkingHoursFriday { get; set; }

        /// <summary>
        /// Arranged hours on Saturday.
        /// </summary>
		[LugFieldInfo(6052)]
		[DataMember]
        public double? AllocationOfWorkingHoursSaturday { get; set; }

        /// <summary>
        /// Arranged hours on Sunday.
        /// </summary>
		[LugFieldInfo(6053)]
		[DataMember]
        public double? AllocationOfWorkingHoursSunday { get; set; }

        /// <summary>
        /// Average working hours according to § 12 TzBfg (German part-time agreement).
        /// </summary>
		[LugFieldInfo(14614)]
		[DataMember]
        public double? AverageWorkingHours { get; set; }

    }
}
