/*
 * Holds the tax card figures sent as tax_card; every member may be null, and the data contract
 * serializer then writes it as null.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "tax_card")]
    public class TaxCard
    {
        /// <summary>
        /// Being a double, this carries fractional counts such as 0.5, while the annual and monthly
        /// allowances below are int? and hold whole numbers only.
        /// </summary>
        [DataMember(Name = "child_tax_allowances")]
        public double? ChildTaxAllowances { get; set; }
        [DataMember(Name = "annual_tax_allowance")]
        public int? AnnualTaxAllowance { get; set; }
        [DataMember(Name = "monthly_tax_allowance")]
        public int? MonthlyTaxAllowance { get; set; }
        [DataMember(Name = "denomination")]
        public string Denomination { get; set; }
        [DataMember(Name = "spouses_denomination")]
        public string SpousesDenomination { get; set; }
        [DataMember(Name = "tax_class")]
        public string TaxClass { get; set; }
        /// <summary>
        /// The factor is also a double, so a value like 0.953 passes through unrounded.
        /// </summary>
        [DataMember(Name = "factor")]
        public double? Factor { get; set; }
    }
}
