using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    /// <summary>
    /// An object of this type contains all Client information needed from the LoVI database to create the mapping import file.
    /// </summary>
    [DataContract(Name = "client")]
    public class Client
    {
        /// <summary>
        /// Consultant number of the client.
        /// </summary>
        [DataMember(Name="consultant_number")]
        public int ConsultantNumber { get; set; }

        /// <summary>
        /// Identification number of the client.
        /// </summary>
        [DataMember(Name="number")]
        public int Number { get; set; }

        /// <summary>
        /// Client name.
        /// </summary>
        [DataMember(Name="name")]
        public string Name { get; set; }

        /// <summary>
        /// Processing program settings object for the client.
        /// </summary>
        [DataMember(Name="program")]
        public Program Program { get; set; }

        /// <summary>
        /// This value is true for test clients of the client.
        /// </summary>
        [DataMember(Name="is_test_client")]
        public bool? IsTestClient { get; set; }

        /// <summary>
        /// True if "IsTestClient" is specified.
        /// </summary>
        [DataMember(Name = "is_test_clientSpecified")]
        public bool IsTestClientSpecified { get; set; }

        /// <summary>
        /// This value is if the client requires an instant registration.
        /// </summary>
        [DataMember(Name="instant_registration_required")]
        public bool? InstantRegistrationRequired { get; set; }

        /// <summary>
        /// True if "InstantRegistrationRequired" is specified.
        /// </summary>
        [DataMember(Name = "instant_registration_requiredSpecified")]
        public bool InstantRegistrationRequiredSpecified { get; set; }

        /// <summary>
        /// Business units of the client.
        /// </summary>
        [DataMember(Name="business_units")]
        public BusinessUnit[] BusinessUnits { get; set; }

        /// <summary>
        /// Employees of the client.
        /// </summary>
        [DataMember(Name="employees")]
        public Employee[] Employees { get; set; }

        /// <summary>
        /// Cost centers of the client.
        /// </summary>
        [DataMember(Name="cost_centers")]
        public CostCenter[] CostCenters { get; set; }

        /// <summary>
        /// Health insurers of the client.
        /// </summary>
        [DataMember(Name="health_insurers")]
        public HealthInsurer[] HealthInsurers { get; set; }

        /// <summary>
        /// Employee specific values default values for the client.
        /// </summary>
        [DataMember(Name="client_defaults_employee")]
        public ClientDefaultsEmployee ClientDefaultsEmployee { get; set; }

        /// <summary>
        /// Salary types of the client.
        /// </summary>
        [DataMember(Name="salary_types")]
        public SalaryType[] SalaryTypes { get; set; }
    }
}
