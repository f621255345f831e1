/*
 * Stores reference-type items by their type and is reached through IExecutionContext.ItemHeap; a
 * separate TargetItem slot sits beside these items.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
  using System;
  using System.Collections.Generic;

  public interface IItemHeap
  {
    T GetItem<T>()
      where T : class;

    /// <summary>
    /// Non-generic lookup for callers that know the item type only at run time.
    /// </summary>
    object GetItem(Type itemType);

    IEnumerable<T> GetAllItems<T>()
      where T : class;

    void PutItem<T>(T item)
      where T : class;

    void PutItems<T>(IEnumerable<T> items)
      where T : class;

    void RemoveItem<T>(T item)
      where T : class;

    void RemoveItems(IEnumerable<Type> itemTypesToRemove);

    void RemoveAllItems(Type itemType);

    object TargetItem { get; set; }
  }
}
