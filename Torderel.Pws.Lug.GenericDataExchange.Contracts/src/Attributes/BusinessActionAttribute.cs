/*
 * Tags a class with its action name, fixed at construction; the IBusinessAction base-type
 * requirement is checked by JetBrains tooling, not the compiler.
 */
using System;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes
{
	[CLSCompliant(false)]
	[BaseTypeRequired(typeof(IBusinessAction))]
	[AttributeUsage(AttributeTargets.Class)]
	[PublicAPI]
	public sealed class BusinessActionAttribute : Attribute
	{
		public BusinessActionAttribute(string actionName)
		{
			this.ActionName = actionName;
		}

		public string ActionName
		{
			get;
		}
	}
}
