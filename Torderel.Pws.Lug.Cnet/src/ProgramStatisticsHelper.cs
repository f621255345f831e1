/*
 * Writes the application name, id and version as three trace events, in that order, each under its
 * own general op code.
 */
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Pws.Lug.Cnet
{
    public static class ProgramStatisticsHelper
    {
        public static void TraceAppInfo(string appName, string appId, string appVersion)
        {
            TraceEvent.Trace(OPCode.General.AppName, appName);
            TraceEvent.Trace(OPCode.General.AppId, appId);
            TraceEvent.Trace(OPCode.General.AppVersion, appVersion);
        }
    }
}
