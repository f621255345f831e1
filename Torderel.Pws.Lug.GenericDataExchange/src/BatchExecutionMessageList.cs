/*
 * Collects the messages of one batch element and tracks whether the element succeeded. It starts
 * as successful and becomes unsuccessful on the first message with Error severity. No later
 * message can set it back.
 */
#region Using directives

using System.Collections;
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

#endregion

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal class BatchExecutionMessageList : IBatchExecutionMessageList
    {
        #region Fields

        private readonly IList<Message> messages;

        #endregion

        #region Properties

        public int BatchIndex { get; }
        public bool IsSuccessful { get; private set; }

        #endregion

        #region Constructors & Destructors

        public BatchExecutionMessageList(int batchIndex)
        {
            BatchIndex = batchIndex;
            IsSuccessful = true;
            messages = new List<Message>();
        }

        #endregion

        #region Methods

        public IEnumerator<Message> GetEnumerator()
        {
            return messages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void AddMessage(Message message)
        {
            if (message == null)
            {
                return;
            }

            if (message.Severity == MessageSeverity.Error)
            {
                IsSuccessful = false;
            }

            // Stores a new Message with the severity, description, id and message type copied
            // across. Replacing those values on the caller's object afterwards therefore leaves
            // the stored entry unchanged.
            messages.Add(new Message
            {
                Severity = message.Severity,
                Description = message.Description,
                Id = message.Id,
                MessageType = message.MessageType
            });
        }
        #endregion
    }
}
