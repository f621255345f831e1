/*
 * Re-keys Address requests in the context graph. After the body id is checked against the employee
 * id, the Employee element's filter id is read. That element is then removed and replaced by an
 * Address element built with the same id.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    using System;
    using GenericDataExchange.Contracts;
    using Contracts.Business;

    internal sealed class AddressExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(Address);

        public override void OnCompleteContextGraph(IExecutionContext context)
        {
            Contracts.Arg.NotNull(nameof(context), context);

            CompareIdFromBodyWithEmployeeId(context);

            string employeeId = context.DataTree.GetContextGraphElementByType(typeof(Employee)).FilterId;

            // The filter id must be read before this removal, or it would be lost.
            context.DataTree.RemoveContextGraphElementByType(typeof(Employee));

            IContextGraphElement contextElement = context.DataTree.BuildNewContextGraphElement(this.BusinessObjectType, employeeId);
            context.DataTree.ReplaceContextGraphElementByType(this.BusinessObjectType, contextElement);
        }
    }
}
