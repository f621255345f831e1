/*
 * Names of a batch execution context entry and of its batch list property.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants
{
    public static class BatchExecutionKeys
    {
        public const string BatchExecutionContextKey = "BatchExecutionContext";

        public const string BatchListPropertyName = "BatchList";
    }
}
