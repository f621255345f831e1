/*
 * Writes one dated entry of a history array on an employee aggregate in the payroll engine, built
 * from the array's sub-attributes. The constructor turns the metadata's sub-attributes into
 * standard or connection writers once. Set then finds the aggregate in the business object
 * hierarchy of the execution context. It builds one update per sub-attribute: from the connection,
 * from the context's value dictionary, or from the value already stored for the reference month.
 * All updates go to the engine in a single SetHistArray call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    using Torderel.Pws.Lug.GenericDataExchange.Contracts;

    /// <summary>
    /// Attribute writing the sub-attributes of a history array for a reference date.
    /// </summary>
    internal sealed class HistoryArrayAttribute : WriteableAttribute
    {
        /// <summary>
        /// Writers for the kept sub-attributes, in metadata order. Set sends its updates in this
        /// order.
        /// </summary>
        private readonly List<WriteableAttribute> attributeList;
        /// <summary>
        /// Only the month and year of this date are used. Set turns it into the engine's billing
        /// period, so every day of the same month writes the same history entry.
        /// </summary>
        private readonly DateTime referenceDate;

        /// <summary>
        /// Runs once per attribute and builds the sub-attribute writers. An unsupported
        /// sub-attribute type therefore fails here, not later when Set is called.
        /// </summary>
        public HistoryArrayAttribute(StimMetaAttribute stimMetaAttribute, DateTime referenceDate)
        {
            this.StimMetaAttribute = stimMetaAttribute;
            this.referenceDate = referenceDate;
            this.attributeList = new List<WriteableAttribute>();

            foreach (StimMetaAttribute currentStimMetaSubAttribute in this.StimMetaAttribute.SubAttributeArray)
            {
                switch (currentStimMetaSubAttribute.AttributeType)
                {
                    case StimMetaAttribute.EAttributeType.EAttTp_Simple:
                        // A simple sub-attribute is kept only if it is editable and has a field id
                        // (-1 means none). Any other simple sub-attribute is neither written nor
                        // read back.
                        if (currentStimMetaSubAttribute.IsEditable && currentStimMetaSubAttribute.FieldId != -1)
                        {
                            this.attributeList.Add(new StandardAttribute(currentStimMetaSubAttribute));
                        }

                        break;

                    case StimMetaAttribute.EAttributeType.EAttTp_Connection:
                        // Connection sub-attributes are always kept. They are wrapped again as
                        // connection metadata built from the same native instance.
                        this.attributeList.Add(new ConnectionAttribute(StimMetaConnectionAttribute.CreateInstance(currentStimMetaSubAttribute.GetWrappedNativeInstance())));
                        break;

                    default:
                        // Any sub-attribute type other than simple or connection throws, so the
                        // whole attribute cannot be built.
                        throw new NotImplementedException();
                }
            }
        }

        /// <inheritdoc />
        public override bool HasAllMandatoryValues(ValueDictionary valueDictionary) => this.attributeList.All(attribute => !attribute.HasAnyValue(valueDictionary) || attribute.HasAllMandatoryValues(valueDictionary));

        /// <inheritdoc />
        public override bool HasAnyValue(ValueDictionary valueDictionary) => this.attributeList.Any(attribute => attribute.HasAnyValue(valueDictionary));

        /// <inheritdoc />
        public override void Set(ExecutionContext context)
        {
            // check whether aggregate exists in object hierachy
            BusinessObjectHierarchyElement hierarchyElementByName = context.BusinessObjectHierarchy.GetHierarchyElementByName(this.StimMetaAttribute.AttriplexRoot);
            // If the aggregate has no persistent handle, nothing is written and no error is
            // raised.
            if (hierarchyElementByName.PersAggHandleIsEmpty)
            {
                return;
            }

            // create WRAPDT.CDLCIEL_AttributeInfo which contains all lower level information
            CDLCIEL_HandleAggHandle aggregateHandle = hierarchyElementByName.PersAggHandle;
            // Describes the history array itself. The same object is passed both to the
            // per-attribute reads and to the final write.
            CDLCIEL_AttributeInfo attribInfo = CDLCIEL_AttributeInfo.CreateInstance(this.Attriplex);
            CIEL_AttributeInfoList newValuesList = CIEL_AttributeInfoList.CreateInstance();
            // The date is reduced to month and year here. Day and time never reach the engine.
            Abrechnungsdatum refDate = Abrechnungsdatum.CreateInstance((ushort)this.referenceDate.Month, (ushort)this.referenceDate.Year);

            foreach (WriteableAttribute currentAttribute in this.attributeList)
            {
                CDLCIEL_AttributeInfo writeTask = null;

                if (currentAttribute is ConnectionAttribute currentConnectionAttribute)
                {
                    // create WRAPDT.CDLCIEL_UpdateInfo for connection attribute
                    writeTask = (CDLCIEL_AttributeInfo)currentConnectionAttribute.GetConnectionUpdateInfo(context);
                }
                else if (context.ValueDictionary.TryGetValue(currentAttribute.FieldId, out object originalNewValueFromDictionary))
                {
                    object newValueFromDictionary = originalNewValueFromDictionary;
                    if (WriteableAttribute.IsEnum(currentAttribute.StimMetaAttribute))
                    {
                        // Enum values are converted to the engine's representation from their
                        // string form before formatting. A null value is passed on as a null
                        // string.
                        newValueFromDictionary = EnumConversion.ConvToPws(newValueFromDictionary != null ? newValueFromDictionary.ToString() : null, currentAttribute.ClassId);
                    }

                    // create WRAPDT.CDLCIEL_UpdateInfo for standard attribute
                    if (!WriteableAttribute.GetFormattedStringValue(newValueFromDictionary, currentAttribute.ClassId, out string attributeValueAsString))
                    {
                        // A value that cannot be formatted for its class stops the whole write
                        // before anything is sent. The message names the field.
                        throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(context.ValueDictionary.GetFieldName(currentAttribute.FieldId)));
                    }

                    writeTask = (CDLCIEL_AttributeInfo)CDLCIEL_UpdateInfo.CreateInstance(currentAttribute.Attriplex, attributeValueAsString);
                }
                else
                {
                    // value is not in dictionary, so keep the current history value of the attribute
                    using (CDLCIEL_AttributeInfo attrib = CDLCIEL_AttributeInfo.CreateInstance(currentAttribute.Attriplex))
                    {
                        // If reading the stored value fails, the sub-attribute is simply left out
                        // of the update list.
                        if (context.CielMainService.GetHistAttribute(aggregateHandle, attribInfo, refDate, attrib, out string attributeValueAsString) == CIELDefines.WRAP_CIEL_OK)
                        {
                            writeTask = (CDLCIEL_AttributeInfo)CDLCIEL_UpdateInfo.CreateInstance(currentAttribute.Attriplex, attributeValueAsString);
                        }
                    }
                }

                // put values for update into list
                if (writeTask != null)
                {
                    // The list order follows the order of the sub-attributes.
                    newValuesList.AddTail(writeTask);
                }
            }

            // Writes all collected updates at once, checked with node completeness and relation
            // checks.
            int attributeSettingIndicator = context.CielMainService.SetHistArray(aggregateHandle, attribInfo, refDate, newValuesList, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.IntensityNodeCompletenessRelationCheck));
            // When the engine reports no change, this counts as success.
            if (attributeSettingIndicator == CIELDefines.WRAP_CIEL_HIST_NO_CHANGE)
            {
                // if setting failed because of no change, return
                return;
            }

            // if setting failed for another reason, build error-message and throw exception
            if (attributeSettingIndicator != CIELDefines.WRAP_CIEL_OK)
            {
                // The message lists fields in one of two ways. If this attribute has its own field
                // id, it uses each sub-attribute's single FieldId. Otherwise it uses all FieldIds
                // collected from the sub-attributes.
                if (this.FieldId != -1)
                {
                    throw new TechnicalException(GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(this.attributeList.Select(a => context.ValueDictionary.GetFieldName(a.FieldId))));
                }

                throw new TechnicalException(GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(this.FieldIds.Select(context.ValueDictionary.GetFieldName)));
            }
        }

        /// <inheritdoc />
        public override int FieldId => this.StimMetaAttribute.FieldId;

        /// <inheritdoc />
        public override IEnumerable<int> FieldIds => this.attributeList.SelectMany(a => a.FieldIds);

        /// <inheritdoc />
        public override int ClassId => this.StimMetaAttribute.AttributeClassId;

        /// <inheritdoc />
        public override string Attriplex => this.StimMetaAttribute.Attriplex;
    }
}
