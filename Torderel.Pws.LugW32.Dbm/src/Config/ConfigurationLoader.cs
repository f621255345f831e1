/*
 * Reads the module's XML configuration file into runtime, export and import settings. Each Load
 * method reloads the file and walks root/dbm/config to its own section. Every element name is
 * resolved in one fixed namespace through ToXName. A missing element turns into null along the ?.
 * chain instead of throwing. Export loading has a required order: selectors are read into a name
 * map first, and the default selector and every package selector reference are resolved against
 * that map. An unknown or duplicate selector name fails the whole load with
 * InvalidOperationException.
 */
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

using Level = Torderel.Framework.Diagnostics.Level;

namespace Torderel.Pws.Lug.Bazi.Config
{
    internal static class ConfigurationLoader
    {
        /// <summary>
        /// Looks under runtime/defaults/bulk. If that path is missing,
        /// ReadAsRuntimeBulkConfiguration receives null and returns 100 rows and 3600 seconds.
        /// </summary>
        public static RuntimeConfiguration LoadRuntimeConfiguration(string configurationFilePath)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", configurationFilePath))
            {
                var runtimeConfigElement = XDocument
                    .Load(configurationFilePath).Root?
                    .Element("dbm".ToXName())?.Element("config".ToXName())?.Element("runtime".ToXName());
                XElement configElement = runtimeConfigElement?.Element("defaults".ToXName())?.Element("bulk".ToXName());

                return new RuntimeConfiguration(ReadAsRuntimeBulkConfiguration(configElement));
            }
        }

        /// <summary>
        /// A configuration whose export section has no defaults/selector always throws, even when
        /// no package needs the default selector.
        /// </summary>
        public static ExportConfiguration LoadExportConfiguration(string configurationFilePath)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", configurationFilePath))
            {
                var exportConfigElement = XDocument
                    .Load(configurationFilePath).Root?
                    .Element("dbm".ToXName())?.Element("config".ToXName())?.Element("export".ToXName());

                // These three collections start empty. The first two are replaced through the out
                // parameters of ReadExportSelectors.
                List<ExportSelectorConfiguration> exportSelectors = new List<ExportSelectorConfiguration>();
                Dictionary<string, ExportSelectorConfiguration> exportSelectorsMap = new Dictionary<string, ExportSelectorConfiguration>();
                List<ExportPackageConfiguration> exportPackages = new List<ExportPackageConfiguration>();

                // This call must come before the default selector and the packages, because both
                // resolve selector names only through exportSelectorsMap.
                ReadExportSelectors(configurationFilePath, exportConfigElement, out exportSelectors, out exportSelectorsMap);
                ExportSelectorUsage
                    defaultExportSelector = ReadDefaultExportSelector(configurationFilePath, exportConfigElement, exportSelectorsMap);
                // ReadExportPackages is lazy. Selector references are checked, and can throw, only
                // while this loop enumerates it inside the trace scope.
                foreach (ExportPackageConfiguration exportPackageConfiguration in ReadExportPackages(exportSelectorsMap, exportConfigElement))
                {
                    exportPackages.Add(exportPackageConfiguration);
                }

                return new ExportConfiguration(exportSelectors, exportPackages, defaultExportSelector);
            }
        }

        public static ImportConfiguration LoadImportConfiguration(string configurationFilePath)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", configurationFilePath))
            {
                var importConfigElement = XDocument
                    .Load(configurationFilePath).Root?
                    .Element("dbm".ToXName())?.Element("config".ToXName())?.Element("import".ToXName());

                // ToList forces the lazy reader while the trace scope is still open. It also turns
                // a missing import section into an empty package list.
                return new ImportConfiguration(ReadImportPackages(importConfigElement).ToList());
            }
        }

        private static IEnumerable<ExportPackageConfiguration> ReadExportPackages(Dictionary<string, ExportSelectorConfiguration> exportSelectorsMap, 
            XElement exportConfigElement)
        {
            // A missing export section or packages element yields no packages rather than an
            // error.
            var packageElements = exportConfigElement?.Element("packages".ToXName())?.Elements("package".ToXName());
            if (packageElements == null)
            {
                yield break;
            }

            foreach (ExportPackageConfiguration exportPackageConfiguration in ReadAsExportPackages(exportSelectorsMap, packageElements))
            {
                yield return exportPackageConfiguration;
            }
        }

        private static IEnumerable<ImportPackageConfiguration> ReadImportPackages(XElement importConfigElement)
        {
            // As with export, a missing import section or packages element yields no packages.
            var packageElements = importConfigElement?.Element("packages".ToXName())?.Elements("package".ToXName());
            if (packageElements == null)
            {
                yield break;
            }

            foreach (ImportPackageConfiguration importPackageConfiguration in ReadAsImportPackages(packageElements))
            {
                yield return importPackageConfiguration;
            }
        }

        /// <summary> Reads the export configuration as the default selector </summary>
        /// <returns> The read default export selector </returns>
        private static ExportSelectorUsage ReadDefaultExportSelector(string configurationFilePath, 
            XElement exportConfigElement, IDictionary<string, ExportSelectorConfiguration> exportSelectorsMap)
        {
            // The element's text, not an attribute, is the selector name. Lookup uses the map's
            // default string comparison, which is case-sensitive, so whitespace around the name
            // makes it miss.
            XElement defaultSelectorElement = exportConfigElement?.Element("defaults".ToXName())?.Element("selector".ToXName());
            if (defaultSelectorElement == null)
            {
                throw new System.InvalidOperationException(
                    $"Export Configuration is supposed to have a default selector defined. Invalid XML configuration at \"{configurationFilePath}\"");
            }

            if (exportSelectorsMap.TryGetValue(defaultSelectorElement.Value, out var selectorConfiguration))
            {
                // The default usage has no entity type (null). It only carries the selector
                // configuration.
                return new ExportSelectorUsage(null, selectorConfiguration);
            }

            throw new System.InvalidOperationException(
                $"Export configuration at \"{configurationFilePath}\" is invalid. The export default selector \"{defaultSelectorElement.Value}\" is not part of the configuration.");
        }

        private static void ReadExportSelectors(string configurationFilePath, XElement exportConfigElement, 
            out List<ExportSelectorConfiguration> exportSelectors, 
            out Dictionary<string, ExportSelectorConfiguration> exportSelectorsMap)
        {
            exportSelectors = new List<ExportSelectorConfiguration>();
            exportSelectorsMap = new Dictionary<string, ExportSelectorConfiguration>();

            // When the export element itself is missing, the whole expression is null and both out
            // collections stay empty.
            var selectorElements = exportConfigElement?.Element("selectors".ToXName())?.Elements("selector".ToXName());
            if (selectorElements == null)
            {
                return;
            }

            foreach (var exportSelectorConfiguration in ReadAsExportSelectors(selectorElements))
            {
                exportSelectors.Add(exportSelectorConfiguration);
                // The duplicate has already been appended to the list, but the exception aborts
                // loading, so that list is never returned.
                if (exportSelectorsMap.ContainsKey(exportSelectorConfiguration.Name))
                {
                    throw new System.InvalidOperationException(
                        $"Export configuration at \"{configurationFilePath}\" is invalid. The export selector name \"{exportSelectorConfiguration.Name}\" is a duplicate but must be unique.");
                }

                exportSelectorsMap.Add(exportSelectorConfiguration.Name, exportSelectorConfiguration);
            }
        }

        /// <summary>
        /// Wraps each package element in an ExportPackageConfiguration lazily and in document
        /// order.
        /// </summary>
        private static IEnumerable<ExportPackageConfiguration> ReadAsExportPackages(Dictionary<string, ExportSelectorConfiguration> exportSelectorsMap, IEnumerable<XElement> elements)
        {
            if (elements == null)
            {
                yield break;
            }

            foreach (XElement element in elements)
            {
                if(element == null)
                {
                    continue;
                }

                var packageConfiguration = ReadAsExportPackageConfiguration(exportSelectorsMap, element);
                if (packageConfiguration != null)
                {
                    yield return packageConfiguration;
                }
            }
        }

        /// <summary>
        /// Wraps each import package element lazily and in document order, like the export variant.
        /// </summary>
        private static IEnumerable<ImportPackageConfiguration> ReadAsImportPackages(IEnumerable<XElement> elements)
        {
            if (elements == null)
            {
                yield break;
            }

            foreach (XElement element in elements)
            {
                if(element == null)
                {
                    continue;
                }

                var packageConfiguration = ReadAsImportPackageConfiguration(element);
                if (packageConfiguration != null)
                {
                    yield return packageConfiguration;
                }
            }
        }
        
        private static IEnumerable<ExportSelectorConfiguration> ReadAsExportSelectors(IEnumerable<XElement> elements)
        {
            if (elements == null)
            {
                yield break;
            }

            foreach (XElement element in elements)
            {
                var exportSelectorConfiguration = ReadAsExportSelectorConfiguration(element);
                if (exportSelectorConfiguration != null)
                {
                    yield return exportSelectorConfiguration;
                }
            }
        }

        private static RuntimeBulkConfiguration ReadAsRuntimeBulkConfiguration(XElement element)
        {
            // The missing-element case and the unparsable case both fall back through ??. For
            // example, "abc" or "99999999999" gives null, which becomes 100. Nothing checks the
            // range, so 0 or negative numbers pass through.
            int batchSize = element?.Element("batch_size".ToXName())?.Value?.AsInt32() ?? Constants.Internals.DefaultBulkSizeInRows;
            int timeout = element?.Element("timeout".ToXName())?.Value?.AsInt32() ?? Constants.Internals.DefaultTimeOutInSeconds;

            return new RuntimeBulkConfiguration(batchSize, timeout); 
        }

        private static ExportSelectorConfiguration ReadAsExportSelectorConfiguration(XElement element)
        {
            // Attributes are read by plain names with no namespace, while the elements themselves
            // need the config namespace.
            var selectorName = element?.Attribute("name")?.Value;
            var selectorType = element?.Attribute("type")?.Value;
            return new ExportSelectorConfiguration(selectorName, selectorType);
        }
        
        private static ExportPackageConfiguration ReadAsExportPackageConfiguration(Dictionary<string, ExportSelectorConfiguration> exportSelectorsMap, XElement element)
        {
            // A package without a name element gets a null LogicalName. This also appears in error
            // messages for its selector references.
            var packageName = element?.Element("name".ToXName())?.Value;
            List<ExportSelectorUsage> exportSelectorUsages = new List<ExportSelectorUsage>();

            var selectorElements = element?.Element("selectors".ToXName())?.Elements("selector".ToXName());
            foreach (var exportSelectorUsage in ReadExportPackageSelectorUsages(packageName, exportSelectorsMap, selectorElements))
            {
                exportSelectorUsages.Add(exportSelectorUsage);
            }
            return new ExportPackageConfiguration(exportSelectorUsages, packageName); 
        }

        private static ImportPackageConfiguration ReadAsImportPackageConfiguration(XElement element)
        {
            // Import packages need no selector map. Only the name and the entity-type enforcements
            // are read.
            var packageName = element?.Element("name".ToXName())?.Value;
            List<ForcedImportEntityTypeConfiguration> importConfigurations
                = new List<ForcedImportEntityTypeConfiguration>();
            foreach (var forcedImportEntityType in ReadForcedEntityTypes(element
                ?.Element("entityTypeEnforcements".ToXName())?.Elements("entityTypeEnforcement".ToXName())))
            {
                importConfigurations.Add(forcedImportEntityType);
            }

            return new ImportPackageConfiguration(packageName, importConfigurations); 
        }

        private static IEnumerable<ForcedImportEntityTypeConfiguration> ReadForcedEntityTypes(
            IEnumerable<XElement> elements)
        {
            if (elements == null)
            {
                yield break;
            }

            foreach (XElement element in elements)
            {
                if(element == null)
                {
                    continue;
                }

                // The attribute gives the source type and the element text gives the forced type.
                // For example, entityType="A" with text B yields EntityType "A" and
                // ForcedEntityType "B".
                var entityType = element?.Attribute("entityType")?.Value;
                var selectorName = element?.Value;

                yield return new ForcedImportEntityTypeConfiguration(entityType, selectorName);
            }
        }
        
        private static IEnumerable<ExportSelectorUsage> ReadExportPackageSelectorUsages(string logicalPackageName, 
            Dictionary<string, ExportSelectorConfiguration> exportSelectorsMap, IEnumerable<XElement> elements)
        {
            if (elements == null)
            {
                yield break;
            }
            
            foreach (XElement element in elements)
            {
                if(element == null)
                {
                    continue;
                }

                // A missing entityType attribute leaves the usage's EntityType null, just like the
                // default selector.
                var entityType = element?.Attribute("entityType")?.Value;
                var selectorName = element.Value;
                // The selector name must match a name read by ReadExportSelectors exactly.
                // Otherwise this throws, and the message names only the package, not the selector.
                if (exportSelectorsMap.TryGetValue(selectorName, out var selectorConfiguration))
                {
                    yield return new ExportSelectorUsage(entityType, selectorConfiguration);
                }
                else
                {
                    throw new System.InvalidOperationException(
                        $"Runtime configuration contains an invalid export selector reference for the package \"{logicalPackageName}\".");
                }
            }
        }
        
        /// <summary>
        /// Parses with the invariant culture and returns null only on format or overflow errors.
        /// Callers apply it after ?.Value, so a null string never reaches the conversion.
        /// </summary>
        private static int? AsInt32(this string value)
        {
            // ReSharper disable once EmptyGeneralCatchClause
            try
            {
                return System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (System.OverflowException)
            {
            }
            catch (System.FormatException)
            {
            }

            return null;
        }

        /// <summary>
        /// All element lookups go through this, so an element that lacks the config namespace in
        /// the file is not found and is treated like a missing one.
        /// </summary>
        private static System.Xml.Linq.XName ToXName(this string elementName)
        {
            return System.Xml.Linq.XName.Get(elementName, "http://xml.torderel.de/pws/lug/dbm-runtime-config/v1");
        }
    }
}
