using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    /// <summary>
    /// An object of this type contains all information needed to determine whether to map
    /// something or not during the new employee import.
    /// </summary>
    [DataContract(Name = "businessunit")]
    public class BusinessUnit
    {
        /// <summary>
        /// The id of the business unit in the lug.
        /// </summary>
        [DataMember(Name="id")]
        public int? Id { get; set; }

        /// <summary>
        /// True if "Id" is specified.
        /// </summary>
        [DataMember(Name = "idSpecified")]
        public bool IdSpecified { get; set; }
        
        /// <summary>
        /// The number of the business unit in the lug.
        /// </summary>
        [DataMember(Name="number")]
        public string Number { get; set; }

        /// <summary>
        /// True if "Number" is specified.
        /// </summary>
        [DataMember(Name = "numberSpecified")]
        public bool NumberSpecified { get; set; }

        /// <summary>
        /// The name of the business unit in the lug.
        /// </summary>
        [DataMember(Name="name")]
        public string Name { get; set; }

    }
}
