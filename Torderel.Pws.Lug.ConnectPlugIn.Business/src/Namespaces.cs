/*
 * Namespaces that files of this assembly import but take no type from. Declaring them lets those using
 * directives stand.
 */
namespace LoggingWrapper { }
namespace Torderel.Framework.Extensions { }
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.ChainExtensions { }
