/*
 * Stand-in for the framework's work item (Torderel.Framework.WorkItemModel): a container of services,
 * items and state. A service that is not registered is looked up in the parent work item, then
 * created from the [DefaultService] attribute of the service type's assembly (the way the config
 * database makes its manager available to any new work item).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.WorkItemModel
{
    public class WorkItem
    {
        public WorkItem()
        {
            this.Services = new ServiceCollection(this);
            this.Items = new ItemCollection(this);
            this.State = new Dictionary<string, object>();
        }

        public WorkItem Parent { get; set; }

        public ServiceCollection Services { get; }

        public ItemCollection Items { get; }

        public IDictionary<string, object> State { get; }

        public WorkItem RootWorkItem => this.Parent?.RootWorkItem ?? this;

        /// <summary>Builds an object: the [InjectionConstructor] (else the parameterless one) gets its parameters from the services,
        /// then properties marked as dependencies are filled.</summary>
        internal object BuildUp(Type type)
        {
            var constructors = type.GetConstructors();
            var constructor = constructors.FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                              ?? constructors.OrderBy(c => c.GetParameters().Length).First();
            var arguments = constructor.GetParameters()
                                     .Select(p => p.ParameterType.IsInstanceOfType(this) ? this : this.Services.Get(p.ParameterType, IsRequired(p.GetCustomAttributes(true))))
                                     .ToArray();
            var instance = constructor.Invoke(arguments);
            foreach (var property in type.GetProperties().Where(p => p.CanWrite && p.GetCustomAttributes(typeof(DependencyAttribute), true).Length > 0))
            {
                var value = this.Services.Get(property.PropertyType, IsRequired(property.GetCustomAttributes(true)));
                if (value != null)
                {
                    property.SetValue(instance, value);
                }
            }

            return instance;
        }

        private static bool IsRequired(object[] attributes)
        {
            var dependency = attributes.OfType<DependencyAttribute>().FirstOrDefault();
            return dependency != null && dependency.Required;
        }
    }

    public class ServiceCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        internal ServiceCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public void Add<T>(T service)
        {
            this.Add(typeof(T), service);
        }

        public void Add(Type serviceType, object service)
        {
            lock (this.services)
            {
                this.services[serviceType] = service;
            }
        }

        public T AddNew<T>()
        {
            var service = (T)this.owner.BuildUp(typeof(T));
            this.Add(service);
            return service;
        }

        public bool Contains(Type serviceType)
        {
            lock (this.services)
            {
                return this.services.ContainsKey(serviceType);
            }
        }

        public T Get<T>()
        {
            return this.Get<T>(false);
        }

        public T Get<T>(bool ensureExists)
        {
            return (T)this.Get(typeof(T), ensureExists);
        }

        public object Get(Type serviceType)
        {
            return this.Get(serviceType, false);
        }

        public object Get(Type serviceType, bool ensureExists)
        {
            for (var workItem = this.owner; workItem != null; workItem = workItem.Parent)
            {
                lock (workItem.Services.services)
                {
                    if (workItem.Services.services.TryGetValue(serviceType, out var found))
                    {
                        return found;
                    }
                }
            }

            var root = this.owner;
            while (root.Parent != null)
            {
                root = root.Parent;
            }

            var implementation = DefaultServiceAttribute.FindImplementation(serviceType);
            if (implementation != null)
            {
                var created = root.BuildUp(implementation);
                root.Services.Add(serviceType, created);
                return created;
            }

            if (ensureExists)
            {
                throw new ServiceMissingException(serviceType);
            }

            return null;
        }
    }

    public class ItemCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        internal ItemCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public T AddNew<T>()
        {
            return this.AddNew<T>(Guid.NewGuid().ToString());
        }

        public T AddNew<T>(string id)
        {
            var item = (T)this.owner.BuildUp(typeof(T));
            this.items[id] = item;
            return item;
        }

        public object Get(string id)
        {
            return this.items.TryGetValue(id, out var item) ? item : null;
        }
    }

    /// <summary>Names, on an assembly, the class that serves one of its service interfaces when no work item holds one.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class DefaultServiceAttribute : Attribute
    {
        public DefaultServiceAttribute(Type serviceType, Type implementationType)
        {
            this.ServiceType = serviceType;
            this.ImplementationType = implementationType;
        }

        public Type ServiceType { get; }

        public Type ImplementationType { get; }

        internal static Type FindImplementation(Type serviceType)
        {
            return serviceType.Assembly.GetCustomAttributes<DefaultServiceAttribute>()
                              .Where(a => a.ServiceType == serviceType)
                              .Select(a => a.ImplementationType)
                              .FirstOrDefault();
        }
    }

    public class ServiceMissingException : Exception
    {
        public ServiceMissingException(Type serviceType)
            : base("Service " + serviceType.FullName + " is not available.")
        {
        }
    }
}
