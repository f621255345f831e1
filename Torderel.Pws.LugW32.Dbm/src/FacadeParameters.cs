/*
 * The parameters and results of the Facade's operations, as the native program fills and reads them:
 * export (which productivities and packages, from which database and entity type, into which file, with
 * which password), import (from which file, into which database and entity type, what is deleted first,
 * where legacy file contents go), streaming from one database into another, and the file's metadata.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.Bazi
{
    [CLSCompliant(false)]
    public class ExportParameters
    {
        public IProductivityCollectionForNativeUsage Productivities { get; } = new ProductivityCollection();

        public PackageDescriptionCollection Packages { get; } = new PackageDescriptionCollection();

        public string DatabaseVersion { get; set; }

        public string DatabaseFileName { get; set; }

        public string EntityTypeToExportFrom { get; set; }

        public string BackupPath { get; set; }

        public string BackupFile { get; set; }

        public string BackupDescription { get; set; }

        public PasswordContainer Password { get; set; } = new PasswordContainer();

        public UpdateProgressBar ProgressBarUpdater { get; set; }
    }

    [CLSCompliant(false)]
    public class ImportParameters
    {
        public IProductivityCollectionForNativeUsage Productivities { get; } = new ProductivityCollection();

        public string Source { get; set; }

        public PasswordContainer Password { get; set; } = new PasswordContainer();

        public UpdateProgressBar ProgressBarUpdater { get; set; }

        /// <summary>Logical names of the packages whose tables keep their rows.</summary>
        public IEnumerable<string> PackagesNotToDelete { get; set; }

        public string EntityTypeToImport { get; set; }

        /// <summary>The folder that receives the contents of a legacy (DMT) backup.</summary>
        public string ContentDirectory { get; set; }

        public string DatabaseFileName { get; set; }

        public bool DeleteBeforeImport { get; set; }
    }

    [CLSCompliant(false)]
    public class StreamDatabaseParameters
    {
        public IProductivityCollectionForNativeUsage Productivities { get; } = new ProductivityCollection();

        public PackageDescriptionCollection Packages { get; } = new PackageDescriptionCollection();

        public string SourceDatabaseFileName { get; set; }

        public string TargetDatabaseFileName { get; set; }

        public string EntityTypeToStreamFrom { get; set; }

        public string EntityTypeToStreamTo { get; set; }

        public UpdateProgressBar ProgressBarUpdater { get; set; }
    }

    public class QueryFileMetadataResult
    {
        /// <summary>The database version the file was written with.</summary>
        public string Version { get; set; }

        public IProductivityCollectionForNativeUsage Productivities { get; } = new ProductivityCollection();
    }
}
