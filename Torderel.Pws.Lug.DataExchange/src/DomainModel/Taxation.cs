/*
 * Carries an employee's tax data: an identification number and two nullable integer codes.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "taxation")]
    public class Taxation
    {
        /// <summary>
        /// A string keeps any leading zeros, which would be lost if the number were stored as an
        /// int.
        /// </summary>
        [DataMember(Name = "tax_identification_number")]
        public string TaxIdentificationNumber { get; set; }
        [DataMember(Name = "requested_annual_allowance")]
        public int? RequestedAnnualAllowance { get; set; }
        [DataMember(Name = "employment_type")]
        public int? EmploymentType { get; set; }
    }
}
