/*
 * Stand-in for the framework's plug-in model (Torderel.Framework.PlugInModel): a plug-in is found by name in
 * the plug-in setup section (the config database's plug-in registrations), its assembly is loaded from the
 * application folder, its [Service] classes are built and registered as services, its IPlugIn class is built
 * by the work item (dependencies injected), and activating calls Connect once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PlugInModel
{
    public interface IPlugIn
    {
        void Connect();

        void Disconnect();
    }

    public interface IPlugInManager
    {
        void LoadPlugIn(string name);

        void ActivatePlugIns();

        bool IsPlugInLoaded(string name);

        bool IsPlugInActive(string name);

        /// <summary>The names of all plug-ins in the plug-in setup section.</summary>
        IEnumerable<string> GetRegisteredPlugIns();

        /// <summary>Loads the plug-ins of a package of the context's profile; their assemblies lie beside its file.</summary>
        void LoadPlugInPackage(ConfigurationContext context, string packageName);
    }

    /// <summary>Offers a class of a plug-in's assembly as the service of a type; the work item makes it when asked for that service.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ServiceAttribute : Attribute
    {
        public ServiceAttribute(Type serviceType)
        {
            this.ServiceType = serviceType;
        }

        public Type ServiceType { get; }
    }

    public class PlugInManager : IPlugInManager
    {
        public const string PlugInSetupSection = "Torderel.Framework.PlugInModel.PlugInSetup";

        private readonly WorkItem workItem;
        private readonly Dictionary<string, IPlugIn> loaded = new Dictionary<string, IPlugIn>();
        private readonly HashSet<string> active = new HashSet<string>();

        public PlugInManager(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void LoadPlugIn(string name)
        {
            lock (this.loaded)
            {
                if (this.loaded.ContainsKey(name))
                {
                    return;
                }

                var registration = this.Registrations().FirstOrDefault(r => (string)r.Attribute("name") == name)
                                   ?? throw new InvalidOperationException("PlugIn " + name + " is not registered.");
                this.Load(registration, AppDomain.CurrentDomain.BaseDirectory);
            }
        }

        public void ActivatePlugIns()
        {
            lock (this.loaded)
            {
                foreach (var plugIn in this.loaded.Where(p => !this.active.Contains(p.Key)).ToList())
                {
                    plugIn.Value.Connect();
                    this.active.Add(plugIn.Key);
                }
            }
        }

        public bool IsPlugInLoaded(string name)
        {
            lock (this.loaded)
            {
                return this.loaded.ContainsKey(name);
            }
        }

        public bool IsPlugInActive(string name)
        {
            lock (this.loaded)
            {
                return this.active.Contains(name);
            }
        }

        public IEnumerable<string> GetRegisteredPlugIns()
        {
            return this.Registrations().Select(r => (string)r.Attribute("name")).ToList();
        }

        public void LoadPlugInPackage(ConfigurationContext context, string packageName)
        {
            var package = context.Profile.Document.Root.Elements("PlugInPackage").FirstOrDefault(p => (string)p.Attribute("name") == packageName)
                          ?? throw new InvalidOperationException("PlugIn package " + packageName + " is not in " + context.FileName + ".");
            lock (this.loaded)
            {
                foreach (var registration in package.Elements("PlugIn").Where(r => !this.loaded.ContainsKey((string)r.Attribute("name"))))
                {
                    this.Load(registration, Path.GetDirectoryName(Path.GetFullPath(context.FileName)));
                }
            }
        }

        /// <summary>Loads the registration's assembly from the folder and builds its plug-in class.</summary>
        private void Load(XElement registration, string folder)
        {
            var assembly = Assembly.LoadFrom(Path.Combine(folder, (string)registration.Attribute("assembly")));
            foreach (var service in assembly.GetTypes().Where(t => t.IsDefined(typeof(ServiceAttribute), false)))
            {
                this.workItem.Services.Add(service.GetCustomAttribute<ServiceAttribute>().ServiceType, this.workItem.BuildUp(service));
            }

            var type = assembly.GetType((string)registration.Attribute("type"), true);
            this.loaded.Add((string)registration.Attribute("name"), (IPlugIn)this.workItem.BuildUp(type));
        }

        private IEnumerable<XElement> Registrations()
        {
            var section = this.workItem.Services.Get<IConfigurationManager>(true).GetSection(PlugInSetupSection) as XElement;
            return section?.Elements("PlugIn") ?? Enumerable.Empty<XElement>();
        }
    }
}
