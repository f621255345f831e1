/*
 * Adapts persistent aggregate class 550. It builds the select filter from Mitarbeiternummer and
 * handles two enum-like settings that can defer to a client-level value. For Plausibilitaetslevel
 * the marker is "4" and the client value is ObligatsAbweichungSVVB; for
 * PlausibilityLevelSocialInsurance the marker is "0" and the client value is
 * ObligatsAbweichungAuswVB. GetEnumLikeClientSetting replaces the marker with the client's stored
 * value. IsEnumLikeClientSetting reports whether an incoming value matches the client's value in
 * API form while the stored setting holds the marker.
 */
using System;
using System.Globalization;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class MitarbeiterExtension : EmptyPersAggExtension
    {
        public override int ClassId => GenericDataExchange.Contracts.GeneralConstants.LugClassIds.Mitarbeiter;

        public override string CreateSelectFilter(IExecutionContext context, string filterId, Func<string> defaultCreateFilter)
        {
            // An empty or null filter id gives an empty filter string. Otherwise single quotes are
            // doubled, so a'b becomes (Mitarbeiternummer = 'a''b').
            return string.IsNullOrEmpty(filterId)
                ? string.Empty
                : string.Format(CultureInfo.InvariantCulture, "(Mitarbeiternummer = '{0}')", QuoteLiteral(filterId));
        }

        private static string QuoteLiteral(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the client's stored enum in place of the marker value and every other field or
        /// value unchanged. For example, Plausibilitaetslevel "4" returns the client's
        /// ObligatsAbweichungSVVB entry, while "3" returns "3".
        /// </summary>
        public override string GetEnumLikeClientSetting(IExecutionContext context, int fieldId, string propertyValue)
        {
            Arg.NotNull(nameof(context), context);

            switch (fieldId)
            {
                case (int) OflDbFieldIds.Plausibilitaetslevel:
                    if (string.CompareOrdinal("4", propertyValue) == 0)
                    {
                        var clientElement =
                            context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Client));
                        return context.DataTree.GetHistEnum(clientElement, (int)OflDbFieldIds.ObligatsAbweichungSVVB);
                    }

                    break;

                case (int) OflDbFieldIds.PlausibilityLevelSocialInsurance:
                    if (string.CompareOrdinal("0", propertyValue) == 0)
                    {
                        var clientElement = context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Client));
                        return context.DataTree.GetHistEnum(clientElement, (int)OflDbFieldIds.ObligatsAbweichungAuswVB);
                    }

                    break;

                default:
                    return propertyValue;
            }
            
            return propertyValue;
        }

        /// <summary>
        /// Returns true only when two things hold. The field's stored value must be the marker: on
        /// SocialInsurance for Plausibilitaetslevel, on Activity for
        /// PlausibilityLevelSocialInsurance. The incoming string must also equal the client's value
        /// after ConvertEnumToApi. A non-string value becomes null and matches only a null client
        /// value; other fields always give false.
        /// </summary>
        public override bool IsEnumLikeClientSetting(IExecutionContext context, int fieldId, object propertyValue)
        {
            Arg.NotNull(nameof(context), context);

            var stringValue = propertyValue as string;

            switch (fieldId)
            {
                case (int)OflDbFieldIds.Plausibilitaetslevel:
                    var socialInsuranceElement = context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(SocialInsurance));
                    var socialInsuranceEnumValue = context.DataTree.GetHistEnum(socialInsuranceElement, fieldId);
                    if (string.CompareOrdinal("4", socialInsuranceEnumValue) != 0)
                    {
                        return false;
                    }

                    var clientElement = context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Client));
                    var clientValue = context.DataTree.GetHistEnum(clientElement, (int)OflDbFieldIds.ObligatsAbweichungSVVB);
                    var adaptedClientValue =
                        context.DataAccessService.ConvertEnumToApi((int) OflApiVariants.ReportingDeviationLevel, clientValue);
                    return string.CompareOrdinal(stringValue, adaptedClientValue) == 0;
                case (int)OflDbFieldIds.PlausibilityLevelSocialInsurance:
                    var activityElement = context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Activity));
                    var activityEnumValue = context.DataTree.GetHistEnum(activityElement, fieldId);
                    if (string.CompareOrdinal("0", activityEnumValue) != 0)
                    {
                        return false;
                    }

                    var oflClientElement = context.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Client));
                    var oflClientValue = context.DataTree.GetHistEnum(oflClientElement, (int)OflDbFieldIds.ObligatsAbweichungAuswVB);
                    var adaptedOflClientValue =
                        context.DataAccessService.ConvertEnumToApi((int)OflApiVariants.DeviationLevelSocialInsuranceActivity, oflClientValue);
                    return string.CompareOrdinal(stringValue, adaptedOflClientValue) == 0;
                default:
                    return false;
            }
        }
    }
}
