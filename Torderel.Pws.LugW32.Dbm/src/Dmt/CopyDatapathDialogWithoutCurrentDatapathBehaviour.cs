/*
 * Narrows the export dialog's directory list to those the base behaviour offers, minus the active
 * datapath, so that the active datapath cannot be chosen for export. Ids are compared without
 * regard to case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.ConfigDB;
using Torderel.Framework.Diagnostics;
using Torderel.Pws.Basis.Dbm.Interface.UI;
using Torderel.Pws.Basis.Dbm.Interface.UI.Copy;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    /// <summary>
    /// Does not allow exporting the current active datapath to a shuttle file.
    /// </summary>
    internal class CopyDatapathDialogWithoutCurrentDatapathBehaviour :
        CopyDatapathDialogBehaviour
    {
        /// <inheritdoc />
        public override IEnumerable<IConfigAvailableDirectory> GetAvailableDirectories(
            string componentId,
            string dataCategoryName)
        {
            var availableDirectories = base.GetAvailableDirectories(componentId, dataCategoryName);

            var currentDirectory = GetActiveDirectory(
                componentId,
                dataCategoryName);

            // ToList materialises the filtered list at once, and every entry whose Id matches the
            // active one in any casing is dropped.
            return availableDirectories
                .Where(p => string.Compare(p.Id, currentDirectory.Id, StringComparison.OrdinalIgnoreCase) != 0)
                .ToList();

        }
    }
}
