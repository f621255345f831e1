/*
 * Context the environment supplies for a batch run. It reports the current element's position and
 * the batch size, collects messages per element, and gives indexed access to each element's
 * business object hierarchy. The batch hooks of EmptyBusinessObjectExtension receive it.
 */
using JetBrains.Annotations;
using System;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	/// <summary>
	/// Provides properties for batch executions.
	/// This interface is not supposed to be implemented by client code, but provided by the LUG environment.
	/// </summary>
	[PublicAPI]
	public interface IBatchExecutionContext
	{
		/// <summary>
		/// Represents the business objects index in the batch.
		/// <para>
		/// BatchObjectIndex is supported since protocol version 2.21.
		/// </para>
		/// </summary>
		int BatchObjectIndex
		{
			// Messages added through AddMessageForBatchListElement are filed under this index, so
			// it decides which element a message belongs to.
			get;
		}

		/// <summary>
		/// Represents the total size of the batch.
		/// </summary>
		int BatchListSize
		{
			// Total element count of the batch, independent of the current position.
			get;
		}

		/// <summary>
		/// Adds a message to a list which assigned to <see cref="BatchObjectIndex"/>.
		/// </summary>
		/// <param name="message">Message to add.</param>
		/// <remarks>If no message was created before, the message is automatically converted to a list with one element.</remarks>
		void AddMessageForBatchListElement(Message message);

		/// <summary>
		/// Gets <see cref="IBusinessObjectHierarchyElement"/> at given <paramref name="index"/>.
		/// </summary>
		/// <param name="index">Index to access <see cref="IBusinessObjectHierarchyElement"/>.</param>
		/// <returns><see cref="IBusinessObjectHierarchyElement"/> of given Element.</returns>
		IBusinessObjectHierarchyElement this[int index]
		{
			// Read-write indexer, so code holding the context can read or replace the hierarchy
			// stored for any element position, not only the current one.
			get;
			set;
		}

		/// <summary>
		/// Provides a list of messages that were assigned to certain element of the batch execution.
		/// </summary>
		/// <param name="index">The index of business object by which was adressed.</param>
		/// <param name="messageList">The messageslist of batch execution.</param>
		/// <returns>True if an element with the passed index was found, otherwise false.</returns>
		/// <remarks>This method is internal designated to be used to get a list of message stored for the execution context in a LugException.</remarks>
		bool TryGetMessagesForBatchExecutionElement(int index, out IBatchExecutionMessageList messageList);
	}
}
