/*
 * Carries a different consultant number and client number for the v2-only hr financial-accounting
 * resource. Both are nullable ints, so an omitted value stays null instead of becoming zero. The
 * type shares class identifier 5001 with WorkingHours, and each member's attribute, like the
 * type's, has true as its second argument.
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
    [RestResourceObject("hr", "v2", "financial-accounting")]
    [ApiVersion(2)]
    [LugFieldInfoAttribute(5001, true, false)]
    public sealed class FinancialAccounting : LugConnect.ServiceBusObject
    {
        [DataMember]
        [LugFieldInfoAttribute(5353, true, false)]
        public int? DifferentConsultantNumber
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(5354, true, false)]
        public int? DifferentClientNumber
        {
            get;
            set;
        }
    }
}
