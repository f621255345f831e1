/*
 * Base types for trace op codes: a fixed domain constant and a protected application enumeration.
 * Lug narrows these to one application value and adds a component enumeration for its subclasses.
 */
using System;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Pws.Lug.Cnet.RttOpCodes
{
    [CLSCompliant(false)]
    public abstract class RttPwsGroups : IOPCodeDefinition
    {
        protected const OPDomain DOMAIN = OPDomain.Pws;

        /// <summary>
        /// Values follow declaration order from None = 0, so Lug is 5; inserting a member would
        /// shift every later value.
        /// </summary>
        protected enum Application
        {
            None,
            Basis,
            PwsPro,
            Be,
            Pms,
            Lug,
            Lodas,
            Reki,
            DPA,
            DPB,
            REGUEB,
            DFP,
            LABASIS,
            LANET,
        }
    }


    [CLSCompliant(false)]
    public abstract class Lug : RttPwsGroups
    {
        protected const Application APPLICATION = Application.Lug;

        /// <summary>
        /// None = 0, Bazi = 1, LugProg = 2, ConnectPlugIn = 3, ConnectClient = 4,
        /// PerformanceMonitor = 5; Maximum is 63.
        /// </summary>
        protected enum Component
        {
            None,
            Bazi,
            LugProg,
            ConnectPlugIn,
            ConnectClient,
            PerformanceMonitor,
            Maximum = 0x3F,
        }
    }
}
