/*
 * The packages of an export or import: a package has a logical name and the database entities (schema and
 * table) it reads from or writes to, one per entity type. A package's description travels in its metadata,
 * so these are data contracts of the module's metadata namespace.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Pws.Lug.Bazi
{
    [DataContract(Namespace = "http://xml.torderel.de/pws/lug/dbm")]
    public class DatabaseEntityDescription
    {
        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string Schema { get; set; }

        [DataMember]
        public string TableName { get; set; }
    }

    [CollectionDataContract(ItemName = "Entity", Namespace = "http://xml.torderel.de/pws/lug/dbm")]
    public class DatabaseEntityDescriptionCollection : List<DatabaseEntityDescription>
    {
        /// <summary>The entity of the type (compared ordinally), null when the package has none.</summary>
        public DatabaseEntityDescription FindByEntityType(string entityType)
        {
            return this.FirstOrDefault(e => string.CompareOrdinal(e.EntityType, entityType) == 0);
        }
    }

    [DataContract(Namespace = "http://xml.torderel.de/pws/lug/dbm")]
    public class PackageDescription
    {
        /// <summary>The description of the container package that every productivity of a shuttle file ends with.</summary>
        public static PackageDescription DummyPackage { get; } = new PackageDescription { LogicalName = "__Container" };

        [DataMember]
        public string LogicalName { get; set; }

        [DataMember]
        public DatabaseEntityDescriptionCollection Entities { get; set; } = new DatabaseEntityDescriptionCollection();
    }

    public class PackageDescriptionCollection : Collection<PackageDescription>
    {
        /// <summary>The package with the logical name (compared without regard to case), null when there is none.</summary>
        public PackageDescription FindByLogicalName(string logicalName)
        {
            return this.FirstOrDefault(p => string.Equals(p.LogicalName, logicalName, StringComparison.OrdinalIgnoreCase));
        }

        protected override void InsertItem(int index, PackageDescription item)
        {
            Guard.ArgumentNotNull(item, Constants.Internals.Classes.PackageDescriptionCollection.Arguments.Item);
            base.InsertItem(index, item);
        }
    }
}
