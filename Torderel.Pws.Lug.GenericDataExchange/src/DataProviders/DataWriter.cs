/*
 * Writes one incoming item into the back end in three phases that share state through
 * ExecutionContext. PreExecute checks the Id against the execution mode and fills the context
 * graph. DoExecute builds the business object hierarchy and turns the item's requested properties
 * into a ValueDictionary keyed by field id. It then maps each field id to a writable attribute on
 * the hierarchy element that owns it, sets the values, and validates and saves everything.
 * PostExecute removes the gathered types from the item heap and stores the results there, and
 * ExtensionsFacade hooks are called after each stage.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.DataProviders
{
    using System;
    using System.Linq;
    using System.Reflection;

    using Torderel.Pws.Lug.GenericDataExchange.Contracts;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.CIEL;
    using Torderel.Pws.Lug.Wrap.MOFL;
    using Torderel.Pws.Lug.Wrap.OM;

    /// <summary>
    /// Handles all writing PUT requests.
    /// </summary>
    internal class DataWriter : DataProviderBase
    {
        /// <summary>
        /// The check intensity used to validate persistence aggregations before saving.
        /// </summary>
        private const OMCheckIntensity.ECheckIntensity ValidationCheckIntensity = (OMCheckIntensity.ECheckIntensity)8;

        /// <summary>
        /// True if the object should be created if it doesn´t exist.
        /// </summary>
        private readonly bool createObjectIfNotExists;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataWriter"/> class.
        /// </summary>
        /// <param name="lugEnvironment">The LUG environment.</param>
        /// <param name="createObjectIfNotExists">If set to <c>true</c> an object should be created if it doesn´t exist.</param>
        public DataWriter(ILugEnvironment lugEnvironment, bool createObjectIfNotExists) : base(lugEnvironment)
        {
            // Only PreExecute reads this flag, where it turns an Update into UpdateOrCreate.
            this.createObjectIfNotExists = createObjectIfNotExists;
        }

        /// <summary>
        /// Prepares the work to be done.
        /// </summary>
        /// <exception cref="ConceptualException">Id has to be empty or has not to be empty, depending on operation</exception>
        protected override void PreExecute()
        {
            // The completeness check runs while the mode is still Update, so a request that is
            // later upgraded to UpdateOrCreate is still held to the update rules.
            if (this.ExecutionContext.ExecutionMode == ExecutionModes.Update)
            {
                this.CheckMandatoryAttributesForUpdateOperation(this.ExecutionContext.ItemHeap.TargetItem);
                if (this.createObjectIfNotExists)
                {
                    this.ExecutionContext.ChangeExecutionMode(ExecutionModes.UpdateOrCreate);
                }
            }

            // The hook runs after any mode change and before the Id checks, so derived classes see
            // the final mode; the default does nothing.
            this.ExecutionContextInitialized();

            // A null target item counts as an empty Id. Create requires an empty Id, and every
            // other mode, UpdateOrCreate included, requires one. Example: Update with Id "" throws
            // MandatoryFieldIsMissing("Id"), and Create with Id "7" throws IdMustNotBeSet.
            if (string.IsNullOrEmpty((this.ExecutionContext.ItemHeap.TargetItem)?.GetId()))
            {
                if (this.ExecutionContext.ExecutionMode != ExecutionModes.Create)
                {
                    throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing("Id"));
                }
            }
            else
            {
                if (this.ExecutionContext.ExecutionMode == ExecutionModes.Create)
                {
                    throw new ConceptualException(GeneralConstants.Messages.IdMustNotBeSet);
                }
            }

            // The loop runs over a ToList copy of the graph, so it is unaffected if an
            // OnCompleteContextGraph handler changes the graph.
            this.ExecutionContext.ContextGraph.FillContextGraph(this.ExecutionContext.ItemHeap.TargetItem);

            foreach (var contextGraphElement in this.ExecutionContext.ContextGraph.ToList())
            {
                this.ExecutionContext.ExtensionsFacade.OnCompleteContextGraph(contextGraphElement.DataType);
            }
        }

        /// <summary>
        /// Executes the work after PreExecute.
        /// </summary>
        protected override void DoExecute()
        {
            // Derived classes can hook in on either side of the build-up and the creation of the
            // sub lists, before any extension is told the hierarchy is complete.
            this.ExecutionContext.BusinessObjectHierarchy.InitPrimaryBusinessObjectHierarchy();

            this.BeforeBuildUpPrimaryBusinessHierarchy();
            this.ExecutionContext.BusinessObjectHierarchy.BuildUpPrimaryBusinessObjectHierarchy();
            this.ExecutionContext.BusinessObjectHierarchy.CreateSubBusinessHierarchyObjectLists();
            this.AfterBuildUpPrimaryBusinessHierarchy();

            foreach (var businessObjectHierarchyElement in this.ExecutionContext.BusinessObjectHierarchy)
            {
                this.ExecutionContext.ExtensionsFacade.OnCompleteBusinessHierarchy(businessObjectHierarchyElement.DataType);
            }

            // This comes after the hierarchy is built because it reads the target element's
            // DataType and MetaPersAgg.ClassId.
            this.ExecutionContext.ValueDictionary = this.GetValueDictionaryForRestResourceElement();

            foreach (var attributeElement in this.ExecutionContext.ContextGraph)
            {
                this.ExecutionContext.ExtensionsFacade.OnCompleteValueDictionary(attributeElement.DataType);
            }

            // Only Create is checked here. The check returns false instead of throwing, so every
            // missing field is reported as a warning before this single exception.
            if (this.ExecutionContext.ExecutionMode == ExecutionModes.Create && !this.CheckMandatoryAttributesForCreateOperation(this.ExecutionContext.ValueDictionary))
            {
                throw new ConceptualException(GeneralConstants.Messages.OneOrMoreMandatoryFieldsAreMissing);
            }


            // Attributes must be collected before they are set, and the types to remove are
            // gathered before saving. The result object is built only after the save has
            // succeeded.
            DataWriter.GetAttributesPersAgg(this.ExecutionContext);
            DataWriter.SetAttributesPersAgg(this.ExecutionContext);
            this.ExecutionContext.GatherTypesToRemoveFromItemHeap();
            DataWriter.SavePersAgg(this.ExecutionContext);
            this.CollectAndStoreResults();
        }

        /// <summary>
        /// Executes all needed steps in a post processing phase.
        /// </summary>
        protected override void PostExecute()
        {
            // This relies on TypesToRemoveFromItemHeap and ResultList having been filled during
            // DoExecute.
            this.ExecutionContext.ItemHeap.RemoveItems(this.ExecutionContext.TypesToRemoveFromItemHeap);
            this.StoreResultsOnItemHeap(this.ExecutionContext.ResultList);
        }

        /// <summary>
        /// Occurs, when the execution context was initialized.
        /// </summary>
        protected virtual void ExecutionContextInitialized()
        {            
        }

        /// <summary>
        /// DoExecute calls this just before BuildUpPrimaryBusinessObjectHierarchy; the default does
        /// nothing.
        /// </summary>
        protected virtual void BeforeBuildUpPrimaryBusinessHierarchy()
        {            
        }

        /// <summary>
        /// DoExecute calls this after the sub lists have been created and before
        /// OnCompleteBusinessHierarchy fires; the default does nothing.
        /// </summary>
        protected virtual void AfterBuildUpPrimaryBusinessHierarchy()
        {            
        }

        /// <summary>
        /// Checks, if all mandatory attributes are set.
        /// Supports Update, where objects from a RestResource
        /// are not complete (Uncompleteness has to be set too).
        /// </summary>
        /// <param name="targetItem">The target item.</param>
        private void CheckMandatoryAttributesForUpdateOperation(object targetItem)
        {
            // With no item there is nothing to count; the Id check in PreExecute still runs
            // afterwards.
            if (targetItem == null)
            {
                return;
            }

            if (this.ExecutionContext.IsUncompleteObjectForUpdateAllowed)
            {
                return;
            }

            // Only counts are compared and names are not matched. Example: 5 writeable properties
            // on the item's runtime type and 4 requested attribute names throw
            // ObjectToWriteNotComplete, while 5 names pass, even if one of them is not writeable.
            int writeableAttributesCount = this.ExecutionContext.AttributesToWriteContainer.AttributesToWrite.Count();
            int writeablePropertiesCount = targetItem.GetType().GetProperties().Where(LugEnvironment.LugFieldInfoProvider.IsWriteable).ToList().Count;
            if (writeableAttributesCount < writeablePropertiesCount)
            {
                throw new ConceptualException(GeneralConstants.Messages.ObjectToWriteNotComplete);
            }
        }

        /// <summary>
        /// Looks up field ids with the current execution mode, so the result depends on
        /// GetFieldIdForRequestMode for that mode. It returns true only when every mandatory field
        /// is present.
        /// </summary>
        private bool CheckMandatoryAttributesForCreateOperation(ValueDictionary valueDictionary)
        {
            var success = true;
            var dataType = this.ExecutionContext.BusinessObjectHierarchy.GetTargetElement().DataType;

            var fieldInfoAttribute = LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(dataType);

            if (fieldInfoAttribute != null)
            {
                // The field info on the type itself is checked first and reported as "Id".
                // Example: a type marked IsMandatoryToCreate whose create field id is not in the
                // dictionary gives one warning and a false result.
                if (fieldInfoAttribute.IsMandatoryToCreate && !valueDictionary.ContainsKey(fieldInfoAttribute.GetFieldIdForRequestMode(this.ExecutionContext.ExecutionMode)))
                {
                    this.HandleWarning(GeneralConstants.Messages.MandatoryFieldIsMissing("Id"));
                    success = false;
                }
            }
            

            // Only properties that have field info marked IsMandatoryToCreate are checked. Each
            // missing one adds its own warning, and the loop does not stop at the first.
            foreach (var propertyInfo in dataType.GetProperties())
            {
                fieldInfoAttribute = LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(propertyInfo);

                if (fieldInfoAttribute != null && fieldInfoAttribute.IsMandatoryToCreate)
                {
                    if (!valueDictionary.ContainsKey(fieldInfoAttribute.GetFieldIdForRequestMode(this.ExecutionContext.ExecutionMode)))
                    {
                        this.HandleWarning(GeneralConstants.Messages.MandatoryFieldIsMissing(propertyInfo.Name));
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Every element is validated before the transaction opens, so an invalid element throws
        /// before anything is saved. Validation accepts OK and OK_NOTE, but a save must return
        /// exactly OK.
        /// </summary>
        private static void SavePersAgg(ExecutionContext executionContext)
        {
            foreach (BusinessObjectHierarchyElement element in executionContext.BusinessObjectHierarchy)
            {
                int valResult = executionContext.CielMainService.Validate(OMCheckIntensity.CreateInstance(ValidationCheckIntensity), element.PersAggHandle);

                if (valResult != CIELDefines.WRAP_CIEL_OK && valResult != CIELDefines.WRAP_CIEL_OK_NOTE)
                {
                    throw new TechnicalException(GeneralConstants.Messages.NotValid(element.DataType.Name));
                }
            }

            // Top-level elements and then the target's sub-aggregations are saved in one
            // transaction. EndTransaction is reached only if every save succeeds; an exception
            // leaves the using block without calling it.
            using (var omTransaction = OMTransaction.CreateInstance())
            {
                omTransaction.BeginTransaction();

                foreach (BusinessObjectHierarchyElement element in executionContext.BusinessObjectHierarchy)
                {
                    if (executionContext.CielMainService.Save(element.PersAggHandle) != CIELDefines.WRAP_CIEL_OK)
                    {
                        throw new TechnicalException(GeneralConstants.Messages.SaveUnsuccessful);
                    }
                }

                DataWriter.SaveSubPersAggs(executionContext);

                omTransaction.EndTransaction();
            }
        }

        /// <summary>
        /// The extension is told before the data transfer object is built and then receives the
        /// built object.
        /// </summary>
        private void CollectAndStoreResults()
        {
            BusinessObjectHierarchyElement targetElement = this.ExecutionContext.BusinessObjectHierarchy.GetTargetElement();
            this.ExecutionContext.ExtensionsFacade.BeforeStoreBusinessObject(targetElement.DataType);

            object resultDto = DataProviderBase.CreateDataTransferObject(this.ExecutionContext);
            this.ExecutionContext.ExtensionsFacade.OnDataTransferObjectCreated(targetElement.DataType, resultDto);
        }

        /// <summary>
        /// Only the target element's sub list is handled here. Each sub-aggregation is validated
        /// and saved right away, inside the transaction opened by SavePersAgg.
        /// </summary>
        private static void SaveSubPersAggs(ExecutionContext executionContext)
        {
            BusinessObjectHierarchyElement targetElement = executionContext.BusinessObjectHierarchy.GetTargetElement();
            foreach (BusinessObjectHierarchyElement subElement in targetElement.SubBusinessObjectList)
            {
                if (subElement.PersAggHandleIsEmpty)
                {
                    return;
                }

                int valResult = executionContext.CielMainService.Validate(OMCheckIntensity.CreateInstance(ValidationCheckIntensity), subElement.PersAggHandle);
                if (valResult != CIELDefines.WRAP_CIEL_OK && valResult != CIELDefines.WRAP_CIEL_OK_NOTE)
                {
                    throw new TechnicalException(GeneralConstants.Messages.NotValid(targetElement.DataType.Name));
                }

                valResult = executionContext.CielMainService.Save(subElement.PersAggHandle);
                if (valResult != CIELDefines.WRAP_CIEL_OK)
                {
                    throw new TechnicalException(GeneralConstants.Messages.SaveUnsuccessful);
                }
            }
        }

        /// <summary>
        /// Runs once per field id in the value dictionary. Several field ids can resolve to the
        /// same attribute, and GetAttributesForField registers it only once.
        /// </summary>
        private static void GetAttributesPersAgg(ExecutionContext executionContext)
        {
            foreach (var valueDictionaryEntry in executionContext.ValueDictionary)
            {
                DataWriter.GetAttributesForField(executionContext, valueDictionaryEntry.Key);
            }
        }

        /// <summary>
        /// The registered attribute is the field's own attribute, or its owner group, or the
        /// owner's owner when that one is an array. Example: a field inside a group inside a
        /// history array registers the array, so one HistoryArrayAttribute covers all of that
        /// array's fields.
        /// </summary>
        private static void GetAttributesForField(ExecutionContext executionContext, int fieldId)
        {
            StimMetaAttribute targetAttribute = DataWriter.GetStimMetaAttribute(executionContext, fieldId);

            // Check, if attribute is Part of a group
            StimMetaAttribute ownerAttribute = targetAttribute.GetOwnerAttribute();

            // Check if there is a group in a group
            StimMetaAttribute groupOwnerAttribute = ownerAttribute?.GetOwnerAttribute();

            StimMetaAttribute usedAttribute;

            if (groupOwnerAttribute != null && groupOwnerAttribute.AttributeType == StimMetaAttribute.EAttributeType.EAT_ARRAY)
            {
                usedAttribute = groupOwnerAttribute;
            }
            else
            {
                usedAttribute = ownerAttribute ?? targetAttribute;
            }

            // If the chosen attribute has no root, the root of the field's owner group is used
            // instead.
            string attriplexRoot = usedAttribute.AttriplexRoot;
            if (string.IsNullOrEmpty(attriplexRoot))
            {
                attriplexRoot = targetAttribute.GetOwnerAttribute().AttriplexRoot;
            }

            // The root name selects the hierarchy element whose dictionary receives the attribute.
            // An attribute name already present keeps its first wrapper.
            var businessObjectHierarchyElement = executionContext.BusinessObjectHierarchy.GetHierarchyElementByName(attriplexRoot);
            if (businessObjectHierarchyElement.WritableAttributesDictionary.ContainsKey(usedAttribute.AttributeName))
            {
                return;
            }

            // The wrapper depends on the attribute type. Array attributes also take the context's
            // ReferenceDate, and any other type throws NotImplementedException.
            switch (usedAttribute.AttributeType)
            {
                case StimMetaAttribute.EAttributeType.EAT_STANDARD:
                    businessObjectHierarchyElement.WritableAttributesDictionary[usedAttribute.AttributeName] = new StandardAttribute(usedAttribute);
                    break;
                case StimMetaAttribute.EAttributeType.EAT_CONNECTION:
                    businessObjectHierarchyElement.WritableAttributesDictionary[usedAttribute.AttributeName] = new ConnectionAttribute(StimMetaConnectionAttribute.CreateInstance(usedAttribute.GetWrappedNativeInstance()));
                    break;
                case StimMetaAttribute.EAttributeType.EAT_ARRAY:
                    businessObjectHierarchyElement.WritableAttributesDictionary[usedAttribute.AttributeName] = new HistoryArrayAttribute(usedAttribute, executionContext.ReferenceDate);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Searches from the last hierarchy element toward the first and returns the first match.
        /// If the same field id appears at several levels, the later element wins.
        /// </summary>
        private static StimMetaAttribute GetStimMetaAttribute(ExecutionContext executionContext, int fieldId)
        {
            StimMetaAttribute targetAttribute;
            int index = executionContext.BusinessObjectHierarchy.Count() - 1;

            // Find Field in Persistence aggregation stack from last element upwards
            do
            {
                targetAttribute = executionContext.BusinessObjectHierarchy.GetElementAt(index).MetaPersAgg.OwnerGroup.FindAttributeByFieldId(fieldId);
                index--;
            }
            while (targetAttribute == null);

            return targetAttribute;
        }
        /// <summary>
        /// Every collected attribute on every element must find all its mandatory values in the
        /// dictionary, or the whole write stops with a ConceptualException.
        /// </summary>
        private static void SetAttributesPersAgg(ExecutionContext executionContext)
        {
            foreach (BusinessObjectHierarchyElement businessObjectHierarchyElement in executionContext.BusinessObjectHierarchy)
            {
                foreach (var writeableAttributeEntry in businessObjectHierarchyElement.WritableAttributesDictionary)
                {
                    var writeableAttribute = writeableAttributeEntry.Value;
                    if (writeableAttribute.HasAllMandatoryValues(executionContext.ValueDictionary))
                    {
                        writeableAttribute.Set(executionContext);
                    }
                    else
                    {
                        int fieldId = writeableAttribute.FieldId;
                        // A negative FieldId marks an attribute fed by several field ids, so all
                        // of their names are listed. Otherwise the single field's name is
                        // reported.
                        if (fieldId < 0)
                        {
                            throw new ConceptualException(GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(writeableAttribute.FieldIds.Select(executionContext.ValueDictionary.GetFieldName)));
                        }

                        throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(executionContext.ValueDictionary.GetFieldName(fieldId)));
                    }
                }
            }

            // Sub-aggregations are set after the primary elements and follow their own rules.
            DataWriter.SetAttributesSubPersAggs(executionContext);
        }

        /// <summary>
        /// Unlike the primary elements, an attribute here that lacks mandatory values is skipped
        /// without an error.
        /// </summary>
        private static void SetAttributesSubPersAggs(ExecutionContext executionContext)
        {
            BusinessObjectHierarchyElement targetElement = executionContext.BusinessObjectHierarchy.GetTargetElement();
            foreach (BusinessObjectHierarchyElement element in targetElement.SubBusinessObjectList)
            {
                if (element.PersAggHandleIsEmpty)
                {
                    return;
                }

                foreach (var attributeEntry in element.WritableAttributesDictionary)
                {
                    var attribute = attributeEntry.Value;
                    if (attribute.HasAllMandatoryValues(executionContext.ValueDictionary))
                    {
                        attribute.Set(executionContext);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the value dictionary for PUT (Create) and POST (Update) request.
        /// </summary>
        private ValueDictionary GetValueDictionaryForRestResourceElement()
        {
            // The item is fetched from the heap by the target element's data type and must be
            // there.
            Type dataTypeOnPersAgg = this.ExecutionContext.BusinessObjectHierarchy.GetTargetElement().DataType;
            object targetItem = this.ExecutionContext.ItemHeap.GetItem(dataTypeOnPersAgg);
            if (targetItem == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.ItemNotOnItemHeap(dataTypeOnPersAgg.FullName));
            }

            ValueDictionary result = new ValueDictionary();

            // With no attribute list the dictionary stays empty, so on Create any mandatory field
            // is then reported as missing.
            if (this.ExecutionContext.AttributesToWriteContainer.AttributesToWrite == null)
            {
                return result;
            }

            foreach (string attributeName in this.ExecutionContext.AttributesToWriteContainer.AttributesToWrite)
            {
                // Id identifies the object and was already checked in PreExecute, so it never
                // becomes a field value.
                if (attributeName == "Id")
                {
                    continue;
                }

                // GetProperty matches public properties by exact, case-sensitive name, so an
                // unknown or misspelled name throws FieldDoesNotExist.
                PropertyInfo propInfo = dataTypeOnPersAgg.GetProperty(attributeName);
                if (propInfo == null)
                {
                    throw new ConceptualException(GeneralConstants.Messages.FieldDoesNotExist(attributeName));
                }

                object value = propInfo.GetValue(targetItem);

                var fieldInfo = LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(propInfo);

                // A property without field info is treated as read-only and rejected like one
                // marked ReadOnly.
                if (fieldInfo == null || fieldInfo.ReadOnly)
                {
                    throw new ConceptualException(GeneralConstants.Messages.FieldIsReadOnly(attributeName));
                }

                int classId = this.ExecutionContext.BusinessObjectHierarchy.GetTargetElement().MetaPersAgg.ClassId;
                // The field id depends on the execution mode, so one property can map to different
                // ids for Create and Update. The extension decides from the class id, field id and
                // value whether this is an enum-like client setting.
                if (!this.ExecutionContext.ExtensionsFacade.IsEnumLikeClientSetting(classId, fieldInfo.GetFieldIdForRequestMode(this.ExecutionContext.ExecutionMode), value))
                {
                    result.Add(fieldInfo.GetFieldIdForRequestMode(this.ExecutionContext.ExecutionMode), value, attributeName);
                }
                else
                {
                    // For an enum-like client setting, the fixed string takes the place of the
                    // item's value under the same field id and attribute name.
                    result.Add(fieldInfo.GetFieldIdForRequestMode(this.ExecutionContext.ExecutionMode), "wie_mandanteneinstellung", attributeName);
                }
            }

            return result;
        }
    }
}
