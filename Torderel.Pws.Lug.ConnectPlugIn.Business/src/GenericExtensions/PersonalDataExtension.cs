/*
 * Addresses personal data directly by the employee's id. First the id in the body is compared with
 * the employee id. Then the Employee element's filter moves onto the PersonalData element, and the
 * Employee element is dropped from the context graph.
 */
using System;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class PersonalDataExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType
        {
            get { return typeof(PersonalData); }
        }

        public override void OnCompleteContextGraph(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);
            CompareIdFromBodyWithEmployeeId(context);

            // The filter id is read before the removal, because the Employee element no longer
            // exists afterwards.
            var employeeId = context.DataTree.GetContextGraphElementByType(typeof(Employee)).FilterId;

            context.DataTree.RemoveContextGraphElementByType(typeof(Employee));

            var contextGraphElement = context.DataTree.BuildNewContextGraphElement(BusinessObjectType, employeeId);
            context.DataTree.ReplaceContextGraphElementByType(BusinessObjectType, contextGraphElement);
        }
    }
}
