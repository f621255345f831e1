/*
 * Carries one gross payment line: a string id, a nullable salary type id and a nullable amount.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "gross_payment")]
    public class GrossPayment
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [DataMember(Name = "salary_type_id")]
        public int? SalaryTypeId { get; set; }
        [DataMember(Name = "amount")]
        public double? Amount { get; set; }
    }
}
