/*
 * A serializable exception type with the usual four constructors. The protected constructor
 * restores instances from serialization data.
 */
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.Bazi.Contracts
{
    [Serializable]
    public class CriticalQueryMismatchException : Exception
    {
        public CriticalQueryMismatchException()
        {
        }

        public CriticalQueryMismatchException(string message)
            : base(message)
        {
        }

        public CriticalQueryMismatchException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected CriticalQueryMismatchException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
