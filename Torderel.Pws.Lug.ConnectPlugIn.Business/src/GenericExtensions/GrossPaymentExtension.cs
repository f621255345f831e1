/*
 * Turns the payment interval written to one GrossPayment field into the list of months in which
 * payment occurs. The months are anchored on the valid-from month stored on the target object.
 * Every other field's value passes through unchanged.
 */
using System;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// The GrossPayment extension.
    /// </summary>
    internal sealed class GrossPaymentExtension : BusinessObjectExtensionBase
    {
        /// <summary>
        /// Interval names are matched exactly and case-sensitively by the switch below.
        /// </summary>
        private const string IntervalMonthly = "monthly";

        private const string IntervalSemiannually = "semiannually";

        private const string IntervalQuarterly = "quarterly";

        private const string IntervalAnnually = "annualy";

        /// <inheritdoc />
        public override Type BusinessObjectType => typeof(GrossPayment);

        /// <inheritdoc />
        public override object OnSetProperty(IExecutionContext context, int propertyFieldId, object value)
        {
            // Only this one field id is converted; every other value is written as it arrives.
            if (propertyFieldId == 6090)
            {
                return OnSetPaymentMonths(context, propertyFieldId, value);
            }
            return value;
        }

        private static object OnSetPaymentMonths(IExecutionContext context, int propertyFieldId, object value)
        {
            // The valid-from attribute is read from the object being written, so it must already
            // be set on that handle.
            var targetHandle = context.DataTree.GetTargetBusinessObjectHierarchyElement().Handle;
            if (!context.DataAccessService.GetAttribute(targetHandle, "Gueltig_ab", out var validFrom))
            {
                // A missing attribute is reported as a TechnicalException naming the class id and
                // the field id.
                throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(
                    context.DataTree.GetTargetBusinessObjectHierarchyElement().ClassId, propertyFieldId));
            }

            // A value that cannot be converted to a date becomes a ConceptualException that asks
            // for a valid-from date.
            var validFromDate = context.DataAccessService.ConvertLugMonthToDate(validFrom);
            if (!validFromDate.HasValue)
            {
                throw new ConceptualException(Contracts.GeneralConstants.Messages.ValidFromDateNotSet);
            }

            var months = new System.Collections.Generic.List<int>();

            // A value that is not a string becomes null, falls to default and is rejected as an
            // invalid interval.
            switch (value as string)
            {
                case IntervalMonthly:
                    // Monthly always yields 1 to 12, whatever the valid-from month.
                    for (var i = 1; i <= 12; i++)
                    {
                        months.Add(i);
                    }

                    break;
                case IntervalSemiannually:
                    // AddMonths crosses year boundaries, so Month stays within 1 to 12. Valid from
                    // November gives [11, 5].
                    months.Add(validFromDate.Value.Month);
                    months.Add(validFromDate.Value.AddMonths(6).Month);
                    break;
                case IntervalQuarterly:
                    // Valid from February gives [2, 5, 8, 11]; valid from December gives [12, 3,
                    // 6, 9].
                    months.Add(validFromDate.Value.Month);
                    months.Add(validFromDate.Value.AddMonths(3).Month);
                    months.Add(validFromDate.Value.AddMonths(6).Month);
                    months.Add(validFromDate.Value.AddMonths(9).Month);
                    break;
                case IntervalAnnually:
                    // Annual payment uses only the valid-from month.
                    months.Add(validFromDate.Value.Month);
                    break;
                default:
                    throw new TechnicalException(Contracts.GeneralConstants.Messages.InvalidPaymentInterval);
            }

            // The list replaces the incoming string as the value to write. It is in insertion
            // order, not sorted.
            return months;
        }
    }
}
