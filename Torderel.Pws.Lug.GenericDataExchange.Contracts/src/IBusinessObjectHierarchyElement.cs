/*
 * Pairs a filter and its id with a record handle and a numeric class id for one element of the
 * business-object hierarchy.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
  using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;

  public interface IBusinessObjectHierarchyElement
  {
    IFilter Filter { get; }

    IPersAggHandle Handle { get; }

    string FilterId { get; }

    int ClassId { get; }
  }
}
