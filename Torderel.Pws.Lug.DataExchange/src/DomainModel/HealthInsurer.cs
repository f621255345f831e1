/*
 * Describes one health insurer offered to a client, keyed by a string company number plus a
 * nullable branch office.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "health_insurer")]
    public class HealthInsurer
    {
        [DataMember(Name = "company_number_of_health_insurer")]
        public string CompanyNumberOfHealthInsurer { get; set; }
        [DataMember(Name = "branch_office_of_health_insurer")]
        public int? BranchOfficeOfHealthInsurer { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Has the same int? type as BusinessUnit.Id and is null when the member is absent.
        /// </summary>
        [DataMember(Name = "only_for_business_unit_id")]
        public int? OnlyForBusinessUnitId { get; set; }
    }
}
