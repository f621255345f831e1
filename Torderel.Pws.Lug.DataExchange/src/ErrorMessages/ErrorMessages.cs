/*
 * Data contracts for an error response: an ErrorMessage that can carry several AdditionalMessage
 * entries, serialized under the snake_case names given in the attributes. The property names never
 * reach the wire, so renaming a property leaves the format unchanged, while changing a Name alters
 * it.
 */
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange.ErrorMessages {
    [DataContract(Name = "additional_message")]
    public class AdditionalMessage {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "severity")]
        public string Severity { get; set; }

        [DataMember(Name = "help_uri")]
        public string HelpUri { get; set; }

        [DataMember(Name = "affected_fields")]
        public string[] AffectedFields { get; set; }
    }

    /// <summary>
    /// No Name is set, so the contract takes its name from the class, ErrorMessage.
    /// </summary>
    [DataContract]
    public class ErrorMessage {
        [DataMember(Name = "error")]
        public string Error { get; set; }

        [DataMember(Name = "error_description")]
        public string ErrorDescription { get; set; }

        [DataMember(Name = "error_uri")]
        public string ErrorUri { get; set; }

        [DataMember(Name = "request_id")]
        public string RequestId { get; set; }

        [DataMember(Name = "additional_messages")]
        public AdditionalMessage[] AdditionalMessages { get; set; }
    }
}
