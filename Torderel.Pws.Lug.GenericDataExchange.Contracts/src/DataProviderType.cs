using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	/// <summary>
	/// Represents supported usecases for data provider implementations.
	/// </summary>
	[PublicAPI]
	public enum DataProviderType : int
	{
		/// <summary>
		/// CCDEOFL is executed as Read.
		/// </summary>
		Reader = 0x0,

		/// <summary>
		/// CCDEOFL is executed as Update.
		/// </summary>
		Writer = 0x1,

		/// <summary>
		/// CCDEOFL is executed as CreateOrUpdate. This mode does not require to specifiy both create and set, supporting just one is enough.
		/// </summary>
		WriterAllowCreate = 0x2,

		/// <summary>
		/// CCDEOFL is executed as Delete.
		/// </summary>
		Deleter = 0x3,

		/// <summary>
		/// Used internally for all Batch executions.
		/// </summary>
		BatchWriter = 0x4,

		/// <summary>
		/// CCDEOFL is executed as Assign.
		/// </summary>
		ActionExecutor = 0x5,

		DataReader = Reader,

		DataWriter = Writer,

		DataCreator = WriterAllowCreate,

		DataDeleter = Deleter,

		BatchDataWriter = BatchWriter
	}
}
