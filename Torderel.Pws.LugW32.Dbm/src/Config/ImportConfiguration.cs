/*
 * Holds the parsed import settings as immutable objects. Each package has a logical name and a
 * list of entity types whose type is forced to another type.
 */
using System.Collections.Generic;

namespace Torderel.Pws.Lug.Bazi.Config
{
    public class ImportConfiguration
    {
        public ImportConfiguration(IList<ImportPackageConfiguration> packages)
        {
            // A null list becomes an empty one, so Packages is never null.
            Packages = packages ?? new List<ImportPackageConfiguration>();
        }

        public IList<ImportPackageConfiguration> Packages { get; }
    }

    public class ImportPackageConfiguration
    {
        public ImportPackageConfiguration(string logicalName, IList<ForcedImportEntityTypeConfiguration> forcedImportEntityTypes)
        {
            LogicalName = logicalName;
            // The list is stored as given, without a null check. ConfigurationLoader always passes
            // a list, which may be empty.
            ForcedImportEntityTypes = forcedImportEntityTypes;
        }

        public string LogicalName { get; }
        public IList<ForcedImportEntityTypeConfiguration> ForcedImportEntityTypes { get; }
    }

    /// <summary>
    /// Maps one entity type (EntityType) to the type it must be imported as (ForcedEntityType).
    /// </summary>
    public class ForcedImportEntityTypeConfiguration
    {
        public ForcedImportEntityTypeConfiguration(string entityType, string forcedEntityType)
        {
            EntityType = entityType;
            ForcedEntityType = forcedEntityType;
        }

        public string EntityType { get;  }
        public string ForcedEntityType { get; }
    }
}
