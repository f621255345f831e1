using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Connect.Contracts.Rest;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Represents the metadata of a person, which is already in the database.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
	[LugFieldInfo(50101, true)]
    [RestResourceObject("hr", "v1", "accountable-employees")]
    [DsbKnownType]
    [DataContract]
    public sealed class AccountableEmployee : Torderel.Connect.Contracts.ServiceBusObject
    {
        /// <summary>
        /// Name of the person.
        /// </summary>
		[LugFieldInfo(50102)]
		[DataMember]
        public string Surname { get; set; }

        /// <summary>
        /// First name of the person.
        /// </summary>
		[LugFieldInfo(50103)]
		[DataMember]
        public string FirstName { get; set; }

        /// <summary>
        /// Personnel number of the employee
        /// </summary>
		[LugFieldInfo(50101)]
		[DataMember]
        public string PersonnelNumber { get; set; }

        /// <summary>
        /// The actual personnel number of the employee within a unique accounting company.
        /// </summary>
		[LugFieldInfo(50104)]
		[DataMember]
        public string CompanyPersonnelNumber { get; set; }

        /// <summary>
        /// If not null then the employee has been employed as of this date.
        /// </summary>
		[LugFieldInfo(50105)]
		[DataMember]
        public Torderel.Connect.Contracts.Date? DateOfCommencementOfEmployment { get; set; }

        /// <summary>
        /// If not null then the employee has left the company as of this date.
        /// </summary>
		[LugFieldInfo(50106)]
		[DataMember]
        public Torderel.Connect.Contracts.Date? DateOfTerminationOfEmployment { get; set; }

    }
}
