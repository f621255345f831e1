/*
 * Class attribute recording which field holds the reference date of historical entries, together
 * with a sort index. Both are stored as plain ints, read-only after construction.
 */
using System;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes
{
	/// <summary>
	/// Use this attribute to specify if LUG should handle available historic entries or not.
	/// </summary>
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Class)]
	[PublicAPI]
	public sealed class LugHistPersAggAttribute : Attribute
	{
		/// <param name="referenceDateFieldId">Property attribute names are delivered by GlobalConst XML files</param>
		/// <param name="histPersAggSortIndex">if you want to pass the value this way, not only in datapath.</param>
		/// <remarks>
		/// Properties attribute names are delivered by GlobalConst XML files.
		/// </remarks>
		public LugHistPersAggAttribute(int referenceDateFieldId, int histPersAggSortIndex)
		{
			// Unlike LugSubPersAggAttribute, negative values are not turned into null here and are
			// kept as they are.
			this.ReferenceDateFieldId = referenceDateFieldId;
			this.HistPersAggSortIndex = histPersAggSortIndex;
		}

		public int ReferenceDateFieldId
		{
			get;
		}

		public int HistPersAggSortIndex
		{
			get;
		}
	}
}
