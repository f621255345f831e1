/*
 * Carries the outcome of a data provider call: the content, a success flag and optional messages.
 * CastWithoutContent keeps the flag and messages but drops the content, so a result can be passed
 * on under another type.
 */
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.DataExchange
{
    internal class OperationResult<T> where T : class
    {
        public T Content { get; set; }

        public bool Success { get; set; }

        public IEnumerable<AdditionalMessage> AdditionalMessages { get; set; }

        public OperationResult<TTargetType> CastWithoutContent<TTargetType>() where TTargetType : class
        {
            return new OperationResult<TTargetType>
            {
                Content = null,
                AdditionalMessages = AdditionalMessages,
                Success = Success
            };
        }
    }
}
