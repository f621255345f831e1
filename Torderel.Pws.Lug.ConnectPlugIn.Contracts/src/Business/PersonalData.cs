using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Representation of personal data
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "personal-data")]
    [RestResourceObject("hr", "v2", "personal-data")]
    [LugFieldInfo(6993, true, false)]
    public sealed class PersonalData : ServiceBusObject
    {
        /// <summary>
        /// Get or set first name
        /// </summary>
        [DataMember, LugFieldInfo(5742, false, false)]
        public string FirstName { get; set; }

        /// <summary>
        /// Get or set surname
        /// </summary>
        [DataMember, LugFieldInfo(5738, false, false)]
        public string Surname { get; set; }

        /// <summary>
        /// Get or set name affix
        /// </summary>
        [DataMember, LugFieldInfo(5744, false, false)]
        public string NameAffix { get; set; }

        /// <summary>
        /// Get or set academic title
        /// </summary>
        [DataMember, LugFieldInfo(5743, false, false)]
        public string AcademicTitle { get; set; }

        /// <summary>
        /// Get or set name prefix
        /// </summary>
        [DataMember, LugFieldInfo(5745, false, false)]
        public string NamePrefix { get; set; }

        /// <summary>
        /// Get or set birth name
        /// </summary>
        [DataMember, LugFieldInfo(5741, false, false)]
        public string BirthName { get; set; }

        /// <summary>
        /// Get or set name affix of birth name
        /// </summary>
        [DataMember, LugFieldInfo(5756, false, false)]
        public string BirthNameAffix { get; set; }

        /// <summary>
        /// Get or set name prefix of birth name
        /// </summary>
        [DataMember, LugFieldInfo(5757, false, false)]
        public string BirthNamePrefix { get; set; }

        /// <summary>
        /// Get or set date of birth
        /// </summary>
        [DataMember, LugFieldInfo(5758, false, false)]
        public Date? DateOfBirth { get; set; }

        /// <summary>
        /// Get or set place of birth
        /// </summary>
        [DataMember, LugFieldInfo(5759, false, false)]
        public string PlaceOfBirth { get; set; }

        /// <summary>
        /// Get or set country of birth
        /// </summary>
        [DataMember, LugFieldInfo(5761, false, false)]
        public string CountryOfBirth { get; set; }

        /// <summary>
        /// Get or set nationality
        /// </summary>
        [DataMember, LugFieldInfo(5768, false, false)]
        public short? Nationality { get; set; }

        /// <summary>
        /// Get or set martial status
        /// </summary>
        [DataMember, LugFieldInfo(5766, false, false)]
        public string MartialStatus { get; set; }

        /// <summary>
        /// Get or set sex
        /// </summary>
        [DataMember, LugFieldInfo(5764, false, false)]
        public string Sex { get; set; }

        /// <summary>
        /// Get or set social security number
        /// </summary>
        [DataMember, LugFieldInfo(5765, false, false)]
        public string SocialSecurityNumber { get; set; }

        /// <summary>
        /// Get or set the initial day of entrance
        /// </summary>
        [DataMember, LugFieldInfo(5785, false, true)]
        public Date? InitialDayOfEntrance { get; set; }
    }
}
