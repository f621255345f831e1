/*
 * Error-level exception for conceptual failures that always carries a Message in InternalMessage,
 * with Severity Error and a back-reference to this exception. The string constructors build a new
 * Message from the text. The Message constructors take the caller's instance, use its Description
 * as the exception text, and overwrite its Severity and Exception in place.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions
{
    /// <summary>
	/// Represents conceptual errors like missing or erroneous parameters.
	/// </summary>
	[CLSCompliant(false)]
	// ReSharper disable once UnusedType.Global
	[Serializable]
	public class ConceptualException : LugException
	{
		public ConceptualException()
		{
			this.InternalMessage = new Message()
			{
				Severity = MessageSeverity.Error,
				Exception = this
			};
		}
		public ConceptualException(string message)
			: base(message)
		{
			this.InternalMessage = new Message()
			{
				Description = message,
				Severity = MessageSeverity.Error,
				Exception = this
			};
		}
		public ConceptualException(string message, Exception innerException)
			: base(message, innerException)
		{
			this.InternalMessage = new Message()
			{
				Description = message,
				Severity = MessageSeverity.Error,
				Exception = this
			};
		}
		protected ConceptualException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			this.InternalMessage = new Message()
			{
				Severity = MessageSeverity.Error,
				Exception = this
			};
		}
		/// <summary>
		/// message must not be null, because its Description is read in the base call before this
		/// body runs; afterwards the caller and the exception share the same changed instance.
		/// </summary>
		public ConceptualException(Message message)
			: base(message.Description)
		{
			this.InternalMessage = message;
			this.InternalMessage.Severity = MessageSeverity.Error;
			this.InternalMessage.Exception = this;
		}
		public ConceptualException(Message message, Exception innerException)
			: base(message.Description, innerException)
		{
			this.InternalMessage = message;
			this.InternalMessage.Severity = MessageSeverity.Error;
			this.InternalMessage.Exception = this;
		}
	}
}
