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

    AccessDenied = 4,

    Internal = Technical,

    Request = BadInput,

    Database = 5,

    Validation = 6,

    /// <summary>
    /// A message of the payroll engine's message list.
    /// </summary>
    GeneralMessage = 7
  }
}
