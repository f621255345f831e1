/*
 * Stand-in for the maker's configuration database (Torderel.ConfigDB): components with their folders and
 * data categories (available and active directories, each with an id, by default its path), plug-in
 * registrations (<PlugInRegistration name version> with categories and their custom parameters) and
 * permissions, read from the XML file Torderel.ConfigDB.xml in the application folder, or from the file
 * that the environment variable LUG_CONFIGDB names. Relative paths in the file are taken from the file's
 * own folder. A directory is found by its GUID (a data path's, attribute guid) or its id too.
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

        /// <summary>The database's own settings.</summary>
        IConfigDBIntern ConfigDBIntern { get; }
    }

    public interface IConfigDBIntern
    {
        DataStorageConfiguration GetDataStorageConfiguration();
    }

    /// <summary>How the programs reach their data storage.</summary>
    public class DataStorageConfiguration
    {
        public bool UseRemoteProxyForForeignServers { get; set; }
    }

    /// <summary>The configuration database cannot answer (a broken entry, a plug-in that misses a category).</summary>
    [Serializable]
    public class ConfigException : Exception
    {
        public ConfigException(string message)
            : base(message)
        {
        }
    }

    public interface IConfigDB
    {
        /// <summary>The component with this id, null when the database has none.</summary>
        IConfigComponent GetComponent(string componentId);

        /// <summary>The registration of a plug-in in this version, null when the database has none.</summary>
        IConfigPlugIn GetPlugIn(string name, string version);

        /// <summary>All plug-in registrations.</summary>
        IEnumerable<IConfigPlugIn> GetPlugIns();

        /// <summary>The directory of a data category with this GUID or id, null when the database has none.</summary>
        IConfigAvailableDirectory GetAvailableDirectory(string id);
    }

    public interface IConfigPlugIn
    {
        IEnumerable<string> GetCategoryNames();

        IEnumerable<IConfigCustomParameter> GetCategoryCustomParameters(string categoryName);
    }

    public interface IConfigCustomParameter
    {
        string Name { get; }

        string GetValueOrDefault(string defaultValue);
    }

    /// <summary>Directories of data categories, in the order they were added.</summary>
    public class DatapathCollection : List<IConfigAvailableDirectory>
    {
    }

    public interface IConfigComponent
    {
        string Id { get; }

        string ProgPath { get; }

        /// <summary>The program's folder on this computer.</summary>
        string ProgPathLocal { get; }

        string ConfigPath { get; }

        string InstallLocation { get; }

        /// <summary>Whether the component's installation ended well; a component entry says installed="false" when not.</summary>
        bool IsSuccessfullyInstalled();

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
        string Id { get; }

        string Path { get; }
    }

    public class ConfigDBManager : IConfigDBManager, IConfigDBIntern
    {
        private readonly DataStorageConfiguration dataStorageConfiguration = new DataStorageConfiguration();

        public const string FileName = "Torderel.ConfigDB.xml";

        public ConfigDBManager()
        {
            this.ConfigDB = new ConfigDatabase(XDocument.Load(FilePath).Root, System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FilePath)));
        }

        /// <summary>The file that holds the configuration database.</summary>
        public static string FilePath => Environment.GetEnvironmentVariable("LUG_CONFIGDB") ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);

        public IConfigDB ConfigDB { get; }

        public IConfigDBIntern ConfigDBIntern => this;

        public DataStorageConfiguration GetDataStorageConfiguration()
        {
            return this.dataStorageConfiguration;
        }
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

        public IConfigPlugIn GetPlugIn(string name, string version)
        {
            var element = this.Root.Elements("PlugInRegistration").FirstOrDefault(p => (string)p.Attribute("name") == name && (string)p.Attribute("version") == version);
            return element == null ? null : new ConfigPlugIn(element);
        }

        public IEnumerable<IConfigPlugIn> GetPlugIns()
        {
            return this.Root.Elements("PlugInRegistration").Select(p => new ConfigPlugIn(p)).ToList();
        }

        public IConfigAvailableDirectory GetAvailableDirectory(string id)
        {
            var directory = this.Root.Elements("Component").Elements("DataCategory").Elements("Directory")
                                .FirstOrDefault(d => string.Equals((string)d.Attribute("guid"), id, StringComparison.OrdinalIgnoreCase) || string.Equals((string)d.Attribute("id"), id, StringComparison.OrdinalIgnoreCase));
            return directory == null ? null : this.Directory(directory);
        }

        /// <summary>A directory entry: its id (by default its path) and its full path.</summary>
        internal IConfigAvailableDirectory Directory(XElement directory)
        {
            return new ConfigAvailableDirectory((string)directory.Attribute("id") ?? (string)directory.Attribute("path"), this.FullPath(directory.Attribute("path")));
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

        public bool IsSuccessfullyInstalled()
        {
            return (bool?)this.element.Attribute("installed") != false;
        }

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
            return this.element.Elements("Directory").Select(this.database.Directory).ToList();
        }

        /// <summary>The directory marked active="true", else the first available one.</summary>
        public IConfigAvailableDirectory GetActiveDirectory()
        {
            var active = this.element.Elements("Directory").FirstOrDefault(d => (bool?)d.Attribute("active") == true)
                         ?? this.element.Elements("Directory").FirstOrDefault();
            return active == null ? null : this.database.Directory(active);
        }
    }

    internal class ConfigAvailableDirectory : IConfigAvailableDirectory
    {
        internal ConfigAvailableDirectory(string id, string path)
        {
            this.Id = id;
            this.Path = path;
        }

        public string Id { get; }

        public string Path { get; }
    }

    internal class ConfigPlugIn : IConfigPlugIn
    {
        private readonly XElement element;

        internal ConfigPlugIn(XElement element)
        {
            this.element = element;
        }

        public IEnumerable<string> GetCategoryNames()
        {
            return this.element.Elements("Category").Select(c => (string)c.Attribute("name")).ToList();
        }

        public IEnumerable<IConfigCustomParameter> GetCategoryCustomParameters(string categoryName)
        {
            return this.element.Elements("Category").Where(c => (string)c.Attribute("name") == categoryName)
                       .Elements("Parameter").Select(p => new ConfigCustomParameter((string)p.Attribute("name"), (string)p.Attribute("value"))).ToList();
        }
    }

    internal class ConfigCustomParameter : IConfigCustomParameter
    {
        private readonly string value;

        internal ConfigCustomParameter(string name, string value)
        {
            this.Name = name;
            this.value = value;
        }

        public string Name { get; }

        public string GetValueOrDefault(string defaultValue)
        {
            return this.value ?? defaultValue;
        }
    }
}
