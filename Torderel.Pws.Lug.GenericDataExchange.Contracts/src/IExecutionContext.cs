/*
 * Bundles what a data provider receives for one run: the item heap, values stored under string
 * keys, the result list, the API version and execution mode, a reference date and message
 * handling. It also carries the attributes-to-write container and the data access and data tree
 * facades.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
  using System;
  using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;

  public interface IExecutionContext
  {
    IItemHeap ItemHeap { get; }

    object this[string key] { get; set; }

    IDataProviderResultList ResultList { get; }

    int ApiVersion { get; }

    ExecutionModes ExecutionMode { get; }

    bool IsUncompleteObjectForUpdateAllowed { get; }

    DateTime ReferenceDate { get; }

    IAttributesToWriteContainer AttributesToWriteContainer { get; set; }

    Action<Message, bool> MessageHandler { get; }

    ProductivityInfo ProductivityInfo { get; }

    IDataAccessService DataAccessService { get; }

    IDataTree DataTree { get; }

    void HandleMessage(Message message);

    void HandleMessageAndResume(Message message);
  }
}
