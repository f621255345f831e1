/*
 * Describes an employee's tax card as a data contract for the hr tax-card resource in both v1 and
 * v2. Each nullable property is bound to a payroll field identifier through its attribute. Values
 * pass only through serialization, and the class holds no logic or checks.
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
    [RestResourceObject("hr", "v1", "tax-card")]
    [RestResourceObject("hr", "v2", "tax-card")]
    [LugFieldInfoAttribute(6993, true, false)]
    public sealed class TaxCard : ServiceBusObject
    {
        /// <summary>
        /// Nullable value types let a payload leave a field out, which is distinct from sending
        /// zero; the same holds for every double? below.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(5998, false, false)]
        public short? TaxClass
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(5999, false, false)]
        public double? ChildTaxAllowances
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(14787, false, false)]
        public double? Factor
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(6000, false, false)]
        public string Denomination
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(6001, false, false)]
        public string SpousesDenomination
        {
            get;
            set;
        }

        /// <summary>
        /// Monthly is declared before annual but has the higher identifier (6003 against 6002), so
        /// the mapping comes from each attribute and not from declaration order.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(6003, false, false)]
        public double? MonthlyTaxAllowance
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(6002, false, false)]
        public double? AnnualTaxAllowance
        {
            get;
            set;
        }
    }
}
