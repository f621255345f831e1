/*
 * Carries the data for creating a new employee through the v2-only hr new-employee resource:
 * names, personnel number, first accounting month and start date. Unlike the other contracts,
 * neither the type nor its members carry a LugFieldInfoAttribute, so no payroll field identifiers
 * are attached here.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using TorderelLugConnect = Torderel.Connect.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2
{
    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [RestResourceObject("hr", "v2", "new-employee")]
    [ApiVersion(2)]
    public sealed class NewEmployee : TorderelLugConnect.ServiceBusObject
    {
        [DataMember]
        public string Surname 
        {
            get; 
            set; 
        }

        [DataMember]
        public string FirstName
        {
            get; 
            set; 
        }

        [DataMember]
        public string PersonnelNumber 
        {
            get; 
            set; 
        }

        /// <summary>
        /// This value is held as a string, and the contract enforces no format on it.
        /// </summary>
        [DataMember]
        public string FirstAccountingMonth 
        {
            get; 
            set; 
        }

        [DataMember] 
        public TorderelLugConnect.Date? DateOfCommencementOfEmployment
        {
            get;
            set; 
        }
    }
}
