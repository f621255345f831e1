/*
 * Links a filter id to a .NET type for one element of the context graph.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
  using System;

  public interface IContextGraphElement
  {
    string FilterId { get; }

    Type DataType { get; }
  }
}
