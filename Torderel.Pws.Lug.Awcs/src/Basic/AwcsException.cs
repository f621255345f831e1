/*
 * Application exception with the usual constructors; JasperService throws it when a report gets no
 * JSON data.
 */
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.Awcs.Basic
{
    [Serializable]
    public class AwcsException : Exception
    {
        public AwcsException()
        {
        }

        public AwcsException(string message)
            : base(message)
        {
        }

        public AwcsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor used by runtime serialization of this Serializable type.
        /// </summary>
        protected AwcsException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
