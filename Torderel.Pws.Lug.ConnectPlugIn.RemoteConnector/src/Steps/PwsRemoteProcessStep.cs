/*
 * Base for every remote read step here, so all of them run under one fixed remote service key and
 * changing that key moves them together.
 */
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps
{
    [CLSCompliant(false)]
    public abstract class PwsRemoteProcessStep : RemoteProcessStep
    {
        public override string RemoteServiceKey => "TorderelPwsLugRemote";
    }
}
