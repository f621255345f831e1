using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Defines a specific amount of salary of an employee. 
    ///
    /// Salary is a monthly based relation between an employee and salary type number.
    /// Each salary type number can have one salary amount assigned. The yearly sum of black, gross amounts differ from pay in 'TORDEREL Lohn und Gehalt'. 
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "gross-payments")]
    [RestResourceObject("hr", "v2", "gross-payments")]
    [LugFieldInfo(6081, true, false), LugHistPersAgg(6096, 1)]
    public sealed class GrossPayment : ServiceBusObject
    {
        /// <summary>
        /// Salary type number
        /// </summary>
        [DataMember, LugFieldInfo(6084, false, true)]
        public short? SalaryTypeId { get; set; }

        /// <summary>
        /// Gets or sets the amount of money. Related to the selected time unit of the parent HourlyWage or GrossPayment entity
        /// </summary>
        [DataMember, LugFieldInfo(6089, false, true)]
        public double? Amount { get; set; }

        /// <summary>
        /// Get or set the list of months where gross payments apply for an employee of the subsequent personnel period.
        /// A year is represented sequentially from 1 to 12 (January to December).
        /// </summary>
        [DataMember, LugFieldInfo(6090, true, false)]
        public ICollection<int> PaymentMonths { get; set; }

        /// <summary>
        /// Label of the bookings reduction no. Default label provided by 'TORDEREL Lohn und Gehalt' will be used if not provided otherwise.
        /// </summary>
        [DataMember, LugFieldInfo(6091, false, false)]
        public string Reduction { get; set; }

        /// <summary>
        /// Costcenter allocation label
        /// </summary>
        [DataMember, LugFieldInfo(6093, false, false)]
        public string CostCenterAllocationId { get; set; }

        /// <summary>
        /// Costunit allocation label
        /// </summary>
        [DataMember, LugFieldInfo(10344, false, false)]
        public string CostUnitAllocationId { get; set; }

        /// <summary>
        /// Reference date of the payment
        /// </summary>
        [DataMember, LugFieldInfo(6096, false, false)]
        public string ReferenceDate { get; set; }
    }
}
