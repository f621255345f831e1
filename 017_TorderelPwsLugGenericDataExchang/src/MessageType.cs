/*
 * Classifies a message's cause, from a technical fault to bad input, a missing item or denied
 * access.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
  using Torderel.Pws.Lug.GenericDataExchange.Contracts;

  public enum MessageType
  {
    Technical = 0,

    Conceptual = 1,

    NotFound = 2,

    BadInput = 3,

    AccessDenied = 4
  }
}
