/*
 * Collects data paths and productivity entries in two lists created by the constructor. The
 * properties hand out those same live lists, so callers can add through them as well as through
 * the Add methods.
 */
using System.Collections.Generic;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
    public class ProductivityInfo
    {
		private readonly List<string> dataPaths;
		private readonly List<LugProductivity> productivities;

		public IList<string> DataPaths
		{
			get
			{
				return this.dataPaths;
			}
		}

		public IList<LugProductivity> Productivities
		{
			get
			{
				return this.productivities;
			}
		}

		public bool IsValid { get; set; } = true;

		public ProductivityInfo()
		{
			this.dataPaths = new List<string>();
			this.productivities = new List<LugProductivity>();
		}

		public void AddDataPath(string dataPath)
		{
			this.dataPaths.Add(dataPath);
		}

		/// <summary>
		/// AddRange throws on a null sequence and keeps duplicates.
		/// </summary>
		public void AddCentralClientGuids(IEnumerable<LugProductivity> newProductivities)
		{
			this.productivities.AddRange(newProductivities);
		}
	}
}
