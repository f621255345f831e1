/*
 * Stand-in for the framework's configuration model (Torderel.Framework.ConfigurationModel): section
 * handlers and storage providers are registered by type name; a section names one of each, and reading it
 * asks the provider for the stored XML and hands it to the handler. The plug-in manager reads its plug-in
 * registrations this way ("Torderel.Framework.PlugInModel.PlugInSetup" from the config database).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Torderel.Framework.ConfigurationModel
{
    public interface IConfigurationManager
    {
        void AddSectionHandler(string scope, string name, string type, params KeyValuePair<string, object>[] parameters);

        void AddStorageProvider(string scope, string name, string type, params KeyValuePair<string, object>[] parameters);

        void AddSection(string scope, string name, string version, string handler, string provider);

        List<string> GetSections(string scope);

        /// <summary>Reads a registered section through its storage provider and section handler; null when it is not registered.</summary>
        object GetSection(string name);

        void AddConfigurationContext(ConfigurationContext context);
    }

    /// <summary>Reads the stored XML of a section.</summary>
    public interface IStorageProvider
    {
        XElement Read(string sectionName, string version);
    }

    /// <summary>Turns the stored XML of a section into the section's value.</summary>
    public interface ISectionHandler
    {
        object Create(XElement stored);
    }

    /// <summary>Hands the stored XML on as it is.</summary>
    public class XmlSectionHandler : ISectionHandler
    {
        public object Create(XElement stored)
        {
            return stored;
        }
    }

    public class ConfigurationManager : IConfigurationManager
    {
        private readonly Dictionary<string, string> handlers = new Dictionary<string, string>();
        private readonly Dictionary<string, string> providers = new Dictionary<string, string>();
        private readonly Dictionary<string, string[]> sections = new Dictionary<string, string[]>();
        private readonly Dictionary<string, ConfigurationContext> contexts = new Dictionary<string, ConfigurationContext>();

        public void AddSectionHandler(string scope, string name, string type, params KeyValuePair<string, object>[] parameters)
        {
            this.handlers[name] = type;
        }

        public void AddStorageProvider(string scope, string name, string type, params KeyValuePair<string, object>[] parameters)
        {
            this.providers[name] = type;
        }

        public void AddSection(string scope, string name, string version, string handler, string provider)
        {
            this.sections[name] = new[] { version, handler, provider };
        }

        public List<string> GetSections(string scope)
        {
            return this.sections.Keys.ToList();
        }

        public object GetSection(string name)
        {
            if (!this.sections.TryGetValue(name, out var section))
            {
                return null;
            }

            var provider = (IStorageProvider)Activator.CreateInstance(TypeResolver.Resolve(this.providers[section[2]]));
            var handler = (ISectionHandler)Activator.CreateInstance(TypeResolver.Resolve(this.handlers[section[1]]));
            return handler.Create(provider.Read(name, section[0]));
        }

        public void AddConfigurationContext(ConfigurationContext context)
        {
            this.contexts[context.Name] = context;
        }
    }

    /// <summary>Finds a type by its full name in the loaded assemblies, else in the assembly of the application folder
    /// whose name is the longest namespace prefix of the type name.</summary>
    public static class TypeResolver
    {
        public static Type Resolve(string typeName)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName, false)).FirstOrDefault(t => t != null);
            for (var name = typeName; type == null && name.Contains("."); name = name.Substring(0, name.LastIndexOf('.')))
            {
                var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll");
                if (File.Exists(file))
                {
                    type = Assembly.LoadFrom(file).GetType(typeName, false);
                }
            }

            return type ?? throw new TypeLoadException("Type " + typeName + " not found.");
        }
    }
}
