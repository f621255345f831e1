/*
 * Selects only Category and objectId from the entity, for rows whose Category equals a client
 * number. That number is 0 for a firm-wide package and the productivity's client number for a
 * client package. Any other package kind throws.
 */
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class IdServerSelector : ExportSelectorBase
	{
		public override SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			Guard.ArgumentNotNull(productivity, "productivity");
			Guard.ArgumentNotNull(compositePackage, "compositePackage");

			string entityName = DatabaseUtilities.GenerateDatabaseEntityName(entity);

			switch (compositePackage.PackageType)
			{
				case CompositePackageType.ChanceryData:
					// Firm-wide packages always ask for Category 0, whatever client the
					// productivity carries. A client package with client number 0 returns the same
					// rows.
					return GenerateSelectCommand(entityName, 0);

				case CompositePackageType.ClientData:
					return GenerateSelectCommand(entityName, productivity.ClientNumber);

				default:
					throw new System.InvalidOperationException("Invalid call to IdServerSelector.GenerateSelectCommand");
			}
		}

		protected static SqlCommand GenerateSelectCommand(string entityName, int clientNumber)
		{
			var command = new SqlCommand(
				@"select	Category, objectId
                            from	" + entityName + @"
                            where	Category = @clientNumber");
			command.Parameters.AddWithValue("@clientNumber", clientNumber);
			return command;
		}
	}
}
