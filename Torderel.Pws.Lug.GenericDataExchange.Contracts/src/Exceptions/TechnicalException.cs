/*
 * Technical counterpart of ConceptualException with the same constructors. Each constructor
 * guarantees that InternalMessage is set, that Severity is Error and that Exception points back to
 * this instance. LugException.GetObjectData relies on this when it formats the serialized message
 * text.
 */
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions
{
    /// <summary>
	/// Represents technical LUG errors.
	/// </summary>
	[CLSCompliant(false)]
	// ReSharper disable once UnusedType.Global
	[Serializable]
	public class TechnicalException : LugException
	{
		public TechnicalException()
		{
			this.InternalMessage = new Message()
			{
				Severity = MessageSeverity.Error,
				Exception = this
			};
		}
		public TechnicalException(string message)
			: base(message)
		{
			this.InternalMessage = new Message()
			{
				Description = message,
				Severity = MessageSeverity.Error,
				Exception = this
			};
		}
		public TechnicalException(string message, Exception innerException)
			: base(message, innerException)
		{
			this.InternalMessage = new Message()
			{
				Description = message,
				Severity = MessageSeverity.Error,
				Exception = this
			};
		}
		/// <summary>
		/// After deserialization the Message holds no Id or Description, only the Error severity
		/// and the back-reference.
		/// </summary>
		protected TechnicalException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			this.InternalMessage = new Message()
			{
				Severity = MessageSeverity.Error,
				Exception = this
			};
		}
		public TechnicalException(Message message)
			: base(message.Description)
		{
			this.InternalMessage = message;
			this.InternalMessage.Severity = MessageSeverity.Error;
			this.InternalMessage.Exception = this;
		}
		/// <summary>
		/// Any severity the caller set on the passed Message is replaced with Error, and the caller
		/// sees that change.
		/// </summary>
		public TechnicalException(Message message, Exception innerException)
			: base(message.Description, innerException)
		{
			this.InternalMessage = message;
			this.InternalMessage.Severity = MessageSeverity.Error;
			this.InternalMessage.Exception = this;
		}
	}
}
