/*
 * Holds social insurance settings as social_insurance: four nullable contribution class codes, a
 * nullable flag and a health insurer reference. The reference repeats the two key members of
 * HealthInsurer.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.DomainModel
{
    [DataContract(Name = "social_insurance")]
    public class SocialInsurance
    {
        [DataMember(Name = "contribution_class_unemployment_insurance")]
        public int? ContributionClassUnemploymentInsurance { get; set; }
        [DataMember(Name = "contribution_class_health_insurance")]
        public int? ContributionClassHealthInsurance { get; set; }
        [DataMember(Name = "contribution_class_nursing_insurance")]
        public int? ContributionClassNursingInsurance { get; set; }
        [DataMember(Name = "contribution_class_pension_insurance")]
        public int? ContributionClassPensionInsurance { get; set; }
        /// <summary>
        /// A bool? has three states, so null (not sent) is kept apart from an explicit false.
        /// </summary>
        [DataMember(Name = "is_additional_contribution_to_nursing_insurance_for_childless_ignored")]
        public bool? IsAdditionalContributionToNursingInsuranceForChildlessIgnored { get; set; }
        [DataMember(Name = "company_number_of_health_insurer")]
        public string CompanyNumberOfHealthInsurer { get; set; }
        /// <summary>
        /// Unlike the int? in HealthInsurer, this is a short, so any branch value above 32767
        /// cannot be carried here.
        /// </summary>
        [DataMember(Name = "branch_office_of_health_insurer")]
        public short? BranchOfficeOfHealthInsurer { get; set; }
    }
}
