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
		Delete = (0x1 << 3),

		UpdateOrCreate = CreateOrUpdate,

		/// <summary>
		/// An export reads.
		/// </summary>
		Export = Read,

		/// <summary>
		/// The kind of data a request asks for: the entries of a business object (the plain request), the
		/// account areas, the metadata or the aggregated entries.
		/// </summary>
		Entries = None,

		AccountAreas = (0x1 << 4),

		MetaData = (0x1 << 5),

		AggregatedEntries = (0x1 << 6),

		PersonnelAccounting = (0x1 << 7),

		Salary = (0x1 << 8),

		/// <summary>
		/// A read or delete through the classic interface, which takes the read or delete ids of the fields.
		/// </summary>
		ClassicRead = (0x1 << 9),

		ClassicDelete = (0x1 << 10),

		/// <summary>
		/// The operation of a request: a get or search reads, the others create, update or delete.
		/// </summary>
		GetOperation = Read,

		SearchOperation = Read,

		CreateOperation = Create,

		UpdateOperation = Update,

		DeleteOperation = Delete,

		IsWrite = Create | Update | Delete
	}
}
