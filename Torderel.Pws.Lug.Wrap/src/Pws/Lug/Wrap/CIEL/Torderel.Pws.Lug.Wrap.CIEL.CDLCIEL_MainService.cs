/*
 * Adds default-argument overloads to the main service for creating a new persistent aggregate,
 * validating and saving it, reading current and historical attributes, and selecting with filters.
 * Each overload supplies the trailing values and forwards to the fullest overload of the same
 * name, so any change in behaviour belongs there, not here. Almost every call passes a
 * CDLCIEL_HandleAggHandle through unchanged, and each int result comes straight from the fullest
 * overload.
 */
namespace Torderel.Pws.Lug.Wrap.CIEL {
  using System;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using System.Security.Permissions;
  using Torderel.Lug.Wrapper.Shared;
  using Torderel.Lug.Wrapper.Utils;
  using Torderel.Pws.Lug.Wrap;
  using Torderel.Pws.Lug.Wrap.CIEL;
  using Torderel.Pws.Lug.Wrap.DT;
  using Torderel.Pws.Lug.Wrap.OM;
  using Torderel.Pws.Lug.Wrap.CIELCL;
  using Torderel.Pws.Lug.Wrap.OMCL;
  using Torderel.Pws.Wrap.OMCL.V0100;
  using Torderel.Pws.Wrap.OMCL.V0100.Internal;

  public partial class CDLCIEL_MainService : MainServiceWrapper {

    /// <summary>
    /// Because the constructor is protected, instances are not created with new from outside the
    /// class family.
    /// </summary>
    protected CDLCIEL_MainService() : base() {}

  #region Native Wrappee Code

    // Functions exported from native wrappee library

    // Function default parameters
    public int CreateNewPersAgg(UInt16 newClassId) { return CreateNewPersAgg(newClassId, null, null, null, null, null, OM.OMPersAgg.NoKey); }
    /// <summary>
    /// Missing arguments become null and the key becomes OM.OMPersAgg.NoKey, so
    /// CreateNewPersAgg(id, f) runs as CreateNewPersAgg(id, f, null, null, null, null, NoKey).
    /// </summary>
    public int CreateNewPersAgg(UInt16 newClassId, CDLCIEL_ResultsetFilter filter) { return CreateNewPersAgg(newClassId, filter, null, null, null, null, OM.OMPersAgg.NoKey); }
    public int CreateNewPersAgg(UInt16 newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle) { return CreateNewPersAgg(newClassId, filter, handleMasterHandle, null, null, null, OM.OMPersAgg.NoKey); }
    public int CreateNewPersAgg(UInt16 newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, String ownerSetAttplx) { return CreateNewPersAgg(newClassId, filter, handleMasterHandle, ownerSetAttplx, null, null, OM.OMPersAgg.NoKey); }
    public int CreateNewPersAgg(UInt16 newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, String ownerSetAttplx, CDLCIEL_AddAggHandleInitInfo addInitInfo) { return CreateNewPersAgg(newClassId, filter, handleMasterHandle, ownerSetAttplx, addInitInfo, null, OM.OMPersAgg.NoKey); }
    /// <summary>
    /// Even with every handle and the init info given, the key still defaults to
    /// OM.OMPersAgg.NoKey.
    /// </summary>
    public int CreateNewPersAgg(UInt16 newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, String ownerSetAttplx, CDLCIEL_AddAggHandleInitInfo addInitInfo, CDLCIEL_HandleAggHandle newHandleAggHandle) { return CreateNewPersAgg(newClassId, filter, handleMasterHandle, ownerSetAttplx, addInitInfo, newHandleAggHandle, OM.OMPersAgg.NoKey); }
    /// <summary>
    /// Validate(i, h) runs as Validate(i, h, null, true), with no attribute info list and true for
    /// the last flag.
    /// </summary>
    public int Validate(OM.OMCheckIntensity checkIntensity, CDLCIEL_HandleAggHandle handleAggHandle) { return Validate(checkIntensity, handleAggHandle, null, true); }
    public int Validate(OM.OMCheckIntensity checkIntensity, CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo) { return Validate(checkIntensity, handleAggHandle, lstAttributeInfo, true); }
    /// <summary>
    /// A plain Save(h) runs as Save(h, null, false, null), so saveOnIncorrectAllowed is false
    /// unless it is passed explicitly.
    /// </summary>
    public int Save(CDLCIEL_HandleAggHandle handleAggHandle) { return Save(handleAggHandle, null, false, null); }
    public int Save(CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo) { return Save(handleAggHandle, lstAttributeInfo, false, null); }
    public int Save(CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo, [MarshalAs(UnmanagedType.U1)] bool saveOnIncorrectAllowed) { return Save(handleAggHandle, lstAttributeInfo, saveOnIncorrectAllowed, null); }
    /// <summary>
    /// The three GetAttribute forms differ only in how the attribute is named (by attribute info,
    /// OM.OMAttriplex or string). All of them add CDLCIEL_ExportOptions.DefaultOptions, and the
    /// value comes back through retBuffer.
    /// </summary>
    public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo attributeInfo, out String retBuffer) { return GetAttribute(handleAggHandle, attributeInfo, out retBuffer, CDLCIEL_ExportOptions.DefaultOptions); }
    public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, OM.OMAttriplex attplx, out String retBuffer) { return GetAttribute(handleAggHandle, attplx, out retBuffer, CDLCIEL_ExportOptions.DefaultOptions); }
    public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, String attplx, out String retBuffer) { return GetAttribute(handleAggHandle, attplx, out retBuffer, CDLCIEL_ExportOptions.DefaultOptions); }
    /// <summary>
    /// histArray, abrDatum and attributeInfo pass through as given; only the export options
    /// default.
    /// </summary>
    public int GetHistAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, Abrechnungsdatum abrDatum, CDLCIEL_AttributeInfo attributeInfo, out String retBuffer) { return GetHistAttribute(handleAggHandle, histArray, abrDatum, attributeInfo, out retBuffer, CDLCIEL_ExportOptions.DefaultOptions); }
    /// <summary>
    /// The caller's values collection is passed on as is, again with default export options.
    /// </summary>
    public int GetHistAllAttributes(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, CDLCIEL_AttributeInfo attributeInfo, ICollection<String> values) { return GetHistAllAttributes(handleAggHandle, histArray, attributeInfo, values, CDLCIEL_ExportOptions.DefaultOptions); }
    /// <summary>
    /// Without a filter, the select passes null and OM.OMPersAgg.NoKey.
    /// </summary>
    public int SelectFilter(CDLCIEL_HandleAggHandle handleAggHandle) { return SelectFilter(handleAggHandle, null, OM.OMPersAgg.NoKey); }
    public int SelectFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_ResultsetFilter filter) { return SelectFilter(handleAggHandle, filter, OM.OMPersAgg.NoKey); }
    /// <summary>
    /// SelectHistFilter and SelectHistFilterMulti share the same defaults (a null filter and
    /// NoKey), and both take cielDate as a CDLCIEL_UpdateInfo.
    /// </summary>
    public int SelectHistFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate) { return SelectHistFilter(handleAggHandle, cielDate, null, OM.OMPersAgg.NoKey); }
    public int SelectHistFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter) { return SelectHistFilter(handleAggHandle, cielDate, filter, OM.OMPersAgg.NoKey); }
    public int SelectHistFilterMulti(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate) { return SelectHistFilterMulti(handleAggHandle, cielDate, null, OM.OMPersAgg.NoKey); }
    public int SelectHistFilterMulti(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter) { return SelectHistFilterMulti(handleAggHandle, cielDate, filter, OM.OMPersAgg.NoKey); }
    /// <summary>
    /// Calling without an argument passes true.
    /// </summary>
    public void SetSpeedUpAccessMode() { SetSpeedUpAccessMode(true); }
    #endregion Native Wrappee Code

  }
}
