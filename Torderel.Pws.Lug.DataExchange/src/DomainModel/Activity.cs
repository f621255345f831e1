/*
 * Describes an employee's activity: education levels, working time, occupational title, employee
 * type, cost center and contract structure. Every member may be null.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "activity")]
    public class Activity
    {
        /// <summary>
        /// Both education fields are opaque integer codes that are passed through without being
        /// checked.
        /// </summary>
        [DataMember(Name = "highest_level_of_education")]
        public int? HighestLevelOfEducation { get; set; }
        [DataMember(Name = "highest_level_of_professional_training")]
        public int? HighestLevelOfProfessionalTraining { get; set; }
        /// <summary>
        /// The daily hours from here to Sunday share their wire names with ClientDefaultsActivity,
        /// so the defaults and the employee values serialize alike.
        /// </summary>
        [DataMember(Name = "allocation_of_working_hours_monday")]
        public double? AllocationOfWorkingHoursMonday { get; set; }
        [DataMember(Name = "allocation_of_working_hours_tuesday")]
        public double? AllocationOfWorkingHoursTuesday { get; set; }
        [DataMember(Name = "allocation_of_working_hours_wednesday")]
        public double? AllocationOfWorkingHoursWednesday { get; set; }
        [DataMember(Name = "allocation_of_working_hours_thursday")]
        public double? AllocationOfWorkingHoursThursday { get; set; }
        [DataMember(Name = "allocation_of_working_hours_friday")]
        public double? AllocationOfWorkingHoursFriday { get; set; }
        [DataMember(Name = "allocation_of_working_hours_saturday")]
        public double? AllocationOfWorkingHoursSaturday { get; set; }
        [DataMember(Name = "allocation_of_working_hours_sunday")]
        public double? AllocationOfWorkingHoursSunday { get; set; }
        /// <summary>
        /// The weekly hours are kept separately from the daily values, and no check here makes them
        /// match.
        /// </summary>
        [DataMember(Name = "weekly_working_hours")]
        public double? WeeklyWorkingHours { get; set; }
        [DataMember(Name = "occupational_title")]
        public string OccupationalTitle { get; set; }
        [DataMember(Name = "employee_type")]
        public int? EmployeeType { get; set; }
        /// <summary>
        /// This refers to CostCenter.Id by its string value; nothing here checks that the id
        /// exists.
        /// </summary>
        [DataMember(Name = "individual_cost_center_id")]
        public string IndividualCostCenterId { get; set; }
        [DataMember(Name = "contractual_structure")]
        public int? ContractualStructure { get; set; }
    }
}
