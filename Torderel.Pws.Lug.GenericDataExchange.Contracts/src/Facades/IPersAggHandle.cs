namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades
{
    /// <summary>
    /// A handle of a persistent aggregate of the data access service, made by CreateNewHandle.
    /// </summary>
    public interface IPersAggHandle
    {
    }
}
