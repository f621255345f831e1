/*
 * Selects k1000 rows inside the objectId range retrieved for the productivity's client number, but
 * only when the package kind fits. A client package needs a positive count from
 * GenerateSelectForClientBaulohnTarifgebiete. A firm-wide package needs client number 0.
 */
using System.Data.SqlClient;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class BaulohnBauBrancheSelector : BaulohnSelector
	{
		protected override sealed SqlCommand GenerateSelectCommandForBaulohn(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			var innerCommand = GenerateSelectForClientBaulohnTarifgebiete(productivity.ClientNumber);

		    // The count query becomes a scalar subquery. Its @clientNumber parameter stays on the
		    // same command, so the outer text relies on that name.
		    innerCommand.CommandText =
		        @"select	k1000.*
                from	torderel.k1000 k1000
                where	k1000.objectId between @lowerObjectId and @upperObjectId
		            and (	(" + innerCommand.CommandText + @") > 0 and @isForClientData = 1 or @isTaxOfficeQuery = 1 and @isForTaxOfficeData = 1)";

		    var objectIdBoundaries = DatabaseUtilities.RetrieveObjectIdBoundaries(productivity.ClientNumber);
            
            innerCommand.Parameters.AddWithValue("@isTaxOfficeQuery", productivity.ClientNumber == 0);
            DecorateCommandWithIdBoundaryParameters(innerCommand, objectIdBoundaries);
            DecorateCommandWithPackageTypeParameters(innerCommand, compositePackage);
		    
		    return innerCommand;
		}
	}
}
