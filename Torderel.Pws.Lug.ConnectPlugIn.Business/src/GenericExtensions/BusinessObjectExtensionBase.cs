/*
 * Base for this assembly's business object extensions. It adds one check: on writes, the context
 * graph element of the extension's own type must carry the same id as the Employee element.
 * Leading zeros are ignored when the two ids are compared.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// Provides virtual methods for all IBusinessObjectExtensions
    /// </summary>
    internal abstract class BusinessObjectExtensionBase : EmptyBusinessObjectExtension
    {
        /// <summary>
        /// Compares the context element mentioned in the body json and the context element the url refers.
        /// </summary>
        /// <param name="context">Execution context.</param>
        protected void CompareIdFromBodyWithEmployeeId(IExecutionContext context)
        {
            // Reads skip the check entirely; only modes with the IsWrite flag set are validated.
            if ((context.ExecutionMode & ExecutionModes.IsWrite) == 0)
            {
                return;
            }

            // The id of the element whose type this extension handles, as taken from the request
            // path.
            var idFromUrl = context.DataTree.GetContextGraphElementByType(this.BusinessObjectType)?.FilterId;
            if (idFromUrl == null)
            {
                throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing("id"));
            }

            // The Employee element's id, which the object in the body must belong to.
            var employeeId = context.DataTree.GetContextGraphElementByType(typeof(Employee))?.FilterId;
            if (employeeId == null)
            {
                throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing("id"));
            }

            // Leading zeros are stripped before the ordinal comparison, so 00042 and 42 match. For
            // 42 against 43, IdMismatch is raised with the Employee id first and this type's id
            // second.
            if (string.CompareOrdinal(idFromUrl.TrimStart('0'), employeeId.TrimStart('0')) != 0)
            {
                throw new ConceptualException(Contracts.GeneralConstants.Messages.IdMismatch(
                    typeof(Employee).Name,
                    this.BusinessObjectType.Name,
                    employeeId,
                    idFromUrl));
            }
        }
    }
}
