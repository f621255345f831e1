using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Stores all social security related information.
    ///
    /// Social insurance is a monthly based relation between an employee and a social insurance. Only one social insurance can exist within a personell period.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "social-insurance")]
    [RestResourceObject("hr", "v2", "social-insurance")]
    [LugFieldInfo(6993, true, false)]
    public sealed class SocialInsurance : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets the contribution class for health insurance
        /// </summary>
        [DataMember, LugFieldInfo(5874, false, false)]
        public string ContributionClassHealthInsurance { get; set; }

        /// <summary>
        /// Gets or sets the contribution class for pension insurance
        /// </summary>
        [DataMember, LugFieldInfo(5875, false, false)]
        public string ContributionClassPensionInsurance { get; set; }

        /// <summary>
        /// Gets or sets the contribution class for unemployment insurance
        /// </summary>
        [DataMember, LugFieldInfo(5876, false, false)]
        public string ContributionClassUnemploymentInsurance { get; set; }

        /// <summary>
        /// Gets or sets the contribution class for nursing insurance
        /// </summary>
        [DataMember, LugFieldInfo(5877, false, false)]
        public string ContributionClassNursingInsurance { get; set; }

        /// <summary>
        /// If set, no additional nursing care insurance contribution for employees over 23 years and without child.
        /// </summary>
        [DataMember, LugFieldInfo(9579, false, false)]
        public bool IsAdditionalContributionToNursingInsuranceForChildlessIgnored { get; set; }

        /// <summary>
        /// Gets or sets the allocation method
        /// </summary>
        [DataMember, LugFieldInfo(5889, false, false)]
        public string AllocationMethod { get; set; }

        /// <summary>
        /// Gets or sets the way the employee is established
        /// </summary>
        [DataMember, LugFieldInfo(5928, false, false)]
        public string LegalTreatment { get; set; }

        /// <summary>
        /// Gets or sets the company number of the health insurance company
        /// </summary>
        [DataMember, LugFieldInfo(5930, false, false)]
        public int? CompanyNumberOfHealthInsurer { get; set; }

        /// <summary>
        /// Gets or sets the branch office of the health insurance company
        /// </summary>
        [DataMember, LugFieldInfo(5931, false, false)]
        public short? BranchOfficeOfHealthInsurer { get; set; }
    }
}
