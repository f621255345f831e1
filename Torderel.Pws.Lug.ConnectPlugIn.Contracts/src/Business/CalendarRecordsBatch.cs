/*
 * Wraps an array of calendar records so several absence records travel as one data contract,
 * exposed as calendar-records-list in v1 and calendar-records-batch in v2.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;
using Torderel.Connect.Contracts.Rest;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Represents a list of event based data for PCC.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [RestResourceObject("hr", "v1", "calendar-records-list")]
    [RestResourceObject("hr", "v2", "calendar-records-batch")]
    [DsbKnownType]
    [DataContract]
    public sealed class CalendarRecordsBatch : Torderel.Connect.Contracts.ServiceBusObject
    {
        /// <summary>
        /// Nothing here checks this list, so it may be null or empty.
        /// </summary>
        [DataMember]
        public CalendarRecord[] BatchList { get; set; }

    }
}
