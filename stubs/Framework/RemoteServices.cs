/*
 * Stand-in for the framework's remote-service pieces: the attribute that registers a class as a remote
 * service, the service dependency attribute, the in-process messaging service (topics with '*' as a
 * wildcard segment) and the client information service. Here the client is the host process itself:
 * it has one session, and ending it publishes the broken-client message that the framework's client
 * monitor sends when a client dies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.RemoteServices;
using Torderel.Framework.RemoteServices.Messaging;
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(IMessagingService), typeof(MessagingService))]
[assembly: DefaultService(typeof(IClientInformationService), typeof(ClientInformationService))]

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>Registers a class as the remote service for a contract under a service name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RemoteServiceAttribute : Attribute
    {
        public RemoteServiceAttribute(Type serviceType, string name)
        {
            this.ServiceType = serviceType;
            this.Name = name;
        }

        public Type ServiceType { get; }

        public string Name { get; }
    }
}

namespace Torderel.Framework.ServiceModel
{
    /// <summary>A constructor parameter filled from the work item's services.</summary>
    public sealed class ServiceDependencyAttribute : DependencyAttribute
    {
    }
}

namespace Torderel.Framework.RemoteServices.Messaging
{
    public interface ITopicMessage
    {
        string StringContent { get; }
    }

    public interface IMessagingService
    {
        IObservable<ITopicMessage> CreateObservable(string topic);

        void Publish(string topic, string content);
    }

    public class MessagingService : IMessagingService
    {
        private readonly List<KeyValuePair<Regex, IObserver<ITopicMessage>>> subscriptions = new List<KeyValuePair<Regex, IObserver<ITopicMessage>>>();

        public IObservable<ITopicMessage> CreateObservable(string topic)
        {
            return new Topic(this, new Regex("^" + Regex.Escape(topic).Replace(@"\*", "[^/]*") + "$"));
        }

        /// <summary>Delivers the message on the calling thread to every observer whose topic matches.</summary>
        public void Publish(string topic, string content)
        {
            KeyValuePair<Regex, IObserver<ITopicMessage>>[] matching;
            lock (this.subscriptions)
            {
                matching = this.subscriptions.Where(s => s.Key.IsMatch(topic)).ToArray();
            }

            foreach (var subscription in matching)
            {
                subscription.Value.OnNext(new TopicMessage(content));
            }
        }

        private sealed class Topic : IObservable<ITopicMessage>
        {
            private readonly MessagingService owner;
            private readonly Regex pattern;

            public Topic(MessagingService owner, Regex pattern)
            {
                this.owner = owner;
                this.pattern = pattern;
            }

            public IDisposable Subscribe(IObserver<ITopicMessage> observer)
            {
                var subscription = new KeyValuePair<Regex, IObserver<ITopicMessage>>(this.pattern, observer);
                lock (this.owner.subscriptions)
                {
                    this.owner.subscriptions.Add(subscription);
                }

                return new Unsubscriber(() =>
                {
                    lock (this.owner.subscriptions)
                    {
                        this.owner.subscriptions.Remove(subscription);
                    }
                });
            }
        }

        private sealed class Unsubscriber : IDisposable
        {
            private readonly Action action;

            public Unsubscriber(Action action)
            {
                this.action = action;
            }

            public void Dispose()
            {
                this.action();
            }
        }

        private sealed class TopicMessage : ITopicMessage
        {
            public TopicMessage(string content)
            {
                this.StringContent = content;
            }

            public string StringContent { get; }
        }
    }
}

namespace Torderel.Framework.RemoteServices
{
    public interface IClientInformationService
    {
        /// <summary>The session of the client whose call is being served.</summary>
        string CurrentSessionId { get; }
    }

    public class ClientInformationService : IClientInformationService
    {
        private readonly IMessagingService messagingService;

        public ClientInformationService([ServiceModel.ServiceDependency] IMessagingService messagingService)
        {
            this.messagingService = messagingService;
        }

        public string CurrentSessionId { get; } = Guid.NewGuid().ToString();

        /// <summary>The client's session breaks off: the client monitor reports it on its broken-client topic.</summary>
        public void EndSession()
        {
            this.messagingService.Publish("WST:/Torderel/Framework/ClientMonitoring/ClientMonitor/BrokenClient/" + this.CurrentSessionId, this.CurrentSessionId);
        }
    }
}
