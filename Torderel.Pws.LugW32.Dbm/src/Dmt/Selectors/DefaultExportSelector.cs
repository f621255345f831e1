/*
 * Chooses among the base class's query builders by package kind and client number. Client packages
 * need a nonzero client and use its objectId range. Firm-wide packages need client number 0 and
 * use the fixed objectId limit. Unknown packages select the whole entity through
 * DatabaseUtilities.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
	internal class DefaultExportSelector : ExportSelectorBase
	{
		/// <summary>
		/// 	<para>Generates the select command for mandantenabhängige as well as kanzleiweite entities.</para>
		/// 	<para>Kanzleiweite entities without a productivity connection will return empty result set.</para>
		///   <para>In these cases, the select commands contain a condition that always evaluates to false.</para>
		/// </summary>
		public override SqlCommand GenerateSelectCommand(Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
		{
			Guard.ArgumentNotNull(productivity, "productivity");
			Guard.ArgumentNotNull(compositePackage, "compositePackage");
			Guard.ArgumentNotNull(entity, "entity");

			switch (compositePackage.PackageType)
			{
				case CompositePackageType.ClientData:
					if (productivity.ClientNumber == 0)
					{
						return GenerateSelectCommandWithNonSelectingWhereClause(entity);
					}

					return GenerateSelectCommandForClient(entity, productivity.ClientNumber);

				case CompositePackageType.ChanceryData:
					// A firm-wide package requested for a specific client exports nothing, so
					// firm-wide rows come only from a request with client number 0.
					if (productivity.ClientNumber != 0)
					{
						return GenerateSelectCommandWithNonSelectingWhereClause(entity);
					}

					return GenerateSelectCommandForTaxOffice(entity);

				case CompositePackageType.Unknown:
					return GenerateSelectCommand(entity);
				default:
					// Any other package kind fails here, with its value written into the message.
					throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture,
						"Unsupported arguments for the GenerateSelectCommand call during export. The composite package type is: \"{0}\".",
						compositePackage.PackageType));
			}
		}
	}
}
