/*
 * Carries maximum premiums for voluntary health and nursing insurance for the hr
 * voluntary-insurance resource in v1 and v2. Identifier 12569 appears both in the field attribute
 * and in LugHistPersAggAttribute.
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
    [RestResourceObject("hr", "v1", "voluntary-insurance")]
    [RestResourceObject("hr", "v2", "voluntary-insurance")]
    [LugFieldInfoAttribute(12569, true, false)]
    [LugHistPersAggAttribute(12569, 1)]
    public sealed class VoluntaryInsurance : ServiceBusObject
    {
        /// <summary>
        /// Premiums are typed as string rather than a number, so the contract does no numeric
        /// validation on them.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(17664, false, true)]
        public string MaximalPremiumForVoluntaryHealthInsurance
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(9580, false, true)]
        public string MaximalPremiumForVoluntaryNursingInsurance
        {
            get;
            set;
        }
    }
}
