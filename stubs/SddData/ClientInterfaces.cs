/*
 * Stand-in for the maker's data-service client interfaces (Torderel.Sdd.Data.ClientInterfaces): the request helper
 * builds read requests for an element name, contract, data environment and filter; the request handler sends them
 * to the data service (here the in-process replacement DataService) and hands back its response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Torderel.Sdd.Data.ClientInterfaces
{
    public interface IRequestHelper
    {
        Request CreateDataObjectCollectionAccessReadRequest(string elementName, string contractIdentifier, string dataEnvironment, string filter);

        Request CreateDataObjectAccessReadRequest(string elementName, string contractIdentifier, string dataEnvironment, string filter);
    }

    public interface IRequestHandler
    {
        Response Execute(Request request);
    }

    /// <summary>A read request: a collection read takes a filter expression, a single-object read a list of keys.</summary>
    public class Request
    {
        public Request(bool collection, string elementName, string contractIdentifier, string dataEnvironment, string filter)
        {
            this.Collection = collection;
            this.ElementName = elementName;
            this.ContractIdentifier = contractIdentifier;
            this.DataEnvironment = dataEnvironment;
            this.Filter = filter;
        }

        public bool Collection { get; }

        public string ElementName { get; }

        public string ContractIdentifier { get; }

        public string DataEnvironment { get; }

        public string Filter { get; }
    }

    /// <summary>The data objects found, as XML; Data is null when none was found.</summary>
    public class Response : IDisposable
    {
        private readonly List<XmlReader> readers = new List<XmlReader>();

        public Response(string data)
        {
            this.Data = data;
        }

        public bool HasData => this.Data != null;

        public string Data { get; }

        public XmlReader CreateReader()
        {
            var reader = XmlReader.Create(new StringReader(this.Data));
            this.readers.Add(reader);
            return reader;
        }

        public void Dispose()
        {
            this.readers.ForEach(r => r.Dispose());
        }
    }

    public class RequestHelper : IRequestHelper
    {
        public Request CreateDataObjectCollectionAccessReadRequest(string elementName, string contractIdentifier, string dataEnvironment, string filter)
        {
            return new Request(true, elementName, contractIdentifier, dataEnvironment, filter);
        }

        public Request CreateDataObjectAccessReadRequest(string elementName, string contractIdentifier, string dataEnvironment, string filter)
        {
            return new Request(false, elementName, contractIdentifier, dataEnvironment, filter);
        }
    }

    public class RequestHandler : IRequestHandler
    {
        public Response Execute(Request request)
        {
            return new Response(DataService.Read(request));
        }
    }
}
