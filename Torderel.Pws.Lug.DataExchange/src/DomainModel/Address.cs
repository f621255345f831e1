/*
 * Holds a postal address in which every part is a string, country included.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "address")]
    public class Address
    {
        [DataMember(Name = "street")]
        public string Street { get; set; }
        /// <summary>
        /// Using a string lets house numbers with letters, such as 12a, pass through.
        /// </summary>
        [DataMember(Name = "house_number")]
        public string HouseNumber { get; set; }
        [DataMember(Name = "address_affix")]
        public string AddressAffix { get; set; }
        /// <summary>
        /// A string keeps leading zeros, so a code like 01067 stays intact.
        /// </summary>
        [DataMember(Name = "postal_code")]
        public string PostalCode { get; set; }
        [DataMember(Name = "city")]
        public string City { get; set; }
        [DataMember(Name = "country")]
        public string Country { get; set; }
    }
}
