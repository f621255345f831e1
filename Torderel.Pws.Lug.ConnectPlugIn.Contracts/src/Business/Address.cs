using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Connect.Contracts.Rest;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Address of an employee
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
	[LugFieldInfo(6993, true)]
    [RestResourceObject("hr", "v1", "address")]
    [RestResourceObject("hr", "v2", "address")]
    [DsbKnownType]
    [DataContract]
    public sealed class Address : Torderel.Connect.Contracts.ServiceBusObject
    {
        /// <summary>
        /// Street
        /// </summary>
		[LugFieldInfo(14520)]
		[DataMember]
        public string Street { get; set; }

        /// <summary>
        /// House number
        /// </summary>
		[LugFieldInfo(14271)]
		[DataMember]
        public string HouseNumber { get; set; }

        /// <summary>
        /// City
        /// </summary>
		[LugFieldInfo(5754)]
		[DataMember]
        public string City { get; set; }

        /// <summary>
        /// Postal code
        /// </summary>
		[LugFieldInfo(5753)]
		[DataMember]
        public string PostalCode { get; set; }

        /// <summary>
        /// Country
        /// </summary>
		[LugFieldInfo(5747)]
		[DataMember]
        public string Country { get; set; }

        /// <summary>
        /// Address affix / second address line
        /// </summary>
		[LugFieldInfo(5755)]
		[DataMember]
        public string AddressAffix { get; set; }

    }
}
