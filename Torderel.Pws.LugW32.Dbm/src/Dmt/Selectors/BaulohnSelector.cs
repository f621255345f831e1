/*
 * Base for selectors whose queries depend on the client's k1041 links. GenerateSelectCommand
 * forwards straight to the subclass hook, with no argument checks or package-kind switch of its
 * own. GenerateSelectForClientBaulohnTarifgebiete supplies a count query that subclasses embed as
 * a scalar subquery.
 */
using System.Data.SqlClient;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal abstract class BaulohnSelector : ExportSelectorBase
	{
	    protected abstract SqlCommand GenerateSelectCommandForBaulohn(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity);

		public override SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
            return GenerateSelectCommandForBaulohn(productivity, compositePackage, entity);
		}

		/// <summary>
		/// Counts k701 ids once per joined k1041 row, for the k714 row whose Mandant_ZMSD_Nr is the
		/// given number. A client with no such rows yields 0.
		/// </summary>
		protected SqlCommand GenerateSelectForClientBaulohnTarifgebiete(int clientNumber)
		{
			var command = new SqlCommand(
				@"select count(k701.objectId)
		            from torderel.k714 k714
			            inner join torderel.k701 k701
				            on	k714.Baul_MDT_Baulohn = k701.ownerId
			            inner join torderel.k1041 k1041
				            on	k701.Baulohn_Tarifgebiete = k1041.ownerId
		            where k714.Mandant_ZMSD_Nr = @clientNumber");
			command.Parameters.AddWithValue("@clientNumber", clientNumber);
			return command;
		}
	}
}
