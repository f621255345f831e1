/*
 * Carries vacation entitlement day counts for the hr vacation-entitlement resource in v1 and v2,
 * mapping each to a payroll field identifier. Besides the field attribute, the type carries
 * LugHistPersAggAttribute with 50302 and 1.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    using System;
    using System.Runtime.Serialization;
    using Torderel.Connect.Contracts;
    using Torderel.Connect.Contracts.Rest;
    using Torderel.Framework.ServiceBus;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [RestResourceObject("hr", "v1", "vacation-entitlement")]
    [RestResourceObject("hr", "v2", "vacation-entitlement")]
    [LugFieldInfoAttribute(17245, true, false)]
    [LugHistPersAggAttribute(50302, 1)]
    public sealed class VacationEntitlement : ServiceBusObject
    {
        /// <summary>
        /// This is the only member here whose attribute has true as its third argument; the two
        /// counts below have false.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(17246, false, true)]
        public double? BasicVacationEntitlement
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(6074, false, false)]
        public double? CurrentYearVacationEntitlement
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(6075, false, false)]
        public double? RemainingDaysOfVacationPreviousYear
        {
            get;
            set;
        }
    }
}
