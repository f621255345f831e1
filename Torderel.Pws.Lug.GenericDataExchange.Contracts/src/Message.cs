/*
 * Mutable record of one message with code, text, severity, category and optional exception;
 * LugException subclasses fill Severity and Exception.
 */
using System;
using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	[PublicAPI]
	public sealed class Message
	{
		public string Id
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}

		public MessageSeverity Severity
		{
			get;
			set;
		}

		public MessageType MessageType
		{
			get;
			set;
		}

		public Exception Exception
		{
			get;
			set;
		}
	}
}
