/*
 * Reports the outcome of a batch write by splitting entries into succeeded and failed arrays. Each
 * FailedResource pairs an int Index with a MessageContainer reason. Each SuccessfulResource pairs
 * an Index with ProcessMessage items. All three are separate v2 resources.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2
{
    using System;
    using System.Runtime.Serialization;
    using Torderel.Connect.Contracts.Message;
    using Torderel.Connect.Contracts.Rest;
    using Torderel.Framework.ServiceBus;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
    using LugConnect = Torderel.Connect.Contracts;

    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [RestResourceObject("hr", "v2", "batch-response")]
    [ApiVersion(2)]
    public sealed class BatchResponse : LugConnect.ServiceBusObject
    {
        /// <summary>
        /// The arrays have no initializer, so a response built in code without setting them holds
        /// null rather than an empty array, and readers need to handle both.
        /// </summary>
        [DataMember]
        public SuccessfulResource[] Succeeded
        {
            get;
            set;
        }

        [DataMember]
        public FailedResource[] Failed
        {
            get;
            set;
        }
    }

    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [RestResourceObject("hr", "v2", "failed-resource")]
    [ApiVersion(2)]
    public sealed class FailedResource : LugConnect.ServiceBusObject
    {
        /// <summary>
        /// Index is a plain int that defaults to 0, so an unset index cannot be told apart from the
        /// first entry.
        /// </summary>
        [DataMember]
        public int Index
        {
            get;
            set;
        }

        [DataMember]
        public MessageContainer Reason
        {
            get;
            set;
        }
    }

    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [RestResourceObject("hr", "v2", "successful-resource")]
    [ApiVersion(2)]
    public sealed class SuccessfulResource : LugConnect.ServiceBusObject
    {
        [DataMember]
        public int Index
        {
            get;
            set;
        }

        [DataMember]
        public ProcessMessage[] Items
        {
            get;
            set;
        }
    }
}
