/*
 * Returns nothing for firm-wide packages and otherwise selects the entity's rows whose MDT_ZMSD_Nr
 * equals the productivity's client number. Client packages and unknown kinds share this filter,
 * and with client number 0 it picks the rows carrying 0.
 */
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class MandantenuebersichtExportSelector : ExportSelectorBase
	{
		public override SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			Guard.ArgumentNotNull(productivity, "productivity");
			Guard.ArgumentNotNull(compositePackage, "compositePackage");
			Guard.ArgumentNotNull(entity, "entity");

			if (compositePackage.PackageType == CompositePackageType.ChanceryData)
			{
				return GenerateSelectCommandWithNonSelectingWhereClause(entity);
			}

			string entityName = DatabaseUtilities.GenerateDatabaseEntityName(entity);
			var command = new SqlCommand("SELECT * FROM " + entityName + " WHERE MDT_ZMSD_Nr = @clientNumber");
			command.Parameters.AddWithValue("@clientNumber", productivity.ClientNumber);

			return command;
		}
	}
}
