/*
 * Stand-in for the config database's plug-in ("Torderel.ConfigDB"): registers the config database manager in the
 * work item that loads it.
 */
using Torderel.Framework.PlugInModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.ConfigDB
{
    public class ConfigDBPlugIn : IPlugIn
    {
        private readonly WorkItem workItem;

        public ConfigDBPlugIn(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Connect()
        {
            this.workItem.Services.Add<IConfigDBManager>(new ConfigDBManager());
        }

        public void Disconnect()
        {
        }
    }
}
