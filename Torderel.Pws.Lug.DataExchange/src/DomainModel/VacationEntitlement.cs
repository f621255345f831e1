/*
 * Holds an employee's basic vacation entitlement; it has the same member name as the client
 * default.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "vacation_entitlement")]
    public class VacationEntitlement
    {
        [DataMember(Name = "basic_vacation_entitlement")]
        public double? BasicVacationEntitlement { get; set; }
    }
}
