/*
 * Imports one data-backup package at a time, on callbacks from the generic import base class.
 * Packages with an ".asc" extension are copied byte for byte into the configured content folder.
 * Table packages are first filtered by row count, the not-to-delete list and the client/chancery
 * split. They are then handed to a version-specific streaming routine over a SQL connection found
 * by database file name. Before a table is written, its contents are cleared at most once per
 * parameters object, and the cleared entities are tracked in a dictionary guarded by SyncRoot.
 * Every skipped or failed package is traced rather than thrown, except a failed table clear,
 * which is traced and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent;
using Torderel.Pws.Lug.Bazi.Data;
using ServiceBus = Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
	[CLSCompliant(false)]
	public class ImportBusinessProvider : ImportBusinessProviderBase<ImportParameters>
	{
		/// <summary>
		/// Holds the configured not-to-delete logical package names, lower-cased with the invariant
		/// culture so lookups ignore case.
		/// </summary>
		private HashSet<string> LogicalPackagesNotDoDelete
		{
			get;
			set;
		}

		/// <summary>
		/// Records, per parameters object, which database entities have already been cleared, so a
		/// second package for the same table appends instead of wiping the first one's rows.
		/// </summary>
		private Dictionary<ImportParameters, HashSet<string>> AlreadyDeletedDatabaseEntities { get; } = new Dictionary<ImportParameters, HashSet<string>>();

		/// <summary>
		/// Fills the not-to-delete set from the parameters once, at construction. Null entries are
		/// dropped, and names differing only in case collapse to one entry, e.g. "Abc" and "ABC"
		/// both become "abc".
		/// </summary>
		[InjectionConstructor]
		public ImportBusinessProvider(Framework.WorkItemModel.WorkItem workItem) : base(workItem, "__ImportParameters__")
		{
			if (Tracer.ShouldTrace(Level.Verbose, TraceCategories.Bazi))
				Tracer.Verbose(TraceCategories.Bazi, "Creating a new instance of ImportBusinessProvider #{0}", GetHashCode());

			LogicalPackagesNotDoDelete = new HashSet<string>();

			// ReSharper disable once PossibleNullReferenceException
			if (BusinessProviderComponent.Parameters != null && BusinessProviderComponent.Parameters.PackagesNotToDelete != null)
			{
				foreach (var packagesNotDoDelete in BusinessProviderComponent.Parameters.PackagesNotToDelete)
				{
					if (packagesNotDoDelete == null)
						continue;

					var lowerPackageName = packagesNotDoDelete.ToLowerInvariant();

					if (!LogicalPackagesNotDoDelete.Contains(lowerPackageName))
						LogicalPackagesNotDoDelete.Add(lowerPackageName);
				}
			}
		}

		protected override string TracingPrefix => "Import";

		/// <summary>
		/// Falls back to 0 when the parameters or the productivities are absent.
		/// </summary>
		protected override float NumberOfProductivities => BusinessProviderComponent?.Parameters?.Productivities?.GetCount() ?? 0;

		/// <summary>
		/// An empty string, not null, is returned when no source is configured.
		/// </summary>
		protected override string ImportSourcePath => BusinessProviderComponent?.Parameters?.Source ?? string.Empty;

		protected override string EntityTypeToImport => BusinessProviderComponent?.Parameters?.EntityTypeToImport;

		/// <summary>
		/// Copies an ".asc" package into the content folder, overwriting any file of the same name.
		/// It returns without writing when no parameters are set.
		/// </summary>
		protected override void OnImportAscContent(Action<long> onRowsStreamedCallback, ServiceBus.Contracts.Productivity productivity, PackageMetadata packageMetadata, DataStreamContent content)
		{
			using (Tracer.TraceMethod(this, productivity, packageMetadata, content))
			{
				Guard.ArgumentNotNull(productivity, nameof(productivity));
				Guard.ArgumentNotNull(packageMetadata, nameof(packageMetadata));
				Guard.ArgumentNotNull(content, nameof(content));

				var parameters = BusinessProviderComponent?.Parameters;

				if (parameters == null)
					return;

				var importDirectory = parameters.ContentDirectory;

				// Directory creation failures are only traced, so a missing folder surfaces as an
				// exception from File.Open below.
				EnsureDirectory(importDirectory);

				var extension = Path.GetExtension(content.PackageName);
				var filenameWithoutExt = Path.GetFileNameWithoutExtension(content.PackageName);
				var filenameWithExt = filenameWithoutExt;

				// The comparison is ordinal and case-sensitive, so "x.ASC" is skipped as a wrong
				// extension.
				if (string.CompareOrdinal(extension, ".asc") != 0)
				{
					if (Tracer.ShouldTrace(Level.Information, TraceCategories.DefaultBazi))
						Tracer.TraceMethod(TraceCategories.DefaultBazi, "Skipped package \"{0}\" because it has the wrong file extension.", content.PackageName);

					return;
				}

				// Only the extension was stripped above, so it is put back for every name except
				// "dmdummy" (any case). For example, "Table.asc" stays "Table.asc", while
				// "DmDummy.asc" is written as "DmDummy" with no extension.
				if (string.Compare(filenameWithoutExt, "dmdummy", StringComparison.OrdinalIgnoreCase) != 0)
					filenameWithExt += ".asc";

				if (filenameWithExt == null)
					throw new ArgumentOutOfRangeException(nameof(content), "content did not contain a package name.");

				// ReSharper disable once AssignNullToNotNullAttribute
				var targetFileName = Path.Combine(importDirectory, filenameWithExt);

				using (var stream = content.CreateReadableStream())
				using (var fileStream = File.Open(targetFileName, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					// Read returns 0 only at the end of the stream, which ends the loop. Each pass
					// writes exactly the bytes read, so a short final block is not padded.
					var buffer = new byte[4096];
					int bytes;

					do
					{
						bytes = stream.Read(buffer, 0, buffer.Length);

						if (bytes > 0)
							fileStream.Write(buffer, 0, bytes);
					}
					while (bytes > 0);

					fileStream.Flush();
				}
			}
		}

		/// <summary>
		/// Imports one table package into the database, or traces why it was skipped. The order
		/// matters: clearing happens before the row-count check, so an entity can be emptied even
		/// when its own package then adds nothing.
		/// </summary>
		protected override void OnImportCsvContent(
			Action<long> onRowsStreamedCallback,
			ImportParameters parameters,
			ServiceBus.Contracts.Productivity productivity,
			PackageMetadata packageMetadata,
			PackageDescription packageDescription,
			string schema,
			string tableName,
			string databaseEntityName,
			DataStreamContent content)
		{
			// Throws ArgumentNullException for the first null argument, checking productivity,
			// parameters, package metadata, package description and content in that order.
			CheckOnImportCsvContentNullArguments(parameters, productivity, packageMetadata, packageDescription, content);

			// ReSharper disable once PossibleNullReferenceException
			var databaseFileId = parameters.DatabaseFileName;

			// The connection is looked up by database file name. Without one, the package is
			// traced as an error and skipped, not thrown.
			if (!BusinessProviderComponent.Connections.TryGet(databaseFileId, out var sqlConnection))
			{
				if (Tracer.ShouldTrace(Level.Error, TraceCategories.Error))
					// ReSharper disable once AssignNullToNotNullAttribute
					Tracer.Error(TraceCategories.Error, "Error processing package \"{1}\" [{0}]. Could net get an active connection to \"{2}\".", content?.StreamIndex, content?.PackageName, databaseFileId);

				return;
			}
			// Discard tables and views to be written during import (except package descriptions marked as 'package not to delete')
			// or
			// include the tables with zero rows, so the table names can be imported

			if (packageMetadata.ExportedRows > 0 || packageDescription.LogicalName.IndexOf("k732", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				// Runs for packages with rows or whose logical name contains "k732".
				// DeleteDatabaseContent itself decides whether clearing is allowed and not already
				// done.
				DeleteDatabaseContent(parameters, packageDescription.LogicalName, databaseEntityName, sqlConnection);

				// A not-to-delete package is skipped only when DeleteBeforeImport is on. With it
				// off, such a package is imported like any other.
				if (parameters.DeleteBeforeImport && IsLogicalPackageMarkedAsNotToDelete(packageDescription.LogicalName))
				{
					TracePackageSkipReason(content, () => string.Format(CultureInfo.InvariantCulture, "Is marked as 'package not to delete'. Contained {0} rows.", packageMetadata.ExportedRows));
					return;
				}
			}

			// A "k732" package with zero rows reaches this point after the clearing step above and
			// stops here.
			if (packageMetadata.ExportedRows < 1)
			{
				TracePackageSkipReason(content, () => "It has no rows.");
				return;
			}

			// A client number of 0 marks a chancery import, so client-data packages are left out
			// of it.
			if (packageMetadata.PackageType == CompositePackageType.ClientData && productivity.ClientNumber == 0)
			{
				TracePackageSkipReason(content, () => "It contains client data but we are importing chancery data.");
				return;
			}

			// The streaming routine is chosen from the package metadata. A null result means the
			// metadata version has no implementation and the package is skipped.
			var importDataStreamAction = ImportCsvBusinessProviderImplementation.GetImplementation(packageMetadata);

			if (importDataStreamAction == null)
			{
				if (Tracer.ShouldTrace(Level.Error, TraceCategories.Error))
					Tracer.Error(TraceCategories.Error, "Error processing package \"{1}\" [{0}]. Unable to get implementation for package meta data version \"{2}\".", content?.StreamIndex, content?.PackageName, packageMetadata?.MetadataVersion);

				return;
			}

			// The runtime configuration is passed as null when no configuration service is
			// available.
			importDataStreamAction(onRowsStreamedCallback, ConfigurationService?.RuntimeConfiguration, packageMetadata, sqlConnection, schema, tableName, databaseEntityName, content);
		}

		/// <summary>
		/// Validates all arguments of OnImportCsvContent together, before any of them is used.
		/// </summary>
		private static void CheckOnImportCsvContentNullArguments(ImportParameters parameters, ServiceBus.Contracts.Productivity productivity, PackageMetadata packageMetadata, PackageDescription packageDescription, DataStreamContent content)
		{
			if (productivity == null)
				throw new ArgumentNullException(nameof(productivity));

			if (parameters == null)
				throw new ArgumentNullException(nameof(parameters));

			if (packageMetadata == null)
				throw new ArgumentNullException(nameof(packageMetadata));

			if (packageDescription == null)
				throw new ArgumentNullException(nameof(packageDescription));

			if (content == null)
				throw new ArgumentNullException(nameof(content));
		}

		/// <summary>
		/// This and the following handlers are called by the base class for packages it rejects.
		/// Each one only traces the reason, with null-safe access to content and metadata.
		/// </summary>
		protected override void OnMissingPackageMetadata(ServiceBus.Contracts.Productivity productivity, DataStreamContent content)
		{
			if (Tracer.ShouldTrace(Level.Critical, TraceCategories.Critical))
				// ReSharper disable once AssignNullToNotNullAttribute
				Tracer.Critical(TraceCategories.Critical, $"Skipped import of package \"{content?.PackageName}\" [{content?.StreamIndex}] due to invalid meta data.".AsCultureInvariant());
		}

		protected override void OnUnsupportedPackageMetadata(ServiceBus.Contracts.Productivity productivity, DataStreamContent content, PackageMetadata packageMetadata)
		{
			if (Tracer.ShouldTrace(Level.Critical, TraceCategories.Critical))
				// ReSharper disable once AssignNullToNotNullAttribute
				Tracer.Critical(TraceCategories.Critical, $"Skipped import of package \"{content?.PackageName}\" [{content?.StreamIndex}]. The package with meta data version of \"{packageMetadata?.MetadataVersion}\" and database version of \"{packageMetadata?.DatabaseVersion}\" is not supported by this version.".AsCultureInvariant());
		}

		protected override void OnInvalidPackageContentType(ServiceBus.Contracts.Productivity productivity, DataStreamContent content, PackageMetadata packageMetadata)
		{
			if (Tracer.ShouldTrace(Level.Critical, TraceCategories.Critical))
				// ReSharper disable once AssignNullToNotNullAttribute
				Tracer.Critical(TraceCategories.Critical, $"Skipped import of package \"{content?.PackageName}\" [{content?.StreamIndex}]. There is no handler for the package content type \"{packageMetadata?.PackageContentType}\".".AsCultureInvariant());
		}

		protected override void OnPackageAlreadyImported(ServiceBus.Contracts.Productivity productivity, DataStreamContent content)
		{
			if (Tracer.ShouldTrace(Level.Information, TraceCategories.Bazi))
				// ReSharper disable once AssignNullToNotNullAttribute
				Tracer.Information(TraceCategories.Bazi, $"Skipped package \"${content?.PackageName}\" [{content?.StreamIndex}]. The package has already been imported by a previous productivity and must only be imported once.".AsCultureInvariant());
		}

		protected override void OnPackageDescriptionMissing(ServiceBus.Contracts.Productivity productivity, DataStreamContent content)
		{
			if (Tracer.ShouldTrace(Level.Error, TraceCategories.Error))
				// ReSharper disable once AssignNullToNotNullAttribute
				Tracer.Error(TraceCategories.Error, $"Error processing package \"{content?.PackageName}\" [{content?.StreamIndex}]. Invalid deserialized package metadata. PackageDescription is missing.".AsCultureInvariant());
		}

		// ReSharper disable once UnusedParameter.Local
		protected override void OnPackageEntityTypeToImportMissing(ServiceBus.Contracts.Productivity productivity, DataStreamContent content)
		{
			if (Tracer.ShouldTrace(Level.Error, TraceCategories.Error))
				// ReSharper disable once AssignNullToNotNullAttribute
				Tracer.Error(TraceCategories.Error, $"Error processing package \"{content?.PackageName}\" [{content?.StreamIndex}]. There is no target entity inside the PackageDescription for the import type of \"{EntityTypeToImport}\".".AsCultureInvariant());
		}

		// ReSharper disable once UnusedParameter.Local
		protected override string GetImportProgressText(ServiceBus.Contracts.Productivity productivity, DataStreamContent content)
		{
			// The text is the display text of the productivity followed by the package name. With
			// null content it ends in a trailing space.
			var ordnungsbegriff = Facade.GetOrdnungsbegriffDisplayText(productivity);

			return "Importiere Inhalte der Datensicherung " + ordnungsbegriff + " " + content?.PackageName;
		}

		/// <summary>
		/// Takes the reason as a delegate so the message, such as the formatted row count, is built
		/// only when information tracing is enabled.
		/// </summary>
		private static void TracePackageSkipReason(DataStreamContent content, Func<string> getReason)
		{
			if (Tracer.ShouldTrace(Level.Information, TraceCategories.Bazi))
				Tracer.Information(TraceCategories.Bazi, "Skipped package\"{1}\" [{0}]. {2}", content?.StreamIndex, content?.PackageName, getReason?.Invoke());
		}

		/// <summary>
		/// Clears one database entity at most once per parameters object. Any exception, from
		/// command generation or execution, is traced and rethrown, so the import does not go on
		/// with the old rows in place.
		/// </summary>
		private void DeleteDatabaseContent(ImportParameters importParameters, string logicalName, string databaseEntityName, SqlConnection sqlConnection)
		{
			using (Tracer.TraceMethod(this, importParameters, logicalName, databaseEntityName))
			{
				try
				{
					// Returns without clearing when deletion is off, the package is marked not to
					// delete, or the entity has already been cleared.
					if (!MustBeDeleted(importParameters, logicalName, databaseEntityName))
						return;

					if (Tracer.ShouldTrace(Level.Information, TraceCategories.Bazi))
						Tracer.Information(TraceCategories.Bazi, "Generating delete command.");

					var deleteCommand = DatabaseUtilities.GenerateDeleteCommand(databaseEntityName);

					if (Tracer.ShouldTrace(Level.Information, TraceCategories.Bazi))
					{
						Tracer.Information(TraceCategories.Bazi, "Delete command is:{0}{1}", Environment.NewLine, deleteCommand);
						Tracer.Information(TraceCategories.Bazi, "Executing command.");
					}

				    // ReSharper restore PossibleNullReferenceException
					using (var command = new SqlCommand(deleteCommand, sqlConnection))
					{
						var executeNonQueryResult = command.ExecuteNonQuery();

						// A negative return value is traced as critical but does not stop the
						// import.
						if (executeNonQueryResult < 0 && Tracer.ShouldTrace(Level.Critical, TraceCategories.Critical))
							Tracer.Critical(TraceCategories.Critical, "Return code was {0}.", executeNonQueryResult);
					}

					// This point is reached only after ExecuteNonQuery succeeded, so a failed
					// delete is not recorded and a later package for the same entity tries it
					// again.
					var alreadyDeletedDatabaseEntities = GetAlreadyDeletedDatabaseEntities(importParameters);

					// Remember the database entity as have already been deleted during this import.
					lock (SyncRoot)
					{
						alreadyDeletedDatabaseEntities.Add(databaseEntityName);
					}
				}
				catch (Exception e)
				{
					if (Tracer.ShouldTrace(Level.Error, TraceCategories.Error))
					{
						Tracer.Error(TraceCategories.Error, "Failed to delete table contents.");
						Tracer.ErrorException(TraceCategories.Error, e);
					}

					throw;
				}
			}
		}

		/// <summary>
		/// Returns false for a null name. Otherwise it compares the lower-cased name against the
		/// set built in the constructor.
		/// </summary>
		private bool IsLogicalPackageMarkedAsNotToDelete(string logicalName)
		{
			if (logicalName == null)
				return false;

			var logicalNameLower = logicalName.ToLowerInvariant();

			return LogicalPackagesNotDoDelete.Contains(logicalNameLower);
		}

		/// <summary>
		/// Decides whether the entity still needs clearing for this import and records the decision
		/// as the traced return value. Entity names are compared case-sensitively, with the default
		/// string comparer of the HashSet.
		/// </summary>
		private bool MustBeDeleted(ImportParameters importParameters, string logicalName, string databaseEntityName)
		{
			using (var methodTrace = Tracer.TraceMethod(this, logicalName, databaseEntityName))
			{
				if (!importParameters.DeleteBeforeImport)
				{
					if (Tracer.ShouldTrace(Level.Information, TraceCategories.Bazi))
						Tracer.Information(TraceCategories.Bazi, "Delete not necessary because the ImportParameters.DeleteBeforeImport property is set to false.");

					return false;
				}

				if (IsLogicalPackageMarkedAsNotToDelete(logicalName))
				{
					if (Tracer.ShouldTrace(Level.Information, TraceCategories.Bazi))
						Tracer.Information(TraceCategories.Bazi, "Delete not necessary because the logical package name is part of the NotDoDelete hash set.");

					return false;
				}

				var alreadyDeletedDatabaseEntities = GetAlreadyDeletedDatabaseEntities(importParameters);

				var result = !alreadyDeletedDatabaseEntities.Contains(databaseEntityName);

				if (!result && Tracer.ShouldTrace(Level.Information, TraceCategories.Bazi))
					Tracer.Information(TraceCategories.Bazi, "Skipping delete because the entity has already been deleted once for this import operation.");

				Tracer.SetMethodReturnValue(methodTrace, result);
				return result;
			}
		}

		/// <summary>
		/// Returns the set of cleared entities for the given parameters, creating and storing an
		/// empty set on first use. The lookup and insert share one lock so concurrent callers get
		/// the same set.
		/// </summary>
		private HashSet<string> GetAlreadyDeletedDatabaseEntities(ImportParameters importParameters)
		{
			HashSet<string> alreadyDeletedDatabaseEntities;

			lock (SyncRoot)
			{
				if (!AlreadyDeletedDatabaseEntities.TryGetValue(importParameters, out alreadyDeletedDatabaseEntities))
					AlreadyDeletedDatabaseEntities.Add(importParameters, alreadyDeletedDatabaseEntities = new HashSet<string>());
			}

			return alreadyDeletedDatabaseEntities;
		}

		/// <summary>
		/// Creates the folder if needed. Failures are traced and not rethrown.
		/// </summary>
		private static void EnsureDirectory(string directory)
		{
			try
			{
				if (!Directory.Exists(directory))
					Directory.CreateDirectory(directory);
			}
			catch (Exception e)
			{
				if (Tracer.ShouldTrace(Level.Error, TraceCategories.Error))
				{
					Tracer.Error(TraceCategories.Error, "Failed to create directory \"{0}\".", directory);
					Tracer.ErrorException(TraceCategories.Error, e);
				}
			}
		}

		/// <summary>
		/// The base class is disposed first, and the per-import delete tracking is then emptied
		/// only on explicit disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				// ReSharper disable once PossibleNullReferenceException
				AlreadyDeletedDatabaseEntities?.Clear();
			}
		}
	}
}
