/*
 * Stand-in for the data-exchange client's payroll interface (Torderel.Pws.PwsBasis.DxClient.Lohn.Interface): the
 * service a payroll program offers to the client (IDataExchangeService) and the requests and results it passes.
 * The client calls Initialize, any number of Read and Write, then Uninitialize. A request names resources; a
 * read resource may carry additional parameters, a written resource carries its content as JSON.
 */
using System.Collections.Generic;

namespace Torderel.Pws.PwsBasis.DxClient.Lohn.Interface
{
    public interface IDataExchangeService
    {
        RequestResult Read(ReadRequestParameter requestParameter);

        RequestResult Write(WriteRequestParameter requestParameter);

        void Initialize(RequestParameter parameter);

        void Uninitialize(RequestParameter parameter);
    }

    public class RequestParameter
    {
    }

    public class ReadRequestParameter : RequestParameter
    {
        public int ConsultantNumber { get; set; }

        public int ClientNumber { get; set; }

        public IEnumerable<RequestedResource> Resources { get; set; } = new List<RequestedResource>();
    }

    public class WriteRequestParameter : RequestParameter
    {
        public IEnumerable<RequestedResource> Resources { get; set; } = new List<RequestedResource>();
    }

    /// <summary>A resource of a request: its name, the parameters of a read, the JSON content of a write.</summary>
    public class RequestedResource
    {
        public string Name { get; set; }

        public IDictionary<string, string> AdditionalParameters { get; set; } = new Dictionary<string, string>();

        public string Content { get; set; }
    }

    public class RequestResult
    {
        public RequestResultCode StatusCode { get; set; }

        public string ContentJson { get; set; }
    }

    public enum RequestResultCode
    {
        Successful,
        Failed,
    }

    public enum MessageSeverity
    {
        Error,
        Warning,
        Info,
    }
}
