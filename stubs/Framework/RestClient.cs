/*
 * Stand-in for the framework's REST clients of remote services (Torderel.Framework.RemoteServiceModel): a factory
 * hands out named HttpClients, each for the service whose address the program's settings (appSettings of its
 * .config file) give under the client's name. Before it hands one out the factory connects to that service
 * (the maker's factory signs in there); a service that is not set or does not answer raises
 * RemoteServiceCommunicationException. [RemoteServiceDependency] marks a constructor parameter or property that
 * the work item fills with such a service.
 */
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Sockets;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(IRestClientFactory), typeof(RestClientFactory))]

namespace Torderel.Framework.RemoteServiceModel
{
    public interface IRestClientFactory
    {
        /// <summary>A new client for the remote service that the settings name <paramref name="name"/>.</summary>
        HttpClient GetClient(string name);
    }

    public class RestClientFactory : IRestClientFactory
    {
        /// <summary>Milliseconds to wait for the service to accept a connection.</summary>
        private const int ConnectTimeout = 5000;

        public HttpClient GetClient(string name)
        {
            var address = ConfigurationManager.AppSettings[name];
            if (string.IsNullOrEmpty(address))
            {
                throw new RemoteServiceCommunicationException("No address is set for the remote service " + name + ".");
            }

            var baseAddress = new Uri(address);
            using (var connection = new TcpClient())
            {
                try
                {
                    if (!connection.ConnectAsync(baseAddress.Host, baseAddress.Port).Wait(ConnectTimeout))
                    {
                        throw new RemoteServiceCommunicationException("The remote service " + name + " at " + baseAddress + " does not answer.");
                    }
                }
                catch (AggregateException e)
                {
                    throw new RemoteServiceCommunicationException("The remote service " + name + " at " + baseAddress + " can't be reached.", e.InnerException);
                }
            }

            return new HttpClient { BaseAddress = baseAddress };
        }
    }

    /// <summary>A remote service can't be reached.</summary>
    public class RemoteServiceCommunicationException : Exception
    {
        public RemoteServiceCommunicationException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    /// <summary>A parameter or property filled with a remote service from the work item's services.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class RemoteServiceDependencyAttribute : DependencyAttribute
    {
    }
}
