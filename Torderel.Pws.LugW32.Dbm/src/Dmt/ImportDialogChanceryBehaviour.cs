/*
 * A dialog variant for firm data: it shows a fixed title and offers only records whose client
 * number is zero.
 */
namespace Torderel.Pws.Lug.Bazi.Dmt
{
    using System;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ServiceBus.Contracts;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Pws.Basis.Dbm.Interface.UI.Import;

    internal class ImportDialogChanceryBehaviour : ImportDialogBehaviour
    {
        public ImportDialogChanceryBehaviour(WorkItem workItem)
            : base(workItem)
        {
        }

        public override string GetDialogTitle()
        {
            // No format arguments are given, so the text is returned unchanged.
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "Kanzlei einspielen");
        }

        public override Func<Productivity, bool> GetProductivityPredicate(string componentId)
        {
            // Replaces the inherited predicate instead of combining with it, so neither the
            // consultant and client checks nor the default filter apply; null records are
            // rejected.
            return (Productivity s) => (s != null) && (s.ClientNumber == 0);
        }
    }
}
