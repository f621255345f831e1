/*
 * Holds the state of one batch run: the index of the element being processed, four reusable
 * hierarchy element slots, and the messages collected per element index. Set BatchObjectIndex
 * before adding messages, because each message is filed under the current index and is later read
 * back by index.
 */
#region Using directives

using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

#endregion

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal class BatchExecutionContext : IBatchExecutionContext
    {
        #region Fields

        /// <summary>
        /// There are exactly four slots, so the indexer below throws IndexOutOfRangeException for
        /// any index outside 0 to 3.
        /// </summary>
        private IBusinessObjectHierarchyElement[] ReusableBusinessObjects { get; } = new IBusinessObjectHierarchyElement[4];

        #endregion

        #region Constructors & Destructors

        public BatchExecutionContext()
        {
            MessagesPerBatchListElement = new Dictionary<int, BatchExecutionMessageList>();
        }

        #endregion

        #region Properties

        private IDictionary<int, BatchExecutionMessageList> MessagesPerBatchListElement { get; }

        public int BatchObjectIndex { get; set; }

        public int BatchListSize { get; set; }

        #endregion

        #region Methods

        public void AddMessageForBatchListElement(Message message)
        {
            // Null messages are dropped silently. So are all messages while the index is negative,
            // which means nothing is recorded until BatchObjectIndex is zero or more.
            if (message == null || BatchObjectIndex < 0)
            {
                return;
            }

            // The first message for an index creates that index's list. For example, index 2 gets
            // a list with BatchIndex 2, and later messages while the index is 2 are appended to
            // it.
            if (!MessagesPerBatchListElement.TryGetValue(BatchObjectIndex, out var messages))
            {
                messages = new BatchExecutionMessageList(BatchObjectIndex);
                MessagesPerBatchListElement.Add(BatchObjectIndex, messages);
            }

            messages.AddMessage(message);
        }

        public IBusinessObjectHierarchyElement this[int index]
        {
            get => ReusableBusinessObjects[index];
            set => ReusableBusinessObjects[index] = value;
        }

        public bool TryGetMessagesForBatchExecutionElement(int index,
            out IBatchExecutionMessageList messageList)
        {
            // An index that never received a message returns false and a null list.
            var result = MessagesPerBatchListElement.TryGetValue(index, out var batchMessageList);
            messageList = batchMessageList;
            return result;
        }

        #endregion
    }
}
