/*
 * Holds one bank account as a BIC and IBAN, both plain strings.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "account")]
    public class Account
    {
        [DataMember(Name = "bic")]
        public string Bic { get; set; }
        [DataMember(Name = "iban")]
        public string Iban { get; set; }
    }
}
