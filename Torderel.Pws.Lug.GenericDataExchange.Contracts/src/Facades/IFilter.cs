namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades
{
    /// <summary>
    /// A filter of the data access service, made by CreateFilter or CombineFilters.
    /// </summary>
    public interface IFilter
    {
    }
}
