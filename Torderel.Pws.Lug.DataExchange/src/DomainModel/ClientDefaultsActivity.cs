/*
 * Gives a client's default working-time split, serialized as client_defaults_activity, using the
 * same member names as the hour fields in Activity. Each day has its own nullable hours value,
 * next to a weekly total.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "client_defaults_activity")]
    public class ClientDefaultsActivity
    {
        /// <summary>
        /// The seven daily values run Monday to Sunday, and each may be null on its own.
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
        /// Nothing in this type ties the weekly total to the sum of the daily values; each is
        /// carried exactly as given.
        /// </summary>
        [DataMember(Name = "weekly_working_hours")]
        public double? WeeklyWorkingHours { get; set; }
    }
}
