/*
 * Pairs a personnel number, serialized as number and never null, with a string guid.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract]
    public class EmployeeIdentifier
    {
        [DataMember(Name = "number")]
        public int PersonnelNumber { get; set; }

        [DataMember(Name = "guid")]
        public string Guid { get; set; }
    }
}
