/*
 * Offers the same directory list as the base behaviour, minus the directory currently active for
 * the component and data category. The dialog therefore cannot select the current data path as the
 * move target.
 */
using System.Collections.Generic;
using System.Linq;

using Torderel.ConfigDB;
using Torderel.Pws.Basis.Dbm.Interface.UI.Copy;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal class MoveDatapathDialogWithoutCurrentDatapathBehaviour : MoveDatapathDialogBehaviour
    {
        public override IEnumerable<IConfigAvailableDirectory> GetAvailableDirectories(string componentId, string dataCategoryName)
        {
            IEnumerable<IConfigAvailableDirectory> availableDirectories = base.GetAvailableDirectories(componentId, dataCategoryName);
            IConfigAvailableDirectory currentDirectory = this.GetActiveDirectory(componentId, dataCategoryName);

            // Ids are compared ignoring case. GetActiveDirectory must return a directory whenever
            // candidates exist, because its Id is read for each one. ToList evaluates the filter
            // once, here.
            return availableDirectories.Where(p => string.Compare(p.Id, currentDirectory.Id, System.StringComparison.OrdinalIgnoreCase) != 0).ToList();
        }
    }
}
