/*
 * Reuses the parent's client query as a derived table and returns the k469 rows it owns through
 * Pak_Zeilen. The @clientNumber parameter added by the parent stays on the command, and the
 * parent's case selection and empty queries apply unchanged.
 */
using System.Data.SqlClient;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class AuswertungsPaketZeileSelector : AuswertungsPaketSelector
	{
        protected override SqlCommand GenerateSelectCommandForAuswertungsPaketeToExport(int clientNumber, string schema)
        {
            string k469Name = DatabaseUtilities.GenerateDatabaseEntityName(schema, "k469");
            var command = base.GenerateSelectCommandForAuswertungsPaketeToExport(clientNumber, schema);

            command.CommandText =
                @"select k469.*
                from " + k469Name + @" k469
                        ,(" + command.CommandText + @") k468
                where k468.Pak_Zeilen = k469.ownerId";
            return command;
        }
	}
}
