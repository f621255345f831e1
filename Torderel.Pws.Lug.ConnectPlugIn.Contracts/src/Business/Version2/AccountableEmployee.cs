/*
 * Lists employee records for the v2-only hr accountable-employees resource. Names, company
 * personnel number and employment start and end dates are mapped to payroll field identifiers
 * 50102 to 50106, under class identifier 50101.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2
{
    using System;
    using System.Runtime.Serialization;
    using Torderel.Connect.Contracts.Rest;
    using Torderel.Framework.ServiceBus;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
    using TorderelLugConnect = Torderel.Connect.Contracts;

    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [RestResourceObject("hr", "v2", "accountable-employees")]
    [ApiVersion(2)]
    [LugFieldInfoAttribute(50101, true, false)]
    public sealed class AccountableEmployee : TorderelLugConnect.ServiceBusObject
    {
        [DataMember]
        [LugFieldInfoAttribute(50102, false, false)]
        public string Surname
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(50103, false, false)]
        public string FirstName
        {
            get;
            set;
        }

        /// <summary>
        /// The personnel number is a string, so leading zeros or letters pass through serialization
        /// unchanged.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(50104, false, false)]
        public string CompanyPersonnelNumber
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(50105, false, false)]
        public TorderelLugConnect.Date? DateOfCommencementOfEmployment
        {
            get;
            set;
        }

        /// <summary>
        /// A null termination date is allowed, and nothing here requires it to fall on or after the
        /// commencement date.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(50106, false, false)]
        public TorderelLugConnect.Date? DateOfTerminationOfEmployment
        {
            get;
            set;
        }
    }
}
