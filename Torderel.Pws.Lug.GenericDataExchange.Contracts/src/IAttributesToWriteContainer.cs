/*
 * Contract for objects that expose the attribute names to be written and accept a complete
 * replacement of that set through OverrideAttributesToWrite.
 */
using System.Collections.Generic;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	public interface IAttributesToWriteContainer
	{
		/// <summary>
		/// Enumeration of the attribute names that shall be written.
		/// </summary>
		IEnumerable<string> AttributesToWrite
		{
			get;
		}

		/// <summary>
		/// Overrides attributes to write.
		/// </summary>
		/// <param name="newAttributesToWrite">
		/// Enumeration of the attribute names that shall be written.
		/// </param>
		void OverrideAttributesToWrite(IEnumerable<string> newAttributesToWrite);
	}
}
