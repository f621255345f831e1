/*
 * Finds which selector type serves an entity in an export package and builds a fresh instance of
 * it. The configured entry for a package name and entity type is looked up once in the
 * configuration service and then cached in Map. The entry's type key is resolved through the type
 * catalog, and the object is built by the work item and checked to be an IExportSelector.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.Bazi.Config;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class ExportSelectorFactory : WorkItem, IExportSelectorFactory
	{
		private ITypeCatalog TypeCatalog { get; set; }
		private DbmConfigurationService ConfigurationService { get; set; }
		/// <summary>
		/// Cache from CreateKey to the chosen selector entry, not to an instance. It only grows and
		/// lives as long as the factory.
		/// </summary>
		private Dictionary<string, ExportSelectorUsage> Map { get; set; }

		public ExportSelectorFactory(ITypeCatalog typeCatalog, DbmConfigurationService dbmConfigurationService)
		{
			Guard.ArgumentNotNull(typeCatalog, "typeCatalog");
			Guard.ArgumentNotNull(dbmConfigurationService, "dbmConfigurationService");

			TypeCatalog = typeCatalog;
			ConfigurationService = dbmConfigurationService;
			Map = new Dictionary<string, ExportSelectorUsage>();
		}

		public IExportSelector Create(string logicalName, string entityType)
		{
			string key = CreateKey(logicalName, entityType);
			ExportSelectorUsage exportSelectorConfiguration;

			if (Map.TryGetValue(key, out exportSelectorConfiguration))
			{
				return Create(exportSelectorConfiguration);
			}

			ExportPackageConfiguration exportConfiguration = GetExportConfigurationByLogicalName(logicalName);
			if (exportConfiguration == null)
			{
				// A package name missing from configuration falls back to the default selector.
				exportSelectorConfiguration = ConfigurationService.ExportConfiguration.DefaultSelector;
			}
			else
			{
				// An entry whose entity type matches, ignoring case, wins. Otherwise the entry
				// with an empty entity type serves, and with neither the result is null.
				exportSelectorConfiguration =
					exportConfiguration.Selectors.FirstOrDefault(
						p =>
						string.Compare(p.EntityType, entityType, StringComparison.OrdinalIgnoreCase) ==
						0) ?? exportConfiguration.Selectors.FirstOrDefault(p => String.IsNullOrEmpty(p.EntityType));
			}

			// Stores the entry under the key just found missing, even when it is null. The guard
			// in the next Create overload rejects a null entry.
			Map.Add(key, exportSelectorConfiguration);
			return Create(exportSelectorConfiguration);

		}

		public IExportSelector Create(ExportSelectorUsage exportSelectorUsage)
		{
			return Create(TypeCatalog, this, exportSelectorUsage);
		}

		public IExportSelector Create(ITypeCatalog typeCatalog, WorkItem builderWorkItem, ExportSelectorUsage exportSelectorUsage)
		{
			Guard.ArgumentNotNull(exportSelectorUsage, "exportSelectorUsage");
			return Create(typeCatalog, builderWorkItem, exportSelectorUsage.Selector);
		}

		private ExportPackageConfiguration GetExportConfigurationByLogicalName(string logicalName)
		{
			return ConfigurationService.ExportConfiguration.Packages.FirstOrDefault(
				p => string.Compare(p.LogicalName, logicalName, StringComparison.OrdinalIgnoreCase) == 0);
		}

		private static string CreateKey(string logicalName, string entityType)
		{
			// Example: package "Lohn" and entity "K100" give the key "LOHNK100", so cache lookups
			// ignore case like the configuration matches do.
			return (logicalName + entityType).ToUpperInvariant();
		}

		private static IExportSelector Create(ITypeCatalog typeCatalog, WorkItem builderWorkItem, ExportSelectorConfiguration exportSelectorConfiguration)
		{
			Guard.ArgumentNotNull(typeCatalog, "typeCatalog");
			Guard.ArgumentNotNull(builderWorkItem, "builderWorkItem");
			Guard.ArgumentNotNull(exportSelectorConfiguration, "exportSelectorConfiguration");

			Type exportSelectorType = typeCatalog.GetRegisteredType(exportSelectorConfiguration.TypeKey);
			if (exportSelectorType == default(Type))
			{
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The export selector type of name \"{0}\" is not part of the component type catalog.", exportSelectorConfiguration.TypeKey));
			}

			// AddNew builds the instance inside the work item. The as cast yields null for a type
			// that lacks IExportSelector.
			var retVal = builderWorkItem.Items.AddNew(exportSelectorType) as IExportSelector;
			if (retVal == null)
			{
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The export selector \"{0}\" does not implement the IExportSelector interface.", exportSelectorType.Name));
			}
			// Removed from the work item's items at once, so each call returns a new object the
			// caller holds alone.
			builderWorkItem.Items.Remove(retVal);

			return retVal;
		}
	}
}
