/*
 * Registers, through its RemoteService attribute, a remote ICrosscutService named
 * "TorderelPwsLugRemote"; all behavior comes from RemoteCrosscutServiceBase.
 */
using System;
using Torderel.Connect.Contracts.ServiceBus;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    [CLSCompliant(false)]
    [RemoteService(typeof(ICrosscutService), "TorderelPwsLugRemote")]
    public class RemoteCrosscutService : RemoteCrosscutServiceBase
    {
    }
}
