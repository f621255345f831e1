using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Special resource for batch job of month records.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DataContract, DsbKnownType]
    [RestResourceObject("hr", "v1", "month-records-list")]
    [RestResourceObject("hr", "v2", "month-records-batch")]
    public sealed class MonthRecordsBatch : ServiceBusObject
    {
        /// <summary>
        /// Gets or sets the batch list
        /// </summary>
        [DataMember]
        public MonthRecord[] BatchList { get; set; }
    }
}
