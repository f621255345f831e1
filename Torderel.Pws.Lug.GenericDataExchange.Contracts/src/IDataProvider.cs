/*
 * A provider's only input is the execution context, and Execute returns nothing.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
    public interface IDataProvider
    {
        void Execute(IExecutionContext executionContext);
    }
}
