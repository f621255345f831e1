/*
 * Builds the row query for one entity according to the package kind. Client packages get the rows
 * inside the client's objectId range. Firm-wide packages get the rows inside the range looked up
 * for client number 0. Packages of unknown kind get every row. A client package with client number
 * 0 gets a query that returns no rows.
 */
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class AllSelector : ExportSelectorBase
	{
		public override SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			Guard.ArgumentNotNull(productivity, "productivity");
			Guard.ArgumentNotNull(compositePackage, "compositePackage");

			string entityName = DatabaseUtilities.GenerateDatabaseEntityName(entity);

			switch (compositePackage.PackageType)
			{
				case CompositePackageType.ClientData:
					// A client package without a client (number 0) exports no rows of this entity.
					if (productivity.ClientNumber == 0)
					{
						return GenerateSelectCommandWithNonSelectingWhereClause(entityName);
					}
					
					return CreateSelectCommand(productivity, compositePackage, entityName);

				case CompositePackageType.ChanceryData:
					return CreateSelectCommand(productivity, compositePackage, entityName);

				case CompositePackageType.Unknown:
					return new SqlCommand("select * from " + entityName);
				default:
					throw new System.InvalidOperationException("Invalid call to AllSelector.GenerateSelectCommand");
			}

		}

		private static SqlCommand CreateSelectCommand(Productivity productivity, CompositePackage compositePackage, string entityName)
		{
			// GetClientNumber maps every non-client package to 0, so a firm-wide package always
			// uses the boundaries for client 0, whatever client the productivity carries.
			var objectIdBoundaries = DatabaseUtilities.RetrieveObjectIdBoundaries(GetClientNumber(compositePackage.PackageType, productivity.ClientNumber));

			var command = new SqlCommand("select * from " + entityName + " where objectId between @lowerObjectId and @upperObjectId");
			DecorateCommandWithIdBoundaryParameters(command, objectIdBoundaries);

			return command;
		}

		private static int GetClientNumber(CompositePackageType packageType, int clientNumber)
		{
			switch(packageType)
			{
				case CompositePackageType.ClientData:
					return clientNumber;
				default:
					return 0;
			}
		}
	}
}
