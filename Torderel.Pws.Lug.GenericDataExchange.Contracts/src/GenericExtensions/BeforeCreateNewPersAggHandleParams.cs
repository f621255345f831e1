/*
 * Bundles the filter, parent handle and attriplex passed to BeforeCreateNewPersAggHandle into one
 * settable object. New inputs can then be added as properties without changing that method's
 * signature.
 */
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions
{
	/// <summary>
	/// Parameter object for IPersAggExtension.BeforeCreateNewPersAggHandle.
	/// This type may be extended with further properties, taken in account parameter verions of that interface method!
	/// </summary>
	[PublicAPI]
	public sealed class BeforeCreateNewPersAggHandleParams
	{
		public IFilter PersAggFilter
		{
			get;
			set;
		}

		public IPersAggHandle ParentHandle
		{
			get;
			set;
		}

		public string Attriplex
		{
			get;
			set;
		}
	}
}
