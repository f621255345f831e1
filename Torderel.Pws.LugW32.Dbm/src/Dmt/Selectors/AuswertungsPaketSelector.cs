/*
 * Selects rows for export in three cases. A firm-wide package with client number 0 gets the
 * entity's rows below the fixed objectId limit of GenerateSelectCommandForTaxOffice. A client
 * package with a nonzero client number gets the k468 packages linked to that client. Every other
 * combination gets an empty query. The client query is virtual, so AuswertungsPaketZeileSelector
 * can wrap it.
 */
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class AuswertungsPaketSelector : ExportSelectorBase
	{
		public override SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			Guard.ArgumentNotNull(productivity, "productivity");
			Guard.ArgumentNotNull(compositePackage, "compositePackage");
			Guard.ArgumentNotNull(entity, "entity");

			string entityName = DatabaseUtilities.GenerateDatabaseEntityName(entity);

			switch(compositePackage.PackageType)
			{
				case CompositePackageType.ChanceryData:
					if (productivity.ClientNumber == 0 && compositePackage.PackageType == CompositePackageType.ChanceryData)
					{
						return GenerateSelectCommandForTaxOffice(entity);
					}
					// Breaking out of the switch, as unknown kinds also do, leads to the empty
					// query below.
					break;
				case CompositePackageType.ClientData:
					if (productivity.ClientNumber != 0 && compositePackage.PackageType == CompositePackageType.ClientData)
					{
						return GenerateSelectCommandForAuswertungsPaketeToExport(productivity.ClientNumber, entity.Schema);
					}
					break;
			}

			return GenerateSelectCommandWithNonSelectingWhereClause(entityName);
		}

	    /// <summary>
	    /// Returns the k468 rows whose PaketNr belongs to a package reached from the client's k714
	    /// row through k721 and k467. The outer k468 table takes the given schema, while the inner
	    /// tables use the fixed torderel schema.
	    /// </summary>
	    protected virtual SqlCommand GenerateSelectCommandForAuswertungsPaketeToExport(int clientNumber, string schema)
	    {
            string k468Name = DatabaseUtilities.GenerateDatabaseEntityName(schema, "k468");

            var command = new SqlCommand(
                @"select	k468.*
                from	" + k468Name + @" k468
                where	k468.PaketNr in (
	                select	k468.PaketNr
	                from	torderel.k467 k467
			                ,torderel.k468 k468
			                ,torderel.k714 k714
			                ,torderel.k721 k721
	                where	k467.ownerId_VerbPaket = k468.ownerId
		                and	k467.PaketNr_VerbPaket = k468.PaketNr
		                and	k714.Mandant_ZMSD_Nr = @clientNumber
		                and	k714.MDT_Einstellungen = k721.ownerId
		                and	k721.MDTPakete = k467.ownerId
                )");

            command.Parameters.AddWithValue("@clientNumber", clientNumber);
            return command;
        }
	}
}
