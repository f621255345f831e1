/*
 * Adapts the wrapped main service to the contract interface, so callers only handle IFilter,
 * IPersAggHandle and plain .NET values. Callers get handles from CreateNewHandle and filters from
 * CreateFilter or CombineFilters. Each method unwraps them through their Instance property before
 * calling the service. An argument that is not one of these facades is treated like null. Service
 * status codes become a bool that is true only when the code equals WRAP_CIEL_OK. Short-lived
 * wrapper objects for months, dates, object ids and check settings are created per call and
 * released in using blocks.
 */
using System;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.TL;
using static Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants.Messages;

namespace Torderel.Pws.Lug.GenericDataExchange.Facades
{
    /// <summary>
    /// Facade for the CDLCIEL_MainService. Encapsulates the underlying calls and expects C#-compatible
    /// input. The caller sees only C#-types.
    /// </summary>
    internal class CielMainServiceFacade : IDataAccessService
    {
        /// <summary>
        /// Stores the given service, which every instance method below delegates to.
        /// </summary>
        public CielMainServiceFacade(CDLCIEL_MainService instance)
        {
            Instance = instance;
        }

        public CDLCIEL_MainService Instance { get; }

        /// <summary>
        /// The filter text is passed unchanged to the string filter factory, and the result is cast
        /// to the base resultset filter type that FilterFacade holds.
        /// </summary>
        public IFilter CreateFilter(string filter)
        {
            return new FilterFacade((CDLCIEL_ResultsetFilter)CDLCIEL_StrResultsetFilter.CreateInstance(filter));
        }


        /// <summary>
        /// A missing side acts as identity. If the first argument is not a FilterFacade, the second
        /// is returned as is, even when it is null too. If only the second is missing, the first is
        /// returned. Only when both are present is a new facade built.
        /// </summary>
        public IFilter CombineFilters(IFilter firstFilter, IFilter secondFilter)
        {
            var firstResultSetFilter = (firstFilter as FilterFacade)?.Instance;
            if (firstResultSetFilter == null)
            {
                return secondFilter;
            }
            var secondResultSetFilter = (secondFilter as FilterFacade)?.Instance;
            if (secondResultSetFilter == null)
            {
                return firstFilter;
            }
            // The two filters are merged into one filter string, which is then parsed again the
            // same way CreateFilter does.
            var filterString = CDLCIEL_ResultsetFilter.GetFilterString(null, firstResultSetFilter, secondResultSetFilter);
            return new FilterFacade((CDLCIEL_ResultsetFilter)CDLCIEL_StrResultsetFilter.CreateInstance(filterString));
        }


        /// <summary>
        /// The new handle starts empty and is meant to be filled by CreateNewPersAgg,
        /// CreateNewEmployee or SelectFilter.
        /// </summary>
        public IPersAggHandle CreateNewHandle()
        {
            return new PersAggHandleFacade(CDLCIEL_HandleAggHandle.CreateInstance());
        }

        /// <summary>
        /// Yields false and a null value for a foreign handle without calling the service.
        /// Otherwise the out value is whatever the service writes, and the result is true only on
        /// OK.
        /// </summary>
        public bool GetAttribute(IPersAggHandle handle, string attriplex, out string attributeValue)
        {
            var instance = (handle as PersAggHandleFacade)?.Instance;
            if (instance == null)
            {
                attributeValue = null;
                return false;
            }
            return Instance.GetAttribute(instance, attriplex, out attributeValue) == CIELDefines.WRAP_CIEL_OK;            
        }

        public bool SetAttribute(IPersAggHandle handle, string attriplex, string attributeValue)
        {            
            var instance = (handle as PersAggHandleFacade)?.Instance;
            if (instance == null)
            {
                return false;
            }
            // The check-intensity object asks for SDK checks including object class checks on the
            // written value, and it is disposed once the call returns.
            using (var checkIntensity = Torderel.Pws.Lug.Wrap.OM.OMCheckIntensity.CreateInstance(Torderel.Pws.Lug.Wrap.OM.OMCheckIntensity.ECheckIntensity.WITH_OBJ_CLASS_SDK_CHECKS))
            {
                return Instance.SetAttribute(instance, attriplex, attributeValue, checkIntensity) == CIELDefines.WRAP_CIEL_OK;
            }
        }

        /// <summary>
        /// Formats the date as a month string exactly as ConvertDateToLugMonth does, then goes
        /// through SetAttribute, so a foreign handle also yields false.
        /// </summary>
        public bool SetMonthAttribute(IPersAggHandle handle, string attriplex, DateTime attributeValue)
        {            
            using (var month = Abrechnungsdatum.CreateInstance())
            {
                month.Assign(attributeValue);
                month.ConvToOFL(out string monthString, TLOutputFormat.EDevice.CS_LEVEL);
                return SetAttribute(handle, attriplex, monthString);
            }
        }

        /// <summary>
        /// classId is narrowed to ushort, which wraps values outside 0 to 65535 in the default
        /// unchecked context. A foreign filter or handle is passed to the service as null rather
        /// than rejected. The created aggregate is written into newHandle, using the default sort
        /// key.
        /// </summary>
        public bool CreateNewPersAgg(int classId, IFilter filter, IPersAggHandle masterHandle, string ownerSetAttriplex, IPersAggHandle newHandle)
        {            
            return Instance.CreateNewPersAgg(
                (ushort)classId,
                (filter as FilterFacade)?.Instance,
                (masterHandle as PersAggHandleFacade)?.Instance,
                ownerSetAttriplex,
                null,
                (newHandle as PersAggHandleFacade)?.Instance,
                CIELDefines.WRAP_CIEL_DEFAULT_SORT_KEY) == CIELDefines.WRAP_CIEL_OK;
        }

        /// <summary>
        /// A foreign handle reaches the service as null.
        /// </summary>
        public bool Save(IPersAggHandle handle)
        {
            return Instance.Save((handle as PersAggHandleFacade)?.Instance) == CIELDefines.WRAP_CIEL_OK;
        }


        /// <summary>
        /// All five values go to the service as strings, so dates must already be in the core
        /// system's text form.
        /// </summary>
        public bool CreateNewEmployee(IPersAggHandle newEmployeeHandle, string personnelNumber, string lastName,
            string firstName, string commencementOfEmployment, string accountingMonth)
        {
            using (var dataForNewEmployee = CDLCIEL_Data4NewMA.CreateInstance(personnelNumber, lastName, firstName,
                commencementOfEmployment, accountingMonth))
            {
                // we do NOT set any further parameters, so we expect the default parameters to be appropriate. if not, we need to add the parameters
                return Instance.NewMitarbeiter((newEmployeeHandle as PersAggHandleFacade)?.Instance, dataForNewEmployee) ==
                       CIELDefines.WRAP_CIEL_OK;
            }
        }

        /// <summary>
        /// Exposes the static check through the interface; the static form lets code without a
        /// service instance validate too.
        /// </summary>
        public void ValidateField(string input, int dataTypeClassId, string propertyName)
        {
            ValidateFieldStatic(input, dataTypeClassId, propertyName);
        }

        /// <summary>
        /// Null comes back both for a foreign handle and when the service leaves the month
        /// undefined. The status code of the lookup call is not checked; only IsDefined decides the
        /// result.
        /// </summary>
        public DateTime? ReadCurrentDateOfEmergence(IPersAggHandle clientHandle)
        {
            var agg = (clientHandle as PersAggHandleFacade)?.Instance;
            if (agg == null)
            {
                return null;
            }
            using (var currentDateOfEmergence = Abrechnungsdatum.CreateInstance())
            {
                Instance.ErmittleAktAbrDatum(agg, currentDateOfEmergence);
                return currentDateOfEmergence.IsDefined() ? currentDateOfEmergence.Value() : (DateTime?)null;
            }
        }

        /// <summary>
        /// Only class id 660 is handled. The handle is reinterpreted as that aggregate type, a
        /// history id is created on it, and true is returned. Any other id, or a foreign handle,
        /// returns false without side effects.
        /// </summary>
        public bool CreateHistId(int classId, IPersAggHandle handle)
        {
            var instance = (handle as PersAggHandleFacade)?.Instance;
            if (instance == null)
            {
                return false;
            }

            switch (classId)
            {
                case GeneralConstants.LugClassIds.Festbe_abzug:
                    using (var casted = CIEL_HandleAggHandle_Festbe_abzug.ReinterpretCast(instance))
                    {
                        casted.CreateHistId();
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The data type id selects the conversion table; the value is converted from the API form
        /// to the core form.
        /// </summary>
        public string ConvertEnumToLug(int dataTypeId, string apiValue)
        {
            return EnumConversion.ConvToPws(apiValue, dataTypeId);
        }

        public string ConvertEnumToApi(int dataTypeId, string lugValue)
        {
            return EnumConversion.ConvToApi(lugValue, dataTypeId);
        }

        /// <summary>
        /// A value counts as valid exactly when the Try conversion to the core form succeeds; the
        /// converted value is discarded.
        /// </summary>
        public bool IsEnumValueValid(int dataTypeId, string apiValue)
        {
            return EnumConversion.TryConvToPws(apiValue, dataTypeId, out _);
        }

        /// <summary>
        /// Produces the same month string that SetMonthAttribute writes; ConvertLugMonthToDate
        /// reads it back.
        /// </summary>
        public string ConvertDateToLugMonth(DateTime dateValue)
        {
            using (var month = Abrechnungsdatum.CreateInstance())
            {
                month.Assign(dateValue);
                month.ConvToOFL(out string monthString, TLOutputFormat.EDevice.CS_LEVEL);
                return monthString;
            }
        }

        /// <summary>
        /// A month that parses as undefined yields null instead of a date.
        /// </summary>
        public DateTime? ConvertLugMonthToDate(string month)
        {
            using (var dt = Abrechnungsdatum.CreateInstance(month))
            {
                return dt.IsDefined() ? dt.Value() : (DateTime?)null;
            }
        }

        /// <summary>
        /// Same pattern as the month conversion but with a full date object, so the day is kept;
        /// the local named monthString holds a date string.
        /// </summary>
        public string ConvertDateToLugDate(DateTime dateValue)
        {
            using (var dt = Datum.CreateInstance())
            {
                dt.Assign(dateValue);
                dt.ConvToOFL(out string monthString, TLOutputFormat.EDevice.CS_LEVEL);
                return monthString;
            }
        }

        /// <summary>
        /// Both arguments must be facades; otherwise false is returned and the service is not
        /// called.
        /// </summary>
        public bool SelectFilter(IPersAggHandle handle, IFilter filter)
        {
            var instance = (handle as PersAggHandleFacade)?.Instance;
            if (instance == null)
            {
                return false;
            }
            var resultSetFilter = (filter as FilterFacade)?.Instance;
            if (resultSetFilter == null)
            {
                return false;
            }
            return Instance.SelectFilter(instance, resultSetFilter) == CIELDefines.WRAP_CIEL_OK;
        }

        /// <summary>
        /// Three temporary wrappers describe the history array, the month and the field. A foreign
        /// handle yields false and null.
        /// </summary>
        public bool GetHistAttribute(IPersAggHandle handle, DateTime histDate, string histArrayAttriplex,
            string fieldAttriplex, out string attributeValue)
        {
            var instance = (handle as PersAggHandleFacade)?.Instance;
            if (instance == null)
            {
                attributeValue = null;
                return false;
            }

            // Only month and year of histDate are used, so any day or time within the same month
            // reads the same history entry.
            using (var histArray = CDLCIEL_AttributeInfo.CreateInstance(histArrayAttriplex))
            using (var abrDatum = Abrechnungsdatum.CreateInstance((ushort)histDate.Month, (ushort)histDate.Year))
            using (var attributeInfo = CDLCIEL_AttributeInfo.CreateInstance(fieldAttriplex))
            {
                return Instance.GetHistAttribute(instance, histArray, abrDatum, attributeInfo, out attributeValue) ==
                       CIELDefines.WRAP_CIEL_OK;
            }
        }

        /// <summary>
        /// Parses an id in SQL form; null signals that parsing failed, otherwise the id is returned
        /// in the core string form.
        /// </summary>
        public string ConvertObjectIdFromSqlToLug(string input)
        {
            using (var objectId = Torderel.Pws.Lug.Wrap.OM.OMObjectId.CreateInstance())
            {
                if (!objectId.SetFromSQL(input))
                {
                    return null;
                }
                return objectId.ConvToStr();
            }
        }

        /// <summary>
        /// Together with GetMaxObjectId, gives the lowest and highest object id of a client number,
        /// in the same string form as ConvertObjectIdFromSqlToLug.
        /// </summary>
        public string GetMinObjectId(int clientNumber)
        {
            using (var objectId = Torderel.Pws.Lug.Wrap.OM.OMObjectId.CreateInstance())
            {
                return objectId.Assign(Torderel.Pws.Lug.Wrap.OM.OMUniqueId.GetMin(clientNumber)).ConvToStr();
            }
        }

        public string GetMaxObjectId(int clientNumber)
        {
            using (var objectId = Torderel.Pws.Lug.Wrap.OM.OMObjectId.CreateInstance())
            {
                return objectId.Assign(Torderel.Pws.Lug.Wrap.OM.OMUniqueId.GetMax(clientNumber)).ConvToStr();
            }
        }

        /// <summary>
        /// Parses the input in natural output format into a data type object built from the meta
        /// class id. A failed parse throws ConceptualException with a message naming the property.
        /// A successful parse returns nothing and the parsed value is dropped, so this only checks
        /// the input.
        /// </summary>
        internal static void ValidateFieldStatic(string input, int dataTypeClassId, string propertyName)
        {
            using (var outputFormat = TLOutputFormat.CreateInstance(TLOutputFormat.EOutputFormatType.OFT_NATURAL))
            {
                // falls die Uebergabe NICHT im natuerlichen Format ist, so muss hier spezialfall der jeweiligen Klasse eingebaut werden, zB E_PLZ ist bis CDL 707 immer BOFL
                using (var metaAttribute = Torderel.Pws.Lug.Wrap.OM.OMMeta.CreateInstance((ushort)dataTypeClassId))
                {
                    ((Torderel.Pws.Lug.Wrap.WrapperBase)metaAttribute).ManageWrappeeLifetime(true);
                    // The meta object is upcast to its data type view so that SetFromOFL can parse
                    // the text.
                    using (var dataType = Torderel.Pws.Lug.Wrap.OM.OMDataType.Upcast(metaAttribute))
                    {
                        if (!dataType.SetFromOFL(input, true, outputFormat))
                        {
                            throw new ConceptualException(FieldCouldNotBeSet(propertyName));
                        }
                    }
                }
            }
        }
    }
}
