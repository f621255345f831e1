/*
 * The other halves of the CIEL wrappers: the main service hands each call to the engine's CIEL service with the
 * native objects of its arguments (handles, filters, attribute infos, months); the records (export options,
 * data of a new employee, incorrect-field info) are blocks whose fields lie at the offsets the classes read;
 * attribute infos, update infos and lists keep their attriplex, value and entries in the engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using LugEngine;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class MainServiceWrapper
    {
        public static CIEL.CDLCIEL_MainService CreateInstance()
            { return Own<CIEL.CDLCIEL_MainService>(new CielService(TypeChain(typeof(CIEL.CDLCIEL_MainService)))); }
    }

    public partial class HandleAggHandleWrapper
    {
        /// <summary>
        /// An empty handle; CreateNewPersAgg fills it.
        /// </summary>
        public static CIEL.CDLCIEL_HandleAggHandle CreateInstance()
            { return Own<CIEL.CDLCIEL_HandleAggHandle>(new CielHandle(TypeChain(typeof(CIEL.CDLCIEL_HandleAggHandle)))); }
    }

    public partial class HandleAggHandleWrapper2
    {
        /// <summary>
        /// The same handle seen as the handle of a fixed payment.
        /// </summary>
        public static CIEL.CIEL_HandleAggHandle_Festbe_abzug ReinterpretCast(CIEL.CDLCIEL_HandleAggHandle handle)
            { return CastWrapper<CIEL.CIEL_HandleAggHandle_Festbe_abzug>(handle, false); }
    }

    public partial class StrResultsetFilterWrapper
    {
        public static CIEL.CDLCIEL_StrResultsetFilter CreateInstance(string filter)
            { return Own<CIEL.CDLCIEL_StrResultsetFilter>(new CielFilter(TypeChain(typeof(CIEL.CDLCIEL_StrResultsetFilter)), filter)); }
    }

    public partial class AttributeInfoWrapper
    {
        public static CIEL.CDLCIEL_AttributeInfo CreateInstance(string attriplex)
            { return Own<CIEL.CDLCIEL_AttributeInfo>(new CielInfo(TypeChain(typeof(CIEL.CDLCIEL_AttributeInfo))) { Attriplex = attriplex }); }
        /// <summary>
        /// The attriplex as an object; the aggregate is not looked at, the attriplex names the path from it.
        /// </summary>
        public OMAttriplex GetAttriplex(OMAggregate aggregate)
            { return Own<OMAttriplex>(new CielInfo(TypeChain(typeof(OMAttriplex))) { Attriplex = GetAttriplexString() }); }
        public string GetAttriplexString()
            { return Native<CielInfo>().Attriplex; }
    }

    public partial class UpdateInfoWrapper
    {
        public static CIEL.CDLCIEL_UpdateInfo CreateInstance(string attriplex)
            { return CreateInstance(attriplex, null); }
        /// <summary>
        /// The attribute at the attriplex with the value (in the output format) it is to get.
        /// </summary>
        public static CIEL.CDLCIEL_UpdateInfo CreateInstance(string attriplex, string value)
            { return Own<CIEL.CDLCIEL_UpdateInfo>(new CielInfo(TypeChain(typeof(CIEL.CDLCIEL_UpdateInfo))) { Attriplex = attriplex, Value = value }); }
    }

    public partial class AttributeInfoListWrapper
    {
        public static CIEL.CIEL_AttributeInfoList CreateInstance()
            { return Own<CIEL.CIEL_AttributeInfoList>(new CielInfo(TypeChain(typeof(CIEL.CIEL_AttributeInfoList)))); }
        public void AddTail(CIEL.CDLCIEL_AttributeInfo attributeInfo)
            { Native<CielInfo>().Items.Add(NativeOf<CielInfo>(attributeInfo)); }
    }

    public partial class ExportOptionsWrapper
    {
        /// <summary>
        /// New options that ask for enumerations in the given form.
        /// </summary>
        public static CIEL.CDLCIEL_ExportOptions CreateInstance(CIEL.CDLCIEL_ExportOptions.EValueType preferredEnumFormat)
        {
            CIEL.CDLCIEL_ExportOptions options = CreateWrapper<CIEL.CDLCIEL_ExportOptions>();
            options.PreferredEnumFormat = preferredEnumFormat;
            return options;
        }

        public static CIEL.CDLCIEL_ExportOptions DefaultOptions
        {
            get { return CreateInstance(CIEL.CDLCIEL_ExportOptions.EValueType.eDefault); }
        }
    }

    public partial class Data4NewMAWrapper
    {
        /// <summary>
        /// The data of a new employee: personnel number at 8, name at 12, first name at 16, entry date at 20
        /// and first month of payroll at 24.
        /// </summary>
        public static CIEL.CDLCIEL_Data4NewMA CreateInstance(string maNr, string name, string vorname, string eintrittsdatum, string ersterAbrMonat)
        {
            CIEL.CDLCIEL_Data4NewMA data = CreateWrapper<CIEL.CDLCIEL_Data4NewMA>();
            Block block = data.Native<Block>();
            block.WriteString(8, maNr);
            block.WriteString(12, name);
            block.WriteString(16, vorname);
            block.WriteString(20, eintrittsdatum);
            block.WriteString(24, ersterAbrMonat);
            return data;
        }
    }
}

namespace Torderel.Pws.Lug.Wrap.CIEL
{
    public partial class CDLCIEL_AddIncorrectInfo
    {
        /// <summary>
        /// Mask id at 0, mask name at 4, its parameter at 8, property page at 12.
        /// </summary>
        public static CDLCIEL_AddIncorrectInfo CreateInstance(int maskId, string maskName, string maskParam, int propPageNr)
        {
            CDLCIEL_AddIncorrectInfo info = WrapperBase.CreateWrapper<CDLCIEL_AddIncorrectInfo>();
            Block block = info.Native<Block>();
            block.WriteInt32(0, maskId);
            block.WriteString(4, maskName);
            block.WriteString(8, maskParam);
            block.WriteInt32(12, propPageNr);
            return info;
        }
    }

    public partial class CDLCIEL_ConnectionUpdateInfo
    {
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(OM.OMAttriplex attriplex, ESelectionType selectionType, [MarshalAs(UnmanagedType.U1)] bool duplicateAllowed, OM.OMSortOrder sortOrder)
            { return CreateInstance(WrapperBase.NativeOf<CielInfo>(attriplex).Attriplex, selectionType, duplicateAllowed, sortOrder); }
        /// <summary>
        /// The connection at the attriplex; the updates added name the attributes of the record it is to point
        /// to. The sort order is not looked at.
        /// </summary>
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(String attriplex, ESelectionType selectionType, [MarshalAs(UnmanagedType.U1)] bool duplicateAllowed, OM.OMSortOrder sortOrder)
            { return WrapperBase.Own<CDLCIEL_ConnectionUpdateInfo>(new CielInfo(WrapperBase.TypeChain(typeof(CDLCIEL_ConnectionUpdateInfo))) { Attriplex = attriplex, SelectionType = (int)selectionType, DuplicateAllowed = duplicateAllowed }); }
        public void AddUpdateInfo(CDLCIEL_UpdateInfo updateInfo)
            { Native<CielInfo>().Items.Add(WrapperBase.NativeOf<CielInfo>(updateInfo)); }
    }

    public partial class CDLCIEL_ResultsetFilter
    {
        /// <summary>
        /// The filter text, joined with the additional filter's by "und".
        /// </summary>
        public string GetFilterString(OM.OMAggregate aggregate, CDLCIEL_ResultsetFilter addFilter)
            { return GetFilterString(aggregate, this, addFilter); }
        public static string GetFilterString(OM.OMAggregate aggregate, CDLCIEL_ResultsetFilter filter1, CDLCIEL_ResultsetFilter filter2)
            { return CielFilter.Combine(WrapperBase.NativeOf<CielFilter>(filter1)?.Text, WrapperBase.NativeOf<CielFilter>(filter2)?.Text); }
        public CDLCIEL_ResultsetFilter CopyFilter()
            { return WrapperBase.Own<CDLCIEL_ResultsetFilter>(new CielFilter(WrapperBase.TypeChain(typeof(CDLCIEL_ResultsetFilter)), Native<CielFilter>().Text)); }
        public string GetOriginalFilterString(OM.OMAggregate aggregate)
            { return Native<CielFilter>().Text; }
    }

    public partial class CDLCIEL_MainService
    {
        public int CreateNewPersAgg(UInt16 newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, String ownerSetAttplx, CDLCIEL_AddAggHandleInitInfo addInitInfo, CDLCIEL_HandleAggHandle newHandleAggHandle, OM.OMKeyId sortKey)
            { return Service.CreateNewPersAgg(newClassId, FilterText(filter), WrapperBase.NativeOf<CielHandle>(handleMasterHandle), ownerSetAttplx, WrapperBase.NativeOf<CielHandle>(newHandleAggHandle)); }
        public int SelectNew(CDLCIEL_HandleAggHandle handleAggHandle)
            { return Service.SelectNew(Handle(handleAggHandle)); }
        public int SelectNext(CDLCIEL_HandleAggHandle handleAggHandle)
            { return Service.SelectNext(Handle(handleAggHandle)); }
        public int SelectFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_ResultsetFilter filter, OM.OMKeyId sortKey)
            { return Service.SelectFilter(Handle(handleAggHandle), FilterText(filter)); }
        /// <summary>
        /// Positions on the record valid at the update info's date (the latest whose date attribute is not
        /// after it).
        /// </summary>
        public int SelectHistFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter, OM.OMKeyId sortKey)
            { return SelectHistFilterMulti(handleAggHandle, cielDate, filter, sortKey); }
        public int SelectHistFilterMulti(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter, OM.OMKeyId sortKey)
            { return Service.SelectHistFilterMulti(Handle(handleAggHandle), WrapperBase.NativeOf<CielInfo>(cielDate), FilterText(filter)); }
        public int SelectNewHist(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, OM.OMCheckIntensity checkIntensity)
            { return Service.SelectNewHist(Handle(handleAggHandle), WrapperBase.NativeOf<CielInfo>(cielDate)); }
        public int Validate(OM.OMCheckIntensity checkIntensity, CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo, [MarshalAs(UnmanagedType.U1)] bool withMessages)
            { return Service.Validate(Handle(handleAggHandle)); }
        public int Save(CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo, [MarshalAs(UnmanagedType.U1)] bool saveOnIncorrectAllowed, CDLCIEL_AddIncorrectInfo addIncorrectInfo)
            { return Service.Save(Handle(handleAggHandle), saveOnIncorrectAllowed); }
        public int Delete(CDLCIEL_HandleAggHandle handleAggHandle)
            { return Service.Delete(Handle(handleAggHandle)); }
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo attributeInfo, out String retBuffer, CDLCIEL_ExportOptions exportOptions)
            { return GetAttribute(handleAggHandle, attributeInfo.GetAttriplexString(), out retBuffer, exportOptions); }
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, OM.OMAttriplex attplx, out String retBuffer, CDLCIEL_ExportOptions exportOptions)
            { return GetAttribute(handleAggHandle, WrapperBase.NativeOf<CielInfo>(attplx).Attriplex, out retBuffer, exportOptions); }
        /// <summary>
        /// The attribute's value in the output format; with options that prefer the long form, an
        /// enumeration's long text.
        /// </summary>
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, String attplx, out String retBuffer, CDLCIEL_ExportOptions exportOptions)
            { return Service.GetAttribute(Handle(handleAggHandle), attplx, out retBuffer, LongText(exportOptions)); }
        /// <summary>
        /// The attribute's value as an object of its data type.
        /// </summary>
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, String attplx, out OM.OMDataType dataType)
        {
            global::LugEngine.Value value;
            int result = Service.GetValue(Handle(handleAggHandle), attplx, out value);
            dataType = WrapperBase.Own<OM.OMDataType>(value);
            return result;
        }
        public int GetHistAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, Abrechnungsdatum abrDatum, CDLCIEL_AttributeInfo attributeInfo, out String retBuffer, CDLCIEL_ExportOptions exportOptions)
        {
            OM.OMDataType dataType;
            int result = GetHistAttribute(handleAggHandle, histArray, abrDatum, attributeInfo, out dataType);
            global::LugEngine.Value value = WrapperBase.NativeOf<global::LugEngine.Value>(dataType);
            retBuffer = value == null ? null : value.Kind == ValueKind.Enum && LongText(exportOptions) ? value.GetDescription(true) ?? value.ToOfl() : value.ToOfl();
            return result;
        }
        /// <summary>
        /// The attribute's value, as an object of its data type, in the history array's entry valid in the
        /// month; undefined when no entry is valid then.
        /// </summary>
        public int GetHistAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, Abrechnungsdatum abrDatum, CDLCIEL_AttributeInfo attributeInfo, out OM.OMDataType dataType)
        {
            global::LugEngine.Value value;
            int result = Service.GetHistAttribute(Handle(handleAggHandle), histArray.GetAttriplexString(), WrapperBase.NativeOf<global::LugEngine.Value>(abrDatum).GetDate(), attributeInfo.GetAttriplexString(), out value);
            dataType = WrapperBase.Own<OM.OMDataType>(value);
            return result;
        }
        public int GetHistAllAttributes(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, CDLCIEL_AttributeInfo attributeInfo, ICollection<String> values, CDLCIEL_ExportOptions exportOptions)
            { return Service.GetHistAllAttributes(Handle(handleAggHandle), histArray.GetAttriplexString(), attributeInfo.GetAttriplexString(), values); }
        /// <summary>
        /// Sets the attribute from text in the output format; WRAP_CIEL_ATTRIBUTE_INCORRECT, with the engine's
        /// message, when the value is refused. The check intensity is not looked at.
        /// </summary>
        public int SetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, String attplx, String value, OM.OMCheckIntensity checkIntensity)
            { return Service.SetAttribute(Handle(handleAggHandle), attplx, value); }
        public int SetConnection(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_ConnectionUpdateInfo connectionUpdateInfo, OM.OMCheckIntensity checkIntensity)
            { return Service.SetConnection(Handle(handleAggHandle), WrapperBase.NativeOf<CielInfo>(connectionUpdateInfo)); }
        /// <summary>
        /// Sets the values of the list in the history array's entry valid from the month (a new entry where
        /// none starts then); WRAP_CIEL_HIST_NO_CHANGE when the entry valid then already holds them.
        /// </summary>
        public int SetHistArray(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, Abrechnungsdatum abrDatum, CIEL_AttributeInfoList lstAttributeInfo, OM.OMCheckIntensity checkIntensity)
            { return Service.SetHistArray(Handle(handleAggHandle), histArray.GetAttriplexString(), WrapperBase.NativeOf<global::LugEngine.Value>(abrDatum).GetDate(), WrapperBase.NativeOf<CielInfo>(lstAttributeInfo).Items); }
        public int NewMitarbeiter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_Data4NewMA data)
        {
            Block block = WrapperBase.NativeOf<Block>(data);
            return Service.NewMitarbeiter(Handle(handleAggHandle), block.ReadString(8), block.ReadString(12), block.ReadString(16), block.ReadString(20), block.ReadString(24));
        }
        public int ErmittleAktAbrDatum(CDLCIEL_HandleAggHandle handleAggHandle, Abrechnungsdatum abrDatum)
            { return Service.ErmittleAktAbrDatum(Handle(handleAggHandle), WrapperBase.NativeOf<global::LugEngine.Value>(abrDatum)); }
        /// <summary>
        /// The engine keeps every record in memory, so there is nothing to speed up.
        /// </summary>
        public void SetSpeedUpAccessMode([MarshalAs(UnmanagedType.U1)] bool speedUp)
            { }

        private CielService Service
        {
            get { return Native<CielService>(); }
        }

        private static CielHandle Handle(CDLCIEL_HandleAggHandle handle)
            { return WrapperBase.NativeOf<CielHandle>(handle); }

        private static string FilterText(CDLCIEL_ResultsetFilter filter)
            { return WrapperBase.NativeOf<CielFilter>(filter)?.Text; }

        private static bool LongText(CDLCIEL_ExportOptions options)
            { return options != null && options.PreferredEnumFormat == CDLCIEL_ExportOptions.EValueType.eLong; }
    }
}
