/*
 * Stand-in for the framework's work item (Torderel.Framework.WorkItemModel): a container of services,
 * items and state. A service that is not registered is looked up in the parent work item, then
 * created from the [DefaultService] attribute of the service type's assembly (the way the config
 * database makes its manager available to any new work item), else from a class of a loaded
 * assembly that offers it with [Service]. A work item added as an item becomes a child of its owner;
 * Run runs OnRunStarted; disposing a work item disposes its items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.WorkItemModel
{
    public class WorkItem : IDisposable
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

        public void Run()
        {
            this.OnRunStarted();
        }

        protected virtual void OnRunStarted()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Disposes the items, the last added first.</summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Items.DisposeAll();
            }
        }

        /// <summary>Builds an object: the [InjectionConstructor] (else the parameterless one) gets its parameters from the services,
        /// then properties marked as dependencies are filled.</summary>
        public object BuildUp(Type type)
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
                // A plain [Dependency] on a class that no service provides gets a new item of this work item.
                var createNew = property.GetCustomAttributes(true).Any(a => a.GetType() == typeof(DependencyAttribute))
                                && property.PropertyType.IsClass && this.Services.Get(property.PropertyType) == null;
                var value = property.PropertyType.IsInstanceOfType(this) ? this
                          : createNew ? this.Items.AddNew(property.PropertyType) : this.Services.Get(property.PropertyType, IsRequired(property.GetCustomAttributes(true)));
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
        private readonly List<object> order = new List<object>();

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
            return (T)this.AddNew(typeof(T), id);
        }

        public object AddNew(Type type)
        {
            return this.AddNew(type, Guid.NewGuid().ToString());
        }

        private object AddNew(Type type, string id)
        {
            var item = this.owner.BuildUp(type);
            if (item is WorkItem child)
            {
                child.Parent = this.owner;
            }

            lock (this.items)
            {
                this.items[id] = item;
                this.order.Add(item);
            }

            return item;
        }

        public object Get(string id)
        {
            lock (this.items)
            {
                return this.items.TryGetValue(id, out var item) ? item : null;
            }
        }

        public void Remove(object item)
        {
            lock (this.items)
            {
                foreach (var key in this.items.Where(i => ReferenceEquals(i.Value, item)).Select(i => i.Key).ToList())
                {
                    this.items.Remove(key);
                }

                this.order.Remove(item);
            }
        }

        internal void DisposeAll()
        {
            List<object> all;
            lock (this.items)
            {
                all = this.order.AsEnumerable().Reverse().ToList();
                this.items.Clear();
                this.order.Clear();
            }

            foreach (var item in all.OfType<IDisposable>())
            {
                item.Dispose();
            }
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
                              .FirstOrDefault()
                   ?? AppDomain.CurrentDomain.GetAssemblies()
                               .Where(a => !a.IsDynamic)
                               .SelectMany(LoadableTypes)
                               .FirstOrDefault(t => !t.IsAbstract && t.GetCustomAttributes<PlugInModel.ServiceAttribute>().Any(s => s.ServiceType == serviceType));
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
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
