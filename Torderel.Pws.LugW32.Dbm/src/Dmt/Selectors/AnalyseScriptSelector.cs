/*
 * Selects the distinct k323 rows with AbfrageEbene 1 and Versionsnr 99 that own at least one k324
 * row, filtered by package kind. For a client package, that k324 row must carry the client's
 * MdtNr. For a firm-wide package, rows come back only when the client number is 0.
 */
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class AnalyseScriptSelector : ExportSelectorBase
	{
		public override SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
            Guard.ArgumentNotNull(productivity, "productivity");
            Guard.ArgumentNotNull(entity, "entity");

            string entityName = DatabaseUtilities.GenerateDatabaseEntityName(entity);
            string k324Name = DatabaseUtilities.GenerateDatabaseEntityName(entity.Schema, "k324");

            var command = new SqlCommand(
                @"SELECT DISTINCT
	                K323.*
                FROM " + entityName + @" K323,
		                " + k324Name + @" K324
                WHERE K323.AbfrageEbene = 1
	                AND K323.Versionsnr = 99
	                AND K323.Ergebnis_Set = K324.ownerId
	                AND (K324.MdtNr = @clientNumber and @isForClientData = 1 or @clientNumber = 0 and @isForTaxOfficeData = 1)");
            command.Parameters.AddWithValue("@clientNumber", productivity.ClientNumber);
			DecorateCommandWithPackageTypeParameters(command, compositePackage);
            return command;
		}
	}
}
