/*
 * Bundles a client's employee defaults: a numeric payment method code, plus nested activity and
 * vacation defaults, either of which may be null.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "client_defaults_employee")]
    public class ClientDefaultsEmployee
    {
        [DataMember(Name = "payment_method")]
        public int? PaymentMethod { get; set; }
        [DataMember(Name = "activity")]
        public ClientDefaultsActivity Activity { get; set; }
        [DataMember(Name = "vacation_entitlement")]
        public ClientDefaultsVacationEntitlement VacationEntitlement { get; set; }
    }
}
