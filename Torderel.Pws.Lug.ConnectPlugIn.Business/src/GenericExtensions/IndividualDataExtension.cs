/*
 * Adapts the context graph for IndividualData requests. It first checks that the Employee and
 * PersonalData elements carry the same id, ignoring leading zeros. It then removes the
 * PersonalData element and inserts an IndividualData element built with the PersonalData element's
 * filter id. Unlike the base class check, this one runs for reads as well as writes.
 */
using System;
using System.Linq;
using Torderel.Framework.Extensions;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// The IndividualData extension.
    /// </summary>
    internal sealed class IndividualDataExtension : BusinessObjectExtensionBase
    {
        /// <inheritdoc />
        public override Type BusinessObjectType => typeof(IndividualData);

        /// <inheritdoc />
        public override void OnCompleteContextGraph(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            // Must run before the removal below, because it reads the PersonalData element.
            CompareIdWithTypeId(context);

            // Cannot be null here, since CompareIdWithTypeId has already thrown if the element or
            // its id is missing.
            var employeeFilterId = context.DataTree.GetContextGraphElementByType(typeof(PersonalData))
                                          .FilterId;

            // remove the personal data from the context graph
            context.DataTree.RemoveContextGraphElementByType(typeof(PersonalData));

            // insert the individual data into the context graph
            var element = context.DataTree.BuildNewContextGraphElement(this.BusinessObjectType, employeeFilterId);

            // Puts the new element in place of any existing IndividualData element in the graph.
            context.DataTree.ReplaceContextGraphElementByType(
                this.BusinessObjectType,
                element);
        }
        
        /// <summary>
        /// No execution mode check is made, so reads are validated too.
        /// </summary>
        private static void CompareIdWithTypeId(IExecutionContext context)
        {
            var idFromUrl = context.DataTree.GetContextGraphElementByType(typeof(Employee))?.FilterId;

            if (idFromUrl == null)
            {
                throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing("id"));
            }

            var personalDataId = context.DataTree.GetContextGraphElementByType(typeof(PersonalData))?.FilterId;
            if (personalDataId == null)
            {
                throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing("id"));
            }

            // Leading zeros are ignored, so 007 and 7 match. Any other difference raises
            // IdMismatch with the Employee id first and the PersonalData id second.
            if (string.CompareOrdinal(idFromUrl.TrimStart('0'), personalDataId.TrimStart('0')) != 0)
            {
                throw new ConceptualException(Contracts.GeneralConstants.Messages.IdMismatch(
                    typeof(Employee).Name,
                    typeof(PersonalData).Name,
                    idFromUrl,
                    personalDataId));
            }
        }
    }
}
