/*
 * Carries one action name, stored by the constructor and still settable afterwards; null is not
 * rejected.
 */
using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	[PublicAPI]
	public sealed class BusinessActionExecutorParameter
	{
		public BusinessActionExecutorParameter(string actionName)
		{
			this.ActionToExecute = actionName;
		}

		public string ActionToExecute
		{
			get;
			set;
		}
	}
}
