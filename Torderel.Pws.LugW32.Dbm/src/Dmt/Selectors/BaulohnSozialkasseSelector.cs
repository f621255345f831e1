/*
 * Selects k1002 rows inside the objectId range retrieved for the productivity's client number, but
 * only when the package kind fits. A client package needs a positive count from
 * GenerateSelectForClientBaulohnTarifgebiete. A firm-wide package needs client number 0.
 */
using System.Data.SqlClient;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class BaulohnSozialkasseSelector : BaulohnSelector
	{
		protected override sealed SqlCommand GenerateSelectCommandForBaulohn(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			var innerCommand = GenerateSelectForClientBaulohnTarifgebiete(productivity.ClientNumber);

		    innerCommand.CommandText =
		        @"select	k1002.*
                from	torderel.k1002 k1002
                where	k1002.objectId between @lowerObjectId and @upperObjectId
	                and	(   (" + innerCommand.CommandText + @") > 0 and @isForClientData = 1 or @isTaxOfficeQuery = 1 and @isForTaxOfficeData = 1)";

            var objectIdBoundaries = DatabaseUtilities.RetrieveObjectIdBoundaries(productivity.ClientNumber);
            
            // With client number 0, a client package still exports rows if the count for client 0
            // is above zero, while a firm-wide package exports the range for 0.
            innerCommand.Parameters.AddWithValue("@isTaxOfficeQuery", productivity.ClientNumber == 0);
            DecorateCommandWithIdBoundaryParameters(innerCommand, objectIdBoundaries);
            DecorateCommandWithPackageTypeParameters(innerCommand, compositePackage);

		    return innerCommand;
		}
	}
}
