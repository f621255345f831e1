/*
 * Resolves one business object type to its stored record and its dependent sub-records by building
 * a select filter and then opening, creating or updating a handle through the CIEL main service.
 * The calls must come in order. CreateMetaPersAggAndValidateFilter sets MetaPersAgg. CreateFilter
 * then builds PersAggFilter and, through the CreateStandardFilter callback, the key segment list
 * that the attriplex lookups read. CreatePersAggHandle then opens the record. Sub-elements go
 * through the same sequence via the CreateSub methods, and their handles are opened under this
 * element's PersAggHandle, so the parent handle must exist first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.GenericDataExchange.Facades;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    /// <summary>
    /// Each instance is stateful and serves one object: the meta data, filter, key segments and
    /// handle are set step by step, and later steps read them.
    /// </summary>
    internal sealed class BusinessObjectHierarchyElement : IBusinessObjectHierarchyElement
    {
        /// <summary>
        /// Sort index of the history aggregate. It stays null when the type has no history
        /// attribute, in which case HistPersAggSortIndex asks the provider again.
        /// </summary>
        private readonly int?   histPersAggSortIndex;
        /// <summary>
        /// Caches for the attriplex lookups below; each is filled on its first non-null read.
        /// </summary>
        private          string fieldIdAttriplex;
        private          string referenceDateAttriplex;

        #region Constructors

        public BusinessObjectHierarchyElement(
            Type          dataType,
            ExecutionModes executionMode,
            string        filterId)
        {
            DataType = dataType;
            FilterId = filterId;

            // The key field is chosen by execution mode, so the same type can be looked up by a
            // different field in each mode.
            FieldId = LugEnvironment.LugFieldInfoProvider
                                    .GetLugFieldInfoAttribute(DataType)
                                    .GetFieldIdForRequestMode(executionMode);

            // A missing history attribute leaves ReferenceDateFieldId null. That makes
            // IsHistorical false and sends all handle creation through the non-historical
            // branches.
            var histPersAggAttr = LugEnvironment.LugFieldInfoProvider.GetLugHistPersAggAttribute(DataType);
            if (histPersAggAttr != null)
            {
                ReferenceDateFieldId   = histPersAggAttr.ReferenceDateFieldId;
                histPersAggSortIndex = histPersAggAttr.HistPersAggSortIndex;
            }

            // The handle counts as empty until CreatePersAggHandle stores one.
            PersAggHandleIsEmpty                 = true;
            IsSubBusinessObjectHierarchyElement = false;
            WritableAttributesDictionary         = new Dictionary<string, WriteableAttribute>();
            SubBusinessObjectList                = new List<BusinessObjectHierarchyElement>();
        }

        /// <summary>
        /// Used for sub-elements only. It takes its field ids from a sub-record attribute rather
        /// than from the mode, and stores the string argument as FilterId, which the only caller
        /// passes as null.
        /// </summary>
        private BusinessObjectHierarchyElement(
            Type data,
            string fieldId,
            int fieldIdInt,
            int? referenceDatefieldId,
            int? histPersAggSortIndex)
        {
            DataType             = data;
            FilterId             = fieldId;
            FieldId              = fieldIdInt;
            ReferenceDateFieldId = referenceDatefieldId;
            this.histPersAggSortIndex = histPersAggSortIndex;

            PersAggHandleIsEmpty                 = true;
            IsSubBusinessObjectHierarchyElement = false;
            WritableAttributesDictionary         = new Dictionary<string, WriteableAttribute>();
            SubBusinessObjectList                = new List<BusinessObjectHierarchyElement>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each read wraps the current value in a new facade, so a later change to PersAggFilter or
        /// PersAggHandle is seen only by later reads.
        /// </summary>
        public IFilter Filter => new FilterFacade(PersAggFilter);
        public IPersAggHandle Handle => new PersAggHandleFacade(PersAggHandle);

        public string FilterId { get; }

        /// <summary>
        /// Reads 0 until CreateMetaPersAggAndValidateFilter has set MetaPersAgg.
        /// </summary>
        public int ClassId => MetaPersAgg?.ClassId ?? 0;

        public CDLCIEL_ResultsetFilter PersAggFilter { get; private set; }
        public StimMetaPersagg MetaPersAgg { get; private set; }
        public CDLCIEL_HandleAggHandle PersAggHandle { get; private set; }

        public Dictionary<string, WriteableAttribute> WritableAttributesDictionary { get; }
        public List<BusinessObjectHierarchyElement> SubBusinessObjectList { get; }

        /// <summary>
        /// Filled only by CreateKeySegmentList, and then holds one or two segments that passed its
        /// checks.
        /// </summary>
        private List<StimMetaKeySegment> KeySegmentList { get; set; }

        private int? ReferenceDateFieldId { get; }

        #region GenericDataExchange attributes

        public int FieldId { get; }

        /// <summary>
        /// Finds the segment whose field id equals FieldId and caches its attriplex. Before the key
        /// list exists this yields null, and a null result is not cached, so the lookup runs again
        /// on the next read.
        /// </summary>
        public string FieldIdAttriplex =>
            fieldIdAttriplex ?? (fieldIdAttriplex = KeySegmentList?.Find(x => x.FieldId == FieldId).Attriplex);

        /// <summary>
        /// Reads KeySegmentList directly, so CreateKeySegmentList must have run before any history
        /// step uses this. On historical objects the reference date segment is one of the two
        /// allowed key segments.
        /// </summary>
        private string ReferenceDateAttriplex =>
            referenceDateAttriplex ?? (referenceDateAttriplex =
                KeySegmentList.Find(x => x.FieldId == ReferenceDateFieldId).Attriplex);

        private bool IsHistorical => ReferenceDateFieldId.HasValue;

        /// <summary>
        /// Prefers the index stored at construction; otherwise it reads the history attribute of
        /// DataType from the provider.
        /// </summary>
        private int HistPersAggSortIndex
        {
            get
            {
                if (!histPersAggSortIndex.HasValue)
                {
                    return LugEnvironment.LugFieldInfoProvider
                                         .GetLugHistPersAggAttribute(DataType)
                                         .HistPersAggSortIndex;
                }

                return histPersAggSortIndex.GetValueOrDefault();
            }
        }

        #endregion

        public Type DataType { get; }
        public bool  PersAggHandleIsEmpty                      { get; private set; }
        private bool IsSubBusinessObjectHierarchyElement { get; set; }

        #endregion

        #region Creation of CIEL Handles

        /// <summary>
        ///     Creates the CIEL filter for the business object.
        /// </summary>
        public void CreateFilter(GenericExtensionsFacade extensionsFacade)
        {
            // The facade is handed CreateStandardFilter as a callback, and that method is the only
            // place where the key segment list is built.
            var filterString = extensionsFacade.CreateSelectFilter(
                MetaPersAgg.ClassId,
                FilterId,
                CreateStandardFilter);

            // The meta data's own select filter is appended in parentheses. Example: a filter of
            // (A = '4711') with SelectFilter X gives (A = '4711') und (X). The joining word is
            // added only when FilterId is set.
            if (!string.IsNullOrEmpty(MetaPersAgg.SelectFilter))
            {
                if (!string.IsNullOrEmpty(FilterId))
                {
                    filterString += " und ";
                }

                filterString += $"({MetaPersAgg.SelectFilter})";
            }

            // An empty result leaves no filter at all, so CreateNewPersAgg later receives null.
            PersAggFilter = string.IsNullOrEmpty(filterString)
                                ? null
                                : CDLCIEL_StrResultsetFilter.CreateInstance(filterString);
        }

        /// <summary>
        ///     Creates the CIEL handle for the business object.
        /// </summary>
        public void CreatePersAggHandle(
            CDLCIEL_HandleAggHandle parentHandle,
            ExecutionContext context,
            bool isTargetPersAgg)
        {
            // The new handle is kept local and only stored in PersAggHandle on success, so any
            // exception below leaves the previous handle in place.
            var persAggHandle = CDLCIEL_HandleAggHandle.CreateInstance();

            string activeAttriplex = null;

            if (!string.IsNullOrEmpty(MetaPersAgg.SetAttriplex))
            {
                activeAttriplex = MetaPersAgg.SetAttriplex;
            }

            // Through these parameters, extensions can replace the filter, the parent handle and
            // the attriplex before the record is opened.
            var parms = new GenericExtensions.BeforeCreateNewPersAggHandleParams()
            {
                PersAggFilter = new FilterFacade(PersAggFilter),
                ParentHandle  = new PersAggHandleFacade(parentHandle),
                Attriplex     = activeAttriplex,
            };

            context.ExtensionsFacade.BeforeCreateNewPersAggHandle(MetaPersAgg.ClassId, parms);

            // When an extension replaces the filter, the old one is disposed. If the extension
            // leaves something other than a FilterFacade, the result is null and the object is
            // opened without a filter.
            var newFilter = (parms.PersAggFilter as FilterFacade)?.Instance;
            if (!ReferenceEquals(PersAggFilter, newFilter))
            {
                PersAggFilter?.Dispose();
                PersAggFilter = newFilter;
            }

            var newHandle = (parms.ParentHandle as PersAggHandleFacade)?.Instance;

            // The class id is narrowed to ushort for the service call, and the parent handle and
            // attriplex are the ones the extension left.
            var ciel = context.CielMainService.CreateNewPersAgg(
                (ushort)MetaPersAgg.ClassId,
                PersAggFilter,
                newHandle,
                parms.Attriplex,
                null,
                persAggHandle,
                CIELDefines.WRAP_CIEL_DEFAULT_SORT_KEY);

            if (ciel == CIELDefines.WRAP_CIEL_OK)
            {
                // Only exactly Create mode on the target starts a new record here, even after
                // CreateNewPersAgg returned OK; combined modes fall to the branches below. For
                // historical objects the reference date is written before the key field.
                if (isTargetPersAgg && context.ExecutionMode == ExecutionModes.Create)
                {
                    ciel = context.CielMainService.SelectNew(persAggHandle);
                    if (ciel != CIELDefines.WRAP_CIEL_OK)
                    {
                        throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject(DataType.Name));
                    }

                    if (IsHistorical)
                    {
                        InitNewHist(context, persAggHandle);
                    }

                    InitNew(context, persAggHandle);
                }
                else if (IsHistorical)
                {
                    // Update on a historical target: an entry with an empty date is stamped with
                    // the reference month; otherwise the entry for the reference month is
                    // reselected.
                    if (isTargetPersAgg && context.ExecutionMode.HasFlag(ExecutionModes.Update))
                    {
                        if (IsNullHistEntry(context, persAggHandle))
                        {
                            InitNewHist(context, persAggHandle);
                        }
                        else
                        {
                            ciel = ReselectHist(context, persAggHandle);
                        }

                        // EOF means no entry exists for the reference month, so a new one is
                        // started and stamped. If SelectNew fails, its non-OK code is rejected by
                        // the checks below.
                        if (ciel == CIELDefines.WRAP_CIEL_EOF)
                        {
                            ciel = context.CielMainService.SelectNew(persAggHandle);
                            if (ciel == CIELDefines.WRAP_CIEL_OK)
                            {
                                // no historical entry found for current month overwrite the objects attributes
                                InitNewHist(context, persAggHandle);
                                InitNew(context, persAggHandle);
                            }
                        }
                        else if (ciel == CIELDefines.WRAP_CIEL_OK)
                        {
                            // The reselected entry may belong to another month. It counts as a
                            // match only when its month equals the reference month; otherwise a
                            // new history entry is added for the reference month.
                            if (!ReferenceDateEqualsHistDate(context, persAggHandle))
                            {
                                // historical entry found, but not for the current month --> create new historical entry
                                ciel = AddNewHistEntry(context, persAggHandle);
                                if (ciel != CIELDefines.WRAP_CIEL_OK)
                                {
                                    throw new TechnicalException(
                                        GeneralConstants.Messages.CannotAddHistoricalEntry(DataType.Name));
                                }
                            }
                        }
                    }
                    else if (!isTargetPersAgg || !context.ExecutionMode.HasFlag(ExecutionModes.Delete))
                    {
                        // Reading paths and non-target objects reselect the entry for the
                        // reference month. A Delete on the target skips this and keeps the OK code
                        // from CreateNewPersAgg.
                        ciel = ReselectHist(context, persAggHandle);
                    }

                    // Any historical path ending in EOF means no usable entry exists. Any other
                    // non-OK code is reported as a read failure in Export mode and as a write
                    // failure otherwise.
                    if (ciel == CIELDefines.WRAP_CIEL_EOF)
                    {
                        throw new ConceptualException(GeneralConstants.Messages.NoHistoricalEntriesFound(
                            DataType.Name));
                    }

                    if (ciel != CIELDefines.WRAP_CIEL_OK)
                    {
                        throw new ConceptualException(
                            context.ExecutionMode == ExecutionModes.Export
                                ? GeneralConstants.Messages.CannotReadObject(DataType.Name)
                                : GeneralConstants.Messages.CannotCreateOrUpdateObject(DataType.Name));
                    }
                }

                // Reached only with a valid record, so the handle is stored before the extension
                // hook reads it.
                PersAggHandle = persAggHandle;
                PersAggHandleIsEmpty = false;

                AfterCreateNewPersAggHandle(context);
            }
            else
            {
                // EOF from CreateNewPersAgg means no record matched the filter; whether that is an
                // error depends on the element's role and the mode.
                if (ciel == CIELDefines.WRAP_CIEL_EOF)
                {
                    // A sub-record that does not exist is allowed. Historical sub-records get a
                    // fresh entry for the reference month. Others are left with a null handle that
                    // callers must check through PersAggHandleIsEmpty. Neither case calls the
                    // AfterCreateNewPersAggHandle hook.
                    if (IsSubBusinessObjectHierarchyElement)
                    {
                        // for sub business objects this means that no sub business object exists
                        if (IsHistorical)
                        {
                            // if the business object is historical, then new historical entry has to be created
                            ciel = context.CielMainService.SelectNew(persAggHandle);
                            if (ciel != CIELDefines.WRAP_CIEL_OK)
                            {
                                throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject(
                                    DataType.Name));
                            }

                            InitNewHist(context, persAggHandle);
                            InitNew(context, persAggHandle);

                            PersAggHandle        = persAggHandle;
                            PersAggHandleIsEmpty = false;
                        }
                        else
                        {
                            PersAggHandle        = null;
                            PersAggHandleIsEmpty = true;
                        }
                    }
                    else if (isTargetPersAgg && context.ExecutionMode.HasFlag(ExecutionModes.Create))
                    {
                        // Unlike the OK branch, any mode that includes the Create flag creates the
                        // missing target record here.
                        ciel = context.CielMainService.SelectNew(persAggHandle);
                        if (ciel != CIELDefines.WRAP_CIEL_OK)
                        {
                            throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject(DataType.Name));
                        }

                        if (IsHistorical)
                        {
                            InitNewHist(context, persAggHandle);
                        }

                        InitNew(context, persAggHandle);

                        PersAggHandle = persAggHandle;
                        PersAggHandleIsEmpty = false;

                        AfterCreateNewPersAggHandle(context);
                    }
                    else
                    {
                        // The message names FilterId when one was given.
                        if (string.IsNullOrEmpty(FilterId))
                        {
                            throw new ConceptualException(GeneralConstants.Messages.ObjectNotFound(DataType.Name));
                        }

                        throw new ConceptualException(
                            GeneralConstants.Messages.ObjectNotFound(DataType.Name, FilterId));
                    }
                }
                else
                {
                    // Codes other than OK and EOF raise a technical failure, whereas the EOF cases
                    // above raise conceptual ones.
                    throw new TechnicalException(
                        context.ExecutionMode == ExecutionModes.Export
                            ? GeneralConstants.Messages.CannotReadObject(DataType.Name)
                            : GeneralConstants.Messages.CannotCreateOrUpdateObject(DataType.Name));
                }
            }
        }
        #endregion

        #region Helper methods for creation of CIEL Handles

        /// <summary>
        /// Must run after PersAggHandle is set, because it wraps that property for the extension.
        /// </summary>
        private void AfterCreateNewPersAggHandle(ExecutionContext context)
        {
            context.ExtensionsFacade.AfterCreateNewPersAggHandle(
                MetaPersAgg.ClassId,
                new PersAggHandleFacade(PersAggHandle));
        }

        /// <summary>
        ///     Select historical data in CIEL by the business object's current filter and current reference date.
        /// </summary>
        private int ReselectHist(ExecutionContext context, CDLCIEL_HandleAggHandle handle)
        {
            // Selects the history entry at the reference month, converted to the service's string
            // form, restricted to the class id and the history sort index.
            var selectHistUpdateInfo = CDLCIEL_UpdateInfo.CreateInstance(
                ReferenceDateAttriplex,
                context.ReferenceDate.ConvertMonthOfEmergenceToLugOflString());

            // The byte cast keeps only the low eight bits of the sort index, so indexes must lie
            // between 0 and 255.
            var attributeFilter = OMKeyId.CreateInstance(
                (ushort)MetaPersAgg.ClassId,
                (byte)HistPersAggSortIndex);

            return context.CielMainService.SelectHistFilterMulti(
                handle,
                selectHistUpdateInfo,
                null,
                attributeFilter);
        }

        /// <summary>
        ///     Initialize the filter id for the persagg handle.
        /// </summary>
        private void InitNew(ExecutionContext context, CDLCIEL_HandleAggHandle handle)
        {
            // Writes FilterId into the key field so that a new record carries the key it was
            // searched by. Sub-elements have no FilterId and skip this.
            if (!string.IsNullOrEmpty(FilterId))
            {
                context.CielMainService.SetAttribute(
                    handle,
                    FieldIdAttriplex,
                    FilterId,
                    OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.OM_SAA_QUICKCHECK));
            }
        }

        /// <summary>
        ///     Initialize a new historical date for the persagg handle.
        /// </summary>
        private void InitNewHist(ExecutionContext context, CDLCIEL_HandleAggHandle handle)
        {
            // Stamps the record with the month of the reference date; wherever both run, this is
            // called before InitNew.
            context.CielMainService.SetAttribute(
                handle,
                ReferenceDateAttriplex,
                context.ReferenceDate.ConvertMonthOfEmergenceToLugOflString(),
                OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.OM_SAA_QUICKCHECK));
        }

        /// <summary>
        /// Returns true only when the date could be read and is empty. A failed read returns false,
        /// so the caller reselects instead of stamping.
        /// </summary>
        private bool IsNullHistEntry(ExecutionContext context, CDLCIEL_HandleAggHandle handle)
        {
            if (context.CielMainService.GetAttribute(handle, ReferenceDateAttriplex, out string histDate)
                != CIELDefines.WRAP_CIEL_OK)
            {
                return false;
            }

            return string.IsNullOrEmpty(histDate);
        }

        /// <summary>
        /// A failed read and an unparsable date both throw, since the month comparison cannot be
        /// made.
        /// </summary>
        private bool ReferenceDateEqualsHistDate(ExecutionContext context, CDLCIEL_HandleAggHandle handle)
        {
            if (context.CielMainService.GetAttribute(handle, ReferenceDateAttriplex, out string histDate)
                != CIELDefines.WRAP_CIEL_OK)
            {
                throw new TechnicalException(
                    GeneralConstants.Messages.InvalidHistDate(DataType.Name, string.Empty));
            }

            if (!histDate.ConvertLugOflStringToMonthOfEmergence(out var histDateConverted))
            {
                throw new TechnicalException(
                    GeneralConstants.Messages.InvalidHistDate(DataType.Name, string.Empty));
            }

            // The entry matches when CompareDatesByMonth returns 0 against the context's reference
            // date.
            return histDateConverted.CompareDatesByMonth(context.ReferenceDate) == 0;
        }

        /// <summary>
        /// Adds a history entry stamped with the reference month to the current handle; the update
        /// info is disposed once the call returns.
        /// </summary>
        private int AddNewHistEntry(ExecutionContext context, CDLCIEL_HandleAggHandle handle)
        {
            // Create update information.
            var updateInfo = CDLCIEL_UpdateInfo.CreateInstance(
                ReferenceDateAttriplex,
                context.ReferenceDate.ConvertMonthOfEmergenceToLugOflString());

            using (updateInfo)
            {
                return context.CielMainService.SelectNewHist(
                    handle,
                    updateInfo,
                    OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.OM_SAA_QUICKCHECK));
            }
        }
        #endregion

        #region SubBusinessObjectHierarchy

        /// <summary>
        /// Adds one element per sub-record attribute of DataType, each flagged as a sub-element so
        /// that a missing record is not an error. Calling this twice adds duplicates.
        /// </summary>
        public void AddAllSubBusinessHierarchyElements()
        {
            var subBusinessObjectList = LugEnvironment.LugFieldInfoProvider.GetLugSubPersAggAttributes(DataType);
            foreach (var subBusinessObject in subBusinessObjectList)
            {
                // The sub-element keeps this element's DataType and a null FilterId, so its
                // standard filter is empty and only the meta select filter can narrow it.
                var subBusinessObjectHierarchyElement = new BusinessObjectHierarchyElement(
                    DataType,
                    null,
                    subBusinessObject.FieldId,
                    subBusinessObject.ReferenceDateFieldId,
                    subBusinessObject.HistPersAggIndex)
                {
                    IsSubBusinessObjectHierarchyElement = true,
                };

                SubBusinessObjectList.Add(subBusinessObjectHierarchyElement);
            }
        }

        public void CreateSubMetaPersAgg(StimMetaGroup stimMetaTree)
        {
            foreach (var subBusinessObjectHierarchyElement in SubBusinessObjectList)
            {
                subBusinessObjectHierarchyElement.CreateMetaPersAggAndValidateFilter(stimMetaTree);
            }
        }

        /// <summary>
        ///     Creates the CIEL filter for the business object.
        /// </summary>
        public void CreateSubPersAggFilter(ExecutionContext context)
        {
            foreach (var subBusinessObjectHierarchyElement in SubBusinessObjectList)
            {
                subBusinessObjectHierarchyElement.CreateFilter(context.ExtensionsFacade);
            }
        }

        /// <summary>
        ///     Creates the CIEL handle for the business object.
        /// </summary>
        public void CreateSubPersAggHandle(
            ExecutionContext context,
            bool             isTargetPersAgg)
        {
            // Each sub-handle is opened under this element's handle, so CreatePersAggHandle must
            // already have run on this element.
            foreach (var subBusinessObjectHierarchyElement in SubBusinessObjectList)
            {
                subBusinessObjectHierarchyElement.CreatePersAggHandle(
                    PersAggHandle,
                    context,
                    isTargetPersAgg);
            }
        }

        #endregion

        #region Simple plausibility check

        /// <summary>
        ///     Checks wether the to be created PersAggFilter is valid
        /// </summary>
        public void CreateMetaPersAggAndValidateFilter(StimMetaGroup stimMetaTree)
        {
            // The field id must exist somewhere in the meta tree; its owner group then supplies
            // the meta data for the attriplex root.
            var stimMetaAttribute = stimMetaTree.FindAttributeByFieldId(FieldId);
            if (stimMetaAttribute == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidFieldIdGlobal(FieldId));
            }

            var stimMetaPersAgg = stimMetaAttribute.GetOwnerGroup().GetMetaPersAgg(stimMetaAttribute.AttriplexRoot);
            MetaPersAgg = stimMetaPersAgg;

            // Validates FilterId against the attribute class of the key field before any filter is
            // built.
            CielMainServiceFacade.ValidateFieldStatic(FilterId, stimMetaAttribute.AttributeClassId, "Id");
        }

        #endregion

        #region Default filter creation

        /// <summary>
        ///     Creates the standard filter from the default key attribute
        /// </summary>
        private string CreateStandardFilter()
        {
            // Runs first so that FieldIdAttriplex can find the key segment.
            CreateKeySegmentList();

            var createFilter = string.Empty;

            // Without a FilterId no standard filter is made. Example: attriplex A and FilterId
            // 4711 give (A = '4711').
            if (!string.IsNullOrEmpty(FilterId))
            {
                createFilter = string.Format(
                    CultureInfo.InvariantCulture,
                    "({0} = '{1}')",
                    FieldIdAttriplex,
                    FilterId);
            }

            return createFilter;
        }

        /// <summary>
        ///     Retrieves the KeySegmentList from PersAgg meta information and does some plausibilty checks.
        /// </summary>
        private void CreateKeySegmentList()
        {
            // Accepts only a key of one segment, or of two segments where each is the key field or
            // the reference date field.
            var keySegmentList = MetaPersAgg.GetSelectkeySegmentArray().ToList();

            if (keySegmentList.Count == 0 || keySegmentList[0] == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.NoKeySegmentFound);
            }

            // Example: a pair made of the key field and the reference date field passes, while a
            // pair holding any other field id throws. A single segment is accepted without
            // comparing its field id.
            if (keySegmentList.Count == 2)
            {
                if (keySegmentList[0].FieldId != FieldId && keySegmentList[0].FieldId != ReferenceDateFieldId)
                {
                    throw new TechnicalException(GeneralConstants.Messages.MultipleKeySegmentsNotSupported);
                }

                if (keySegmentList[1].FieldId != FieldId && keySegmentList[1].FieldId != ReferenceDateFieldId)
                {
                    throw new TechnicalException(GeneralConstants.Messages.MultipleKeySegmentsNotSupported);
                }
            }

            if (keySegmentList.Count > 2)
            {
                throw new TechnicalException(GeneralConstants.Messages.MultipleKeySegmentsNotSupported);
            }

            // Stored only after all checks pass, so a failed check leaves any earlier list in
            // place.
            KeySegmentList = keySegmentList;
        }

        #endregion
    }
}
