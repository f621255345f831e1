/*
 * Defines the data contracts for an employee record, its personal data, a program description and
 * a root wrapper, each mapped to snake_case keys through the DataMember names. Employee is the
 * aggregate: identity and dates, plus nested objects and arrays for address, account, taxation,
 * social insurance, tax card, gross payments and hourly wages. Several optional values come in
 * pairs of a nullable property and a separate Specified flag, and both are serialized under their
 * own keys.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    /// <summary>
    /// Only members marked DataMember are serialized, so a property added without the attribute is
    /// left out of the exchange.
    /// </summary>
    [DataContract(Name = "employee")]
    public class Employee
    {
        [DataMember(Name = "personnel_number")]
        public Int32? PersonnelNumber { get; set; }

        /// <summary>
        /// Serialized as its own key next to personnel_number, and nothing here keeps it in line
        /// with the nullable value, so callers set both.
        /// </summary>
        [DataMember(Name = "personnel_numberSpecified")]
        public bool PersonnelNumberSpecified { get; set; }

        [DataMember(Name = "guid")]
        public System.String Guid { get; set; }

        [DataMember(Name = "first_name")]
        public System.String FirstName { get; set; }

        [DataMember(Name = "surname")]
        public System.String Surname { get; set; }

        [DataMember(Name = "personal_data")]
        public PersonalData PersonalData { get; set; }

        [DataMember(Name = "address")]
        public Address Address { get; set; }

        /// <summary>
        /// Each optional date below follows the same pattern, with its own Specified flag beside
        /// the nullable value.
        /// </summary>
        [DataMember(Name = "date_of_commencement_of_employment")]
        public System.DateTime? DateOfCommencementOfEmployment { get; set; }

        [DataMember(Name = "date_of_commencement_of_employmentSpecified")]
        public bool DateOfCommencementOfEmploymentSpecified { get; set; }

        [DataMember(Name = "date_of_termination_of_employment")]
        public System.DateTime? DateOfTerminationOfEmployment { get; set; }

        [DataMember(Name = "date_of_termination_of_employmentSpecified")]
        public bool DateOfTerminationOfEmploymentSpecified { get; set; }

        [DataMember(Name = "account")]
        public Account Account { get; set; }

        /// <summary>
        /// Unlike the neighbouring nullable numbers, PaymentMethod has no Specified partner, so
        /// null is its only marker for absence.
        /// </summary>
        [DataMember(Name = "payment_method")]
        public int? PaymentMethod { get; set; }

        [DataMember(Name = "activity")]
        public Activity Activity { get; set; }

        [DataMember(Name = "business_unit_id")]
        public Int32? BusinessUnitId { get; set; }

        [DataMember(Name = "business_unit_idSpecified")]
        public Boolean BusinessUnitIdSpecified { get; set; }

        /// <summary>
        /// The instant registration date and id are optional independently, each with its own flag.
        /// </summary>
        [DataMember(Name = "date_of_instant_registration")]
        public System.DateTime? DateOfInstantRegistration { get; set; }

        [DataMember(Name = "date_of_instant_registrationSpecified")]
        public bool DateOfInstantRegistrationSpecified { get; set; }

        [DataMember(Name = "instant_registration_id")]
        public int? InstantRegistrationId { get; set; }

        [DataMember(Name = "instant_registration_idSpecified")]
        public bool InstantRegistrationIdSpecified { get; set; }

        [DataMember(Name = "taxation")]
        public Taxation Taxation { get; set; }

        [DataMember(Name = "vacation_entitlement")]
        public VacationEntitlement VacationEntitlement { get; set; }

        /// <summary>
        /// Arrays default to null rather than empty, so code that enumerates them needs a null
        /// check.
        /// </summary>
        [DataMember(Name = "gross_payments")]
        public GrossPayment[] GrossPayments { get; set; }

        [DataMember(Name = "social_insurance")]
        public SocialInsurance SocialInsurance { get; set; }

        [DataMember(Name = "tax_card")]
        public TaxCard TaxCard { get; set; }

        [DataMember(Name = "hourly_wages")]
        public HourlyWage[] HourlyWages { get; set; }
    }

    /// <summary>
    /// Holds every value as a string, including the date of birth, so no date parsing or format
    /// check happens at this level.
    /// </summary>
    [DataContract(Name = "personaldata")]
    public class PersonalData
    {
        [DataMember(Name = "sex")]
        public string Sex { get; set; }

        [DataMember(Name = "social_security_number")]
        public System.String SocialSecurityNumber { get; set; }

        [DataMember(Name = "european_social_security_number")]
        public System.String EuropeanSocialSecurityNumber { get; set; }

        [DataMember(Name = "academic_title")]
        public System.String AcademicTitle { get; set; }

        [DataMember(Name = "name_affix")]
        public System.String NameAffix { get; set; }

        [DataMember(Name = "name_prefix")]
        public System.String NamePrefix { get; set; }

        [DataMember(Name = "nationality")]
        public System.String Nationality { get; set; }

        [DataMember(Name = "birth_name")]
        public System.String BirthName { get; set; }

        [DataMember(Name = "birth_name_affix")]
        public System.String BirthNameAffix { get; set; }

        [DataMember(Name = "birth_name_prefix")]
        public System.String BirthNamePrefix { get; set; }

        [DataMember(Name = "date_of_birth")]
        public System.String DateOfBirth { get; set; }

        [DataMember(Name = "place_of_birth")]
        public System.String PlaceOfBirth { get; set; }

        [DataMember(Name = "country_of_birth")]
        public System.String CountryOfBirth { get; set; }
    }

    /// <summary>
    /// Describes a producing program, and Variant follows the nullable plus Specified flag pattern.
    /// </summary>
    [DataContract(Name = "program")]
    public class Program
    {
        [DataMember(Name = "product")]
        public string Product { get; set; }

        [DataMember(Name = "version")]
        public System.String Version { get; set; }

        [DataMember(Name = "variant")]
        public int? Variant { get; set; }

        [DataMember(Name = "variantSpecified")]
        public bool VariantSpecified { get; set; }
    }

    /// <summary>
    /// Top-level shape of a document: a single object whose client key carries the Client payload.
    /// </summary>
    [DataContract]
    public class RootObject
    {
        [DataMember(Name = "client")]
        public Client Client { get; set; }
    }
}
