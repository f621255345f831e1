using Torderel.Framework.PlugInModel;

namespace Torderel.Pws.Lug.DataExchange
{
    /// <summary>
    /// Realizes the pws plug in for the data exchange
    /// </summary>
    [System.CLSCompliant(false)]
    public class PlugIn : IPlugIn
    {
        /// <summary>
        /// Is called when the plug in is loaded and shall start any listener to 
        /// intercept methods calls from other applications.
        /// </summary>
        public void Connect()
        {
        }

        /// <summary>
        /// Is called when the plug in is unloaded and shall stop any running listener.
        /// </summary>
        public void Disconnect()
        {
        }
    }
}
