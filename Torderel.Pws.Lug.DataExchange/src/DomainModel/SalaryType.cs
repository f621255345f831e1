/*
 * Carries one salary type as salary_type, with a nullable integer id of the same type as
 * GrossPayment.SalaryTypeId.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "salary_type")]
    public class SalaryType
    {
        [DataMember(Name = "id")]
        public int? Id { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}
