/*
 * Lets only client packages with a nonzero client number reach the subclass query. Every other
 * case, firm-wide and unknown packages included, gets an empty query.
 */
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal abstract class ClientOnlySelector : ExportSelectorBase
	{
		/// <summary>
		/// Sealed so subclasses cannot skip this check; they supply only
		/// GenerateSelectCommandForClient.
		/// </summary>
		public override sealed SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			Guard.ArgumentNotNull(productivity, "productivity");
			Guard.ArgumentNotNull(compositePackage, "compositePackage");

			if (productivity.ClientNumber == 0 ||
			    compositePackage.PackageType != CompositePackageType.ClientData)
			{
				return GenerateSelectCommandWithNonSelectingWhereClause(entity);
			}

			return GenerateSelectCommandForClient(productivity, compositePackage, entity);
		}

		protected abstract SqlCommand GenerateSelectCommandForClient(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity);
	}
}
