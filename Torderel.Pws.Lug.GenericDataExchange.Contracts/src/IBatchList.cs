using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	/// <summary>
	/// Represents the collection of the business objects which are to be processed in the batch call.
	/// </summary>
	[PublicAPI]
	public interface IBatchList : IEnumerable<Tuple<object, int>>
	{
		/// <summary>
		/// Will be called by the framework and defines the way the business objects are sorted internally before processing.
		/// The default sorting mechanism conforms to the positions within the incoming enumeration.
		/// </summary>
		/// <typeparam name="TKey">Type of the sort key.</typeparam>
		/// <param name="keySelector">Sorting definition lamda expression</param>
		/// <returns>Resulting sorted object for feedback to the framework.</returns>
		IBatchList OrderBy<TKey>(Func<object, int, TKey> keySelector);
	}
}
