/*
 * Holds the parsed export settings: the declared selectors, the packages that reference them and
 * the default selector. Packages refer to selectors through ExportSelectorUsage, which pairs a
 * shared ExportSelectorConfiguration with an optional entity type. ConfigurationLoader resolves
 * every reference by name before these objects are built.
 */
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Pws.Lug.Bazi.Config
{
    public class ExportConfiguration
    {
        public ExportConfiguration(IList<ExportSelectorConfiguration> selectors, 
            IList<ExportPackageConfiguration> packages, ExportSelectorUsage defaultSelector)
        {
            // Null selector and package lists become empty lists, so consumers can iterate them
            // without checks.
            Selectors = selectors ?? new List<ExportSelectorConfiguration>();
            Packages = packages ?? new List<ExportPackageConfiguration>();
            // The default selector is stored as given. ConfigurationLoader always supplies one,
            // and it throws when none is configured.
            DefaultSelector = defaultSelector;
        }

        /// <summary> Gets the selectors of the configuration </summary>
        /// <returns> The selectors </returns>
        public IList<ExportSelectorConfiguration> Selectors { get; }
        
        /// <summary> Gets the packages of the configuration </summary>
        /// <returns> The packages </returns>
        public IList<ExportPackageConfiguration> Packages { get; }
        
        /// <summary> Gets the default selector for packages without a selector </summary>
        /// <returns> The default selector </returns>
        public ExportSelectorUsage DefaultSelector { get;  }
    }

    /// <summary>
    /// Holds one export package: its logical name and the selector usages resolved from its
    /// selector references, in document order.
    /// </summary>
    public class ExportPackageConfiguration
    {
        public ExportPackageConfiguration(IList<ExportSelectorUsage> selectors, string logicalName)
        {
            // A null list becomes empty, so a package without selectors still has a usable
            // Selectors list.
            Selectors = selectors ?? new List<ExportSelectorUsage>();
            LogicalName = logicalName;
        }

        public string LogicalName { get; }
        
        public IList<ExportSelectorUsage> Selectors { get; }
    }

    /// <summary> Contains an export selector configuration </summary>
    public class ExportSelectorConfiguration
    {
        /// <summary> Initializes a new instance of the ExportSelectorConfiguration type </summary>
        /// <param name="name"> The name of the selector </param>
        /// <param name="typeKey"> The selector of the type </param>
        public ExportSelectorConfiguration(string name, string typeKey)
        {
            Name = name;
            TypeKey = typeKey;
        }

        /// <summary> Gets the selector name </summary>
        /// <returns> The name of the selector </returns>
        public string Name { get; }
        
        /// <summary> Gets the type key of the selector </summary>
        /// <returns> The type key of the selector </returns>
        public string TypeKey { get;  }
    }

    /// <summary>
    /// Links a selector configuration to the entity type it applies to. A null EntityType is used
    /// for the default selector and for references without an entityType attribute.
    /// </summary>
    public class ExportSelectorUsage
    {
        public ExportSelectorUsage(string entityType, ExportSelectorConfiguration selector)
        {
            EntityType = entityType;
            // This is the same object held in ExportConfiguration.Selectors, not a copy, because
            // the loader passes the instance it took from the name map.
            Selector = selector;
        }

        public string EntityType { get; }
        public ExportSelectorConfiguration Selector { get; }
    }
}
