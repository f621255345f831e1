using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Pws.Lug.Cnet.RttOpCodes;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// LUG-W32 RTT PWS tracker base class.
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
    public abstract class LugW32 : RttPwsGroups
    {
        /// <summary>
        /// Component names for icison DBI.
        /// </summary>
        protected enum Component
        {
            /// <summary>
            /// No component.
            /// </summary>
            None = 0x00,

            /// <summary>
            /// The PWS.32 Torderel.Pws.Bazi component.
            /// </summary>
            Bazi = 0x01,

            /// <summary>
            /// Maximum of Components.
            /// </summary>
            Maximum = 0x3F
        }

        /// <summary>
        /// The application prefix, bit 8-5.
        /// </summary>
        protected const Application APPLICATION = Application.Lug;
    }
}
