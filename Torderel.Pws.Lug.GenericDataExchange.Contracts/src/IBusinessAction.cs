namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	/// <summary>
	/// Defines the execution of the defined business action
	/// </summary>
	public interface IBusinessAction
	{
		/// <summary>
		/// Performs the business action execution
		/// </summary>
		/// <param name="executionContext">The dictionaries and messages attached to the current CCDEOFL execution</param>
		void Execute(IExecutionContext executionContext);
	}
}
