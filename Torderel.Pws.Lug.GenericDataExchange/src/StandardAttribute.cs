/*
 * Writes one field from the run's value dictionary into the record handle of the hierarchy element
 * that the metadata names as root. Set maps enum values, formats the value into the string form of
 * the field's class and then calls the CIEL service with a fixed check intensity. It throws when
 * formatting or writing fails. A field counts as complete, and as having a value, exactly when its
 * id is in the dictionary.
 */
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal sealed class StandardAttribute : WriteableAttribute
    {
        public StandardAttribute(StimMetaAttribute stimMetaAttribute)
        {
            this.StimMetaAttribute = stimMetaAttribute;
        }

        public override bool HasAllMandatoryValues(ValueDictionary valueDictionary)
        {
            return valueDictionary.ContainsKey(this.FieldId);
        }

        public override bool HasAnyValue(ValueDictionary valueDictionary)
        {
            return this.HasAllMandatoryValues(valueDictionary);
        }

        public override void Set(ExecutionContext context)
        {
            var targetElement = context.BusinessObjectHierarchy.GetTargetElement();
            var rootElement = context.BusinessObjectHierarchy.GetHierarchyElementByName(this.StimMetaAttribute.AttriplexRoot);

            // Without a record handle on the root element nothing is written and no error is
            // raised.
            if (rootElement.PersAggHandleIsEmpty)
            {
                return;
            }

            var handle = rootElement.PersAggHandle;

            // A field absent from the dictionary is skipped, so only supplied values are written;
            // a present null still goes on to conversion.
            if (context.ValueDictionary.TryGetValue(this.FieldId , out var value))
            {
                if (IsEnum(this.StimMetaAttribute))
                {
                    value = EnumConversion.ConvToPws(value?.ToString() , this.ClassId);
                }

                string resultString;

                // For the target element's own field the value is passed through as text without
                // formatting.
                if (this.FieldId != targetElement.FieldId)
                {
                    var getFormattedStringValueResult = GetFormattedStringValue(value , this.ClassId , out resultString);

                    if (getFormattedStringValueResult == false)
                    {
                        // A rejected conversion raises a ConceptualException, while a failed write
                        // below raises a TechnicalException, so callers can tell bad input from a
                        // failed store.
                        throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(context.ValueDictionary.GetFieldName(this.FieldId)));
                    }
                }
                else
                {
                    resultString = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                }

                var checkIntensity = OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.eCIntensTruncSloppy);

                if (context.CielMainService.SetAttribute(handle , this.Attriplex , resultString , checkIntensity) != CIELDefines.WRAP_CIEL_OK)
                {
                    throw new TechnicalException(GeneralConstants.Messages.FieldCouldNotBeSet(context.ValueDictionary.GetFieldName(this.FieldId)));
                }
            }
        }

        public override int FieldId => this.StimMetaAttribute.FieldId;

        public override IEnumerable<int> FieldIds => new List<int> { this.FieldId };
        public override int ClassId => this.StimMetaAttribute.AttributeClassId;

        public override string Attriplex => this.StimMetaAttribute.Attriplex;
    }
}
