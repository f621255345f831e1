/*
 * Customises the default export dialog. A single productivity with client number 0 gets a fixed
 * title. Once a previous dialog result has been supplied, its description, path and file name
 * replace the defaults. A static helper checks that text uses only an allowed set of characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Basis.Dbm.Interface.UI.Export;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal class ExportDialogBehaviour : DefaultDbmExportDialogBehaviour
    {
        /// <summary>
        /// Anchored with \A and \z and repeated with *, so the whole text must consist of the
        /// listed characters, and an empty string is valid.
        /// </summary>
        private const string ValidArbitraryDataStringContentExpression = "\\A[a-zA-Z\\d\\r\\n\\-\\(\\)\\$\\[\\]\\|\\*\\+\\?\" &lt;&gt;\\.,:\\\\;_#'~=/&%!]*\\z";

        /// <summary>
        /// Null until UseValuesFromPreviousResult is called. After that, description, path and file
        /// name all come from it, even when its values are null.
        /// </summary>
        private ShowExportDialogResult PreviousResult { get; set; }

        public ExportDialogBehaviour(WorkItem workItem)
            : base(workItem)
        { }

        public override string GetDialogTitle(IEnumerable<Productivity> productivities)
        {
            // Count enumerates the sequence and FirstOrDefault enumerates it again. The fixed
            // title is used only for exactly one non-null productivity with client number 0; every
            // other case gets the base title.
            if (productivities.Count() == 1)
            {
                var productivity = productivities.FirstOrDefault();
                if (productivity != null && productivity.ClientNumber == 0)
                {
                    return "Kanzlei sichern";
                }
            }
            return base.GetDialogTitle(productivities);
        }

        public override string GetDescription(string componentId)
        {
            if (this.PreviousResult != null)
            {
                return this.PreviousResult.BackupDescription;
            }

            return base.GetDescription(componentId);
        }

        public override string GetDefaultBackupPath(string componentId)
        {
            if (this.PreviousResult != null)
            {
                return this.PreviousResult.BackupPath;
            }

            return base.GetDefaultBackupPath(componentId);
        }

        public override string GetFileName(IEnumerable<Productivity> productivities)
        {
            if (this.PreviousResult != null)
            {
                return this.PreviousResult.BackupName;
            }

            return base.GetFileName(productivities);
        }

        /// <summary>
        /// Allows simulating properties stored in the previous result that were entered through the UI.
        /// </summary>
        /// <param name="result"></param>
        public void UseValuesFromPreviousResult(ShowExportDialogResult result)
        {
            // Passing null makes the three getters fall back to the base class defaults again.
            PreviousResult = result;
        }

        /// <summary>
        /// Checks if the specified string is valid arbitrary data string according to the regular expression for arbitrary data content.
        /// </summary>
        /// <param name="text">The string to check.</param>
        /// <returns><c>true</c> if the specified string is valid; <c>false</c> otherwise.</returns>
        public static bool IsValidArbitraryDataStringContent(string text)
        {
            // Null counts as valid, while any text containing a character outside the allowed set
            // fails.
            if (text == null)
            {
                return true;
            }

            Match m = Regex.Match(text, ValidArbitraryDataStringContentExpression, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
            return m != null && m.Success;
        }
    }
}
