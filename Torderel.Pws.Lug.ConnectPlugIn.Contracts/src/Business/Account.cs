using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Connect.Contracts.Rest;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Represents the metadata for an account of an employee.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
	[LugFieldInfo(6993, true)]
    [RestResourceObject("hr", "v1", "account")]
    [RestResourceObject("hr", "v2", "account")]
    [DsbKnownType]
    [DataContract]
    public sealed class Account : Torderel.Connect.Contracts.ServiceBusObject
    {
        /// <summary>
        /// Account number.
        /// </summary>
		[LugFieldInfo(12322)]
		[DataMember]
        public string Iban { get; set; }

        /// <summary>
        /// Bank code.
        /// </summary>
		[LugFieldInfo(12323)]
		[DataMember]
        public string Bic { get; set; }

        /// <summary>
        /// If this field is empty, the account owner is the account numbers owner. This field can be used to specify a different account holder if the account number holder is not the account owner, but someone else.
        /// </summary>
		[LugFieldInfo(5779)]
		[DataMember]
        public string DifferingAccountHolder { get; set; }

    }
}
