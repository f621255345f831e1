/*
 * Holds a remote host application key, the domain key "hr", and two interface version tokens, v1
 * and v2.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants
{
    public static class PwsConstants
    {
        public const string RemoteHostApplicationKey = "TorderelPwsLugRemote";
        public const string PwsDomain = "hr";
        public const string PwsDomainVersion1 = "v1";
        public const string PwsDomainVersion2 = "v2";
    }
}
