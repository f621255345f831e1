/*
 * Exception type with the four usual constructors, including the one for serialization; the
 * scheduler's lock helper throws it, without a message, when it cannot get its monitor.
 */
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.Cnet
{
    [Serializable]
    public class LockAcquisitionException : Exception
    {
        public LockAcquisitionException()
        {
        }

        public LockAcquisitionException(string message) : base(message)
        {
        }

        public LockAcquisitionException(string message, Exception exception) : base(message, exception)
        {
        }

        protected LockAcquisitionException(SerializationInfo serializationInfo, StreamingContext streamingContext) :
            base(serializationInfo, streamingContext)
        {
        }
    }
}
