/*
 * An export selector that selects no rows from the entity's table. Its command still returns the
 * table's columns, so callers get the schema without any data.
 */
using System.Linq;
using System.Data.SqlClient;

using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.Diagnostics;

using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
    internal class NothingSelector : ExportSelectorBase
    {
        public override SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
        {
            Guard.ArgumentNotNull(productivity, "productivity");
            Guard.ArgumentNotNull(compositePackage, "compositePackage");

            string entityTableName = DatabaseUtilities.GenerateDatabaseEntityName(entity);

            // "where 1 = 0" is never true, so the query returns an empty result set that still
            // carries the column list of the table named by GenerateDatabaseEntityName.
            return new SqlCommand(string.Format("select * from {0} where 1 = 0", entityTableName));
        }
    }
}
