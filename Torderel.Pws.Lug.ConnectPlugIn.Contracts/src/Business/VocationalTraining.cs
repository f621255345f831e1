/*
 * Holds the start, expected end and actual end of a vocational training for the hr
 * vocational-trainings resource in v1 and v2, as nullable Date values mapped to payroll field
 * identifiers 14608 to 14610.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    using System;
    using System.Runtime.Serialization;
    using Torderel.Connect.Contracts;
    using Torderel.Connect.Contracts.Rest;
    using Torderel.Framework.ServiceBus;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [RestResourceObject("hr", "v1", "vocational-trainings")]
    [RestResourceObject("hr", "v2", "vocational-trainings")]
    [LugFieldInfoAttribute(50300, true, false)]
    public sealed class VocationalTraining : ServiceBusObject
    {
        [DataMember]
        [LugFieldInfoAttribute(14608, false, true)]
        public Date? Start
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing here orders the dates, so this contract does not reject an expected or actual
        /// end that falls before Start.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(14609, false, false)]
        public Date? ExpectedEnd
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(14610, false, false)]
        public Date? ActualEnd
        {
            get;
            set;
        }
    }
}
