/*
 * Holds provider results as an enumerable list that can be counted and appended to, and gives the
 * id of a result at a given index.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
  using System;
  using System.Collections.Generic;

  public interface IDataProviderResultList : IEnumerable<object>
  {
    void Add(object result);

    void SetIndexer(Func<int> indexer);

    string GetIdOfResultObjectByIndex(int index);

    int Count { get; }
  }
}
