using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions
{
    /// <summary>
	/// Represents LUG errors.
	/// </summary>
	[CLSCompliant(false)]
	[Serializable]
	public abstract class LugException : Exception
	{
		protected LugException()
		{
		}
		protected LugException(string message)
			: base(message)
		{
		}
		protected LugException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
		protected LugException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
#if !NETSTANDARD1_4
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
#endif
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException(nameof(info));
			}

			info.AddValue("LugMessage", string.Format(CultureInfo.InvariantCulture, "{0} {1}: {2}", this.InternalMessage.Severity, this.InternalMessage.Id, this.InternalMessage.Description));

			// MSDN recommends to call the base class's GetObjectData
			base.GetObjectData(info, context);
		}
		/// <summary>
		/// Internally used message.
		/// </summary>
		public Message InternalMessage
		{
			get;
			protected set;
		}
	}
}
