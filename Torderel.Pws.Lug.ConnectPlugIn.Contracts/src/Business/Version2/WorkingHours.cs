/*
 * Holds an employee's weekly working hours and their split across the seven weekdays for the
 * v2-only hr working-hours resource. Each value is a nullable double bound to a payroll field
 * identifier. The type shares class identifier 5001 with FinancialAccounting.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2
{
    using System;
    using System.Runtime.Serialization;
    using Torderel.Connect.Contracts.Rest;
    using Torderel.Framework.ServiceBus;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
    using LugConnect = Torderel.Connect.Contracts;

    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [ApiVersion(2)]
    [RestResourceObject("hr", "v2", "working-hours")]
    [LugFieldInfoAttribute(5001, true, false)]
    public sealed class WorkingHours : LugConnect.ServiceBusObject
    {
        /// <summary>
        /// The contract does not check that the seven daily values add up to WeeklyWorkingHours.
        /// For example, 40 weekly with 8 on Monday to Friday and null at the weekend is accepted,
        /// and so is 40 with 10 each day.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(5271, true, false)]
        public double? WeeklyWorkingHours
        {
            get;
            set;
        }

        /// <summary>
        /// Day identifiers run from 5272 for Monday in calendar order, so Thursday, the fourth day,
        /// is 5272 + 3 = 5275, and Sunday is 5278.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(5272, true, false)]
        public double? AllocationOfWorkingHoursMonday
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(5273, true, false)]
        public double? AllocationOfWorkingHoursTuesday
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(5274, true, false)]
        public double? AllocationOfWorkingHoursWednesday
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(5275, true, false)]
        public double? AllocationOfWorkingHoursThursday
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(5276, true, false)]
        public double? AllocationOfWorkingHoursFriday
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(5277, true, false)]
        public double? AllocationOfWorkingHoursSaturday
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(5278, true, false)]
        public double? AllocationOfWorkingHoursSunday
        {
            get;
            set;
        }
    }
}
