/*
 * Holds the query builders shared by export selectors: an empty query, a whole-entity query, a
 * client query bounded by the objectId range DatabaseUtilities gives for a client number, and a
 * firm-wide query bounded by a fixed objectId limit. Helpers add the range and package-kind
 * parameters and return the same command they were given. Subclasses decide per package kind which
 * builder to call.
 */
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal abstract class ExportSelectorBase : IExportSelector
	{
		public abstract SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity);

		protected static SqlCommand GenerateSelectCommandWithNonSelectingWhereClause(DatabaseEntityDescription entity)
		{
			return GenerateSelectCommandWithNonSelectingWhereClause(DatabaseUtilities.GenerateDatabaseEntityName(entity));
		}

		protected static SqlCommand GenerateSelectCommandWithNonSelectingWhereClause(string entityName)
		{
			Guard.ArgumentNotNull(entityName, "entityName");
			// 1 = 0 is never true, so the query returns no rows but still yields the entity's
			// columns.
			return new SqlCommand("select * from " + entityName + " where 1 = 0");
		}

		protected static SqlCommand GenerateSelectCommand(DatabaseEntityDescription entity)
		{
			return new SqlCommand(DatabaseUtilities.GenerateSelectCommand(DatabaseUtilities.GenerateDatabaseEntityName(entity)));
		}

		protected static SqlCommand GenerateSelectCommandForClient(DatabaseEntityDescription entity, int clientNumber)
		{
			return GenerateSelectCommandForClient(DatabaseUtilities.GenerateDatabaseEntityName(entity), clientNumber);
		}

		protected static SqlCommand GenerateSelectCommandForClient(string entityName, int clientNumber)
		{
			ObjectIdBoundary boundaries = DatabaseUtilities.RetrieveObjectIdBoundaries(clientNumber);

			var command = new SqlCommand("select * from " + entityName + " where objectId between @lowerObjectId and @upperObjectId");
			DecorateCommandWithIdBoundaryParameters(command, boundaries);

			return command;
		}

		protected static SqlCommand GenerateSelectCommandForTaxOffice(DatabaseEntityDescription entity)
		{
			return GenerateSelectCommandForTaxOffice(DatabaseUtilities.GenerateDatabaseEntityName(entity));
		}

		protected static SqlCommand GenerateSelectCommandForTaxOffice(string entityName)
		{
			// Firm-wide rows are those with objectId below this constant. Because it is passed as
			// a long, the parameter is a bigint.
			var command = new SqlCommand("select * from " + entityName + " where objectId < @objectId");
            command.Parameters.AddWithValue("@objectId", 1000000000000L);
			return command;
		}

		protected static SqlCommand DecorateCommandWithIdBoundaryParameters(SqlCommand command, ObjectIdBoundary boundaries)
		{
			Guard.ArgumentNotNull(command, "command");
			Guard.ArgumentNotNull(boundaries, "boundaries");

			command.Parameters.AddWithValue("@lowerObjectId", boundaries.LowerBoundary);
			command.Parameters.AddWithValue("@upperObjectId", boundaries.UpperBoundary);
			return command;
		}

		/// <summary>
		/// Adds two bit flags. Exactly one is true for a client or firm-wide package, and both are
		/// false for any other kind, so the flag branches of the queries then match nothing.
		/// </summary>
		protected static SqlCommand DecorateCommandWithPackageTypeParameters(SqlCommand command, CompositePackage compositePackage)
		{
			Guard.ArgumentNotNull(command, "command");
			Guard.ArgumentNotNull(compositePackage, "compositePackage");

			command.Parameters.AddWithValue("@isForClientData", compositePackage.PackageType == CompositePackageType.ClientData);
			command.Parameters.AddWithValue("@isForTaxOfficeData", compositePackage.PackageType == CompositePackageType.ChanceryData);
			return command;
		}
	}
}
