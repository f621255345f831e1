/*
 * Namespaces of the service bus that files of this assembly import but take no type from. Declaring them lets
 * those using directives stand.
 */
namespace Torderel.Connect.Services.ServiceBus.Business.Crosscut.DataBinding { }
namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Crosscut { }
namespace Torderel.Pws.Connect.Services.ServiceBus.LueClient { }
