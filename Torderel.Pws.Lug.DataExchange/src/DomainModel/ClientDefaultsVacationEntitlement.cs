/*
 * Holds a client's default basic vacation entitlement as a double that may be null.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "client_defaults_vacation_entitlement")]
    public class ClientDefaultsVacationEntitlement
    {
        [DataMember(Name = "basic_vacation_entitlement")]
        public double? BasicVacationEntitlement { get; set; }
    }
}
