/*
 * Wraps an array of employee identifiers; the array may be null or empty.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract]
    public class FreePersonnelNumbers
    {
        [DataMember(Name = "free_personnel_numbers")]
        public EmployeeIdentifier[] EmployeeIdentifiers { get; set; }
    }
}
