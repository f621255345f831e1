using System;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange
{
	/// <summary>
	/// Represents supported modes of an data provider extension implementation
	/// </summary>
	[Flags]
	[PublicAPI]
	public enum ExecutionModes
	{
		/// <summary>
		/// The (data provider) extension does not support any mode. This enum must not used for attributes.
		/// </summary>
		None = 0x0,

		/// <summary>
		/// CCDEOFL is executed as Read.
		/// </summary>
		Read = (0x1 << 0),

		/// <summary>
		/// CCDEOFL is executed as Create.
		/// </summary>
		Create = (0x1 << 1),

		/// <summary>
		/// CCDEOFL is executed as Update.
		/// </summary>
		Update = (0x1 << 2),

		/// <summary>
		/// CCDEOFL is executed as CreateOrUpdate. This mode does not require to specifiy both create and set, supporting just one is enough.
		/// </summary>
		CreateOrUpdate = Create | Update,

		/// <summary>
		/// CCDEOFL is executed as Delete.
		/// </summary>
		Delete = (0x1 << 3)
	}
}
