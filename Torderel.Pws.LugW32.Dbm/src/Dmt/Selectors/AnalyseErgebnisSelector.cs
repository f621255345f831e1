/*
 * For a client package with a nonzero client number, selects the entity's rows that belong to that
 * client by MdtNr and whose owner is a k323 row with AbfrageEbene 1 and Versionsnr 99. Every other
 * case is handled by ClientOnlySelector, which returns an empty query.
 */
using System.Data.SqlClient;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class AnalyseErgebnisSelector : ClientOnlySelector
	{
		protected override sealed SqlCommand GenerateSelectCommandForClient(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			string entityName = DatabaseUtilities.GenerateDatabaseEntityName(entity);
			string k323Name = DatabaseUtilities.GenerateDatabaseEntityName(entity.Schema, "k323");

			var command = new SqlCommand(
				@"select	k324.*
                  from	" + entityName + @" k324
		                    ," + k323Name + @" k323
                  where	k323.AbfrageEbene = 1
	                  and	k323.Versionsnr = 99
	                  and	k323.Ergebnis_Set = k324.ownerId
	                  and	k324.MdtNr = @clientNumber");
			command.Parameters.AddWithValue("@clientNumber", productivity.ClientNumber);
			return command;
		}
	}
}
