/*
 * Limits the records offered in the import dialog to those with a nonzero consultant number and
 * client number, on top of the default filter.
 */
namespace Torderel.Pws.Lug.Bazi.Dmt
{
    using Torderel.Framework.ServiceBus.Contracts;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Pws.Basis.Dbm.Interface.UI.Import;

    internal class ImportDialogBehaviour : DefaultDbmImportDialogBehaviour
    {
        public ImportDialogBehaviour(WorkItem workItem)
            : base(workItem)
        {
        }

        public override System.Func<Productivity, bool> GetProductivityPredicate(string componentId)
        {
            var basePredicate = base.GetProductivityPredicate(componentId);
            // The own checks run first and short-circuit, so the base predicate only sees records
            // with both numbers set.
            return (Productivity s) => (s.ConsultantNumber != 0) && (s.ClientNumber != 0) && basePredicate(s);
        }
    }
}
