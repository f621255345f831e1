/*
 * Read-only sequence of one batch element's messages plus a success flag;
 * TryGetMessagesForBatchExecutionElement hands it out.
 */
using System.Collections.Generic;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	/// <summary>
	/// Extends <see cref="IEnumerable{T}"/> of <see cref="Message"/> with an indicator whether the batch execution of an element was successful.
	/// </summary>
	public interface IBatchExecutionMessageList : IEnumerable<Message>
	{
		/// <summary>
		/// Gets a value indicating whether a batch execution of certain element was successful.
		/// </summary>
		/// <value>if value is trues, all warn and info messages will be treated as Success, if value is false there is a BadInput message or at least on error message.</value>
		bool IsSuccessful
		{
			// False once a BadInput or error message is present, and true when only warning and
			// info messages exist.
			get;
		}
	}
}
