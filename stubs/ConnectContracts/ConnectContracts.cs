/*
 * Stand-in for the maker's Connect contracts (Torderel.Connect.Contracts): the service-bus object of a REST
 * resource, the calendar date of the API (JSON "yyyy-MM-dd"), the attributes that name resources and operation
 * routes, the operations with their result type and step names, the business subject a remote step runs, the
 * request's parameter, its process messages, and the extensions that keep an operation's result on its request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Torderel.Framework.ServiceBus;

namespace Torderel.Connect.Contracts
{
    /// <summary>A REST resource as the service bus carries it.</summary>
    [DataContract]
    public class ServiceBusObject : BusinessObject
    {
    }

    /// <summary>A calendar date without time; written as "yyyy-MM-dd".</summary>
    [JsonConverter(typeof(DateConverter))]
    public struct Date
    {
        private readonly DateTime value;

        public Date(DateTime value)
        {
            this.value = value.Date;
        }

        public int Day => this.value.Day;

        public static explicit operator DateTime(Date date) => date.value;

        public static explicit operator Date(DateTime dateTime) => new Date(dateTime);

        public string ToString(string format, IFormatProvider provider) => this.value.ToString(format, provider);

        public override string ToString() => this.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        private sealed class DateConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType) => objectType == typeof(Date);

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                {
                    return null;
                }

                var text = reader.TokenType == JsonToken.Date ? ((DateTime)reader.Value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : (string)reader.Value;
                return new Date(DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture));
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue(value.ToString());
            }
        }
    }
}

namespace Torderel.Connect.Contracts.Rest
{
    /// <summary>Names a resource type: the URL segment (and body) of the domain and version that stands for it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RestResourceObjectAttribute : Attribute
    {
        public RestResourceObjectAttribute(string domain, string version, string name)
        {
            this.Domain = domain;
            this.Version = version;
            this.Name = name;
        }

        public string Domain { get; }

        public string Version { get; }

        public string Name { get; }
    }
}

namespace Torderel.Connect.Contracts.Rest.Operations
{
    public enum OperationMethod
    {
        Get,
        Post,
        Put,
        Patch,
        Delete,
        GET = Get,
        POST = Post,
        PUT = Put,
        PATCH = Patch,
        DELETE = Delete,
    }

    /// <summary>Registers an operation under an HTTP method and a route ("clients/{client-id}/...") of a domain and version.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class OperationContractAttribute : Attribute
    {
        public OperationContractAttribute(OperationMethod method, string domain, string version, string route)
        {
            this.Method = method;
            this.Domain = domain;
            this.Version = version;
            this.Route = route;
        }

        public OperationMethod Method { get; }

        public string Domain { get; }

        public string Version { get; }

        public string Route { get; }
    }
}

namespace Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations
{
    /// <summary>A REST operation: the resource it works on (Context, its parents chained) and the steps that serve it.</summary>
    public abstract class TorderelConnectOperation : BusinessObject
    {
        public ServiceBusObject Context { get; set; }

        /// <summary>The type of the answer's object(s); none when null.</summary>
        public virtual Type ExpectedResultType => null;

        public virtual bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        public abstract IEnumerable<string> GetProcessStepNames();
    }

    /// <summary>An operation that answers with one resource.</summary>
    public abstract class SingleResourceOperation : TorderelConnectOperation
    {
    }

    /// <summary>An operation that answers with a list of resources.</summary>
    public abstract class ListResourceOperation : TorderelConnectOperation
    {
    }
}

namespace Torderel.Connect.Contracts.ServiceBus.Crosscut
{
    /// <summary>A business subject of a Connect plug-in: the code a remote step runs on the request's repository.</summary>
    public abstract class TorderelConnectBusinessSubject : Torderel.Framework.BusinessSubjectModel.Crosscut.BusinessSubject
    {
    }

    /// <summary>What an operation's request gives back besides its objects: the process messages.</summary>
    public class TorderelConnectOperationResult
    {
        public List<Message.ProcessMessage> ProcessMessages { get; } = new List<Message.ProcessMessage>();
    }
}

namespace Torderel.Connect.Contracts.Parameters
{
    public enum RequestMode
    {
        Entries,
        Rasterdata,
        MetaData,
        HistoricalData,
        AggregatedEntries,
    }

    /// <summary>The request's parameter: its mode, the query's custom parameters and the properties a write sends.</summary>
    public class Parameter : BusinessObject
    {
        public RequestMode RequestMode { get; set; }

        public IDictionary<string, string> CustomParameters { get; } = new Dictionary<string, string>();

        public PropertiesToWrite PropertiesToWrite { get; set; }
    }

    /// <summary>The names of the properties a write request sends.</summary>
    public class PropertiesToWrite
    {
        public PropertiesToWrite(IEnumerable<string> properties)
        {
            this.Properties = properties.ToList();
        }

        public IEnumerable<string> Properties { get; }
    }
}

namespace Torderel.Connect.Contracts.Message
{
    public enum Reason
    {
        UndefinedIssue,
        InternalServerError,
        ResourceNotFound,
        BadRequest,
    }

    public enum Severity
    {
        EXECUTE,
        WARN,
        INFO,
    }

    [DataContract]
    public class ProcessMessage
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Reason Reason { get; set; }

        [DataMember]
        public Severity Severity { get; set; }
    }

    [DataContract]
    public class MessageContainer
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public ProcessMessage[] Messages { get; set; }
    }
}

namespace Torderel.Connect.Contracts.Extensions
{
    public static class StringExtensions
    {
        private static readonly NamingStrategy SnakeCase = new SnakeCaseNamingStrategy();

        /// <summary>"DateOfEmergence" becomes "date_of_emergence", the way the API names the fields.</summary>
        public static string ToSnakeCase(string name)
        {
            return SnakeCase.GetPropertyName(name, false);
        }
    }

    public static class ParameterExtensions
    {
        /// <summary>The properties a write request sends; null when it names none.</summary>
        public static Parameters.PropertiesToWrite GetPropertiesToWrite(this Parameters.Parameter parameter)
        {
            return parameter.PropertiesToWrite;
        }
    }

    public static class CollectionExtensions
    {
        public static void AddRange<T>(this Collection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }

    public static class RequestExtensions
    {
        public static ServiceBus.Crosscut.TorderelConnectOperationResult GetTorderelConnectOperationResult(this Request request)
        {
            lock (request)
            {
                return (ServiceBus.Crosscut.TorderelConnectOperationResult)(request.Result ?? (request.Result = new ServiceBus.Crosscut.TorderelConnectOperationResult()));
            }
        }

        public static void SetStopped(this Request request, string reason)
        {
            request.State = RequestState.Stopped;
            request.StopReason = reason;
        }

        public static void SetErroneous(this Request request, Exception error)
        {
            request.State = RequestState.Erroneous;
            request.Error = error;
        }

        public static void SetProcessing(this Request request)
        {
            request.State = RequestState.Processing;
        }
    }
}
