/*
 * Stand-in for the framework's remote-service context (Torderel.Framework.RemoteServiceModel): tells whether
 * the process runs inside the generic Windows service host in session 0. The host stand-ins here are
 * console programs, never such a service.
 */
namespace Torderel.Framework.RemoteServiceModel
{
    public interface IRemoteServiceContextService
    {
        bool IsRunningInGenericServiceAndSession0();
    }

    public class RemoteServiceContextService : IRemoteServiceContextService
    {
        public bool IsRunningInGenericServiceAndSession0()
        {
            return false;
        }
    }
}
