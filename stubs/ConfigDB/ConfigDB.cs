/*
 * Stand-in for the maker's configuration database (Torderel.ConfigDB): components with their folders and
 * data categories (available and active directories), plug-in registrations and permissions, read from
 * the XML file Torderel.ConfigDB.xml in the application folder, or from the file that the environment
 * variable LUG_CONFIGDB names. Relative paths in the file are taken from the file's own folder. A
 * directory is found by its id (a data path's GUID) too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Torderel.ConfigDB;
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(IConfigDBManager), typeof(ConfigDBManager))]

namespace Torderel.ConfigDB
{
    public interface IConfigDBManager
    {
        IConfigDB ConfigDB { get; }
    }

    public interface IConfigDB
    {
        /// <summary>The component with this id, null when the database has none.</summary>
        IConfigComponent GetComponent(string componentId);

        /// <summary>The directory of a data category with this id (a data path's GUID), null when the database has none.</summary>
        IConfigAvailableDirectory GetAvailableDirectory(string id);
    }

    public interface IConfigComponent
    {
        string Id { get; }

        string ProgPath { get; }

        /// <summary>The program's folder on this computer.</summary>
        string ProgPathLocal { get; }

        string ConfigPath { get; }

        string InstallLocation { get; }

        IConfigDataCategory GetDataCategory(string name);

        IEnumerable<IConfigDataCategory> GetDataCategories();
    }

    public interface IConfigDataCategory
    {
        string Name { get; }

        IEnumerable<IConfigAvailableDirectory> GetAvailableDirectories();

        IConfigAvailableDirectory GetActiveDirectory();
    }

    public interface IConfigAvailableDirectory
    {
        string Path { get; }
    }

    public class ConfigDBManager : IConfigDBManager
    {
        public const string FileName = "Torderel.ConfigDB.xml";

        public ConfigDBManager()
        {
            this.ConfigDB = new ConfigDatabase(XDocument.Load(FilePath).Root, System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FilePath)));
        }

        /// <summary>The file that holds the configuration database.</summary>
        public static string FilePath => Environment.GetEnvironmentVariable("LUG_CONFIGDB") ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);

        public IConfigDB ConfigDB { get; }
    }

    internal class ConfigDatabase : IConfigDB
    {
        internal ConfigDatabase(XElement root, string folder)
        {
            this.Root = root;
            this.Folder = folder;
        }

        internal XElement Root { get; }

        internal string Folder { get; }

        public IConfigComponent GetComponent(string componentId)
        {
            var element = this.Root.Elements("Component").FirstOrDefault(c => string.Equals((string)c.Attribute("id"), componentId, StringComparison.OrdinalIgnoreCase));
            return element == null ? null : new ConfigComponent(element, this);
        }

        public IConfigAvailableDirectory GetAvailableDirectory(string id)
        {
            var directory = this.Root.Elements("Component").Elements("DataCategory").Elements("Directory")
                                .FirstOrDefault(d => string.Equals((string)d.Attribute("id"), id, StringComparison.OrdinalIgnoreCase));
            return directory == null ? null : new ConfigAvailableDirectory(this.FullPath(directory.Attribute("path")));
        }

        internal string FullPath(XAttribute attribute)
        {
            return attribute == null ? null : System.IO.Path.GetFullPath(System.IO.Path.Combine(this.Folder, attribute.Value));
        }
    }

    internal class ConfigComponent : IConfigComponent
    {
        private readonly XElement element;
        private readonly ConfigDatabase database;

        internal ConfigComponent(XElement element, ConfigDatabase database)
        {
            this.element = element;
            this.database = database;
        }

        public string Id => (string)this.element.Attribute("id");

        public string ProgPath => this.database.FullPath(this.element.Attribute("progPath"));

        public string ProgPathLocal => this.database.FullPath(this.element.Attribute("progPathLocal"));

        public string ConfigPath => this.database.FullPath(this.element.Attribute("configPath"));

        public string InstallLocation => this.database.FullPath(this.element.Attribute("installLocation"));

        public IConfigDataCategory GetDataCategory(string name)
        {
            return this.GetDataCategories().FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<IConfigDataCategory> GetDataCategories()
        {
            return this.element.Elements("DataCategory").Select(c => new ConfigDataCategory(c, this.database)).ToList();
        }
    }

    internal class ConfigDataCategory : IConfigDataCategory
    {
        private readonly XElement element;
        private readonly ConfigDatabase database;

        internal ConfigDataCategory(XElement element, ConfigDatabase database)
        {
            this.element = element;
            this.database = database;
        }

        public string Name => (string)this.element.Attribute("name");

        public IEnumerable<IConfigAvailableDirectory> GetAvailableDirectories()
        {
            return this.element.Elements("Directory").Select(d => new ConfigAvailableDirectory(this.database.FullPath(d.Attribute("path")))).ToList();
        }

        /// <summary>The directory marked active="true", else the first available one.</summary>
        public IConfigAvailableDirectory GetActiveDirectory()
        {
            var active = this.element.Elements("Directory").FirstOrDefault(d => (bool?)d.Attribute("active") == true)
                         ?? this.element.Elements("Directory").FirstOrDefault();
            return active == null ? null : new ConfigAvailableDirectory(this.database.FullPath(active.Attribute("path")));
        }
    }

    internal class ConfigAvailableDirectory : IConfigAvailableDirectory
    {
        internal ConfigAvailableDirectory(string path)
        {
            this.Path = path;
        }

        public string Path { get; }
    }
}
