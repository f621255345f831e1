/*
 * Serializes one hourly wage as hourly_wage: a string id paired with an amount that may be null.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "hourly_wage")]
    public class HourlyWage
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [DataMember(Name = "amount")]
        public double? Amount { get; set; }
    }
}
