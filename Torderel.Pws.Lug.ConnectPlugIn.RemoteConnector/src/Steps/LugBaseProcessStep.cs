/*
 * Gives the plug-in's local steps one way to report a failure: a non-null message is raised to a
 * blocking error and handed to the current request, and a null message is ignored.
 */
using System;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps
{
    [CLSCompliant(false)]
    public abstract class LugBaseProcessStep: BaseProcessStep
    {
        protected void HandleError(Message message)
        {
            if (message != null)
            {
                message.Severity = MessageSeverity.BlockingError;
                this.CurrentRequest.HandleMessage(message, false);
            }
        }
    }
}
