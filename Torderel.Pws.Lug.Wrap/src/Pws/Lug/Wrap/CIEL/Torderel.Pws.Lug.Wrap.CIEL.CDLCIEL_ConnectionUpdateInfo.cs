/*
 * Creates connection update info from an attriplex, given either as OM.OMAttriplex or as a string.
 * Each CreateInstance overload fills one trailing default and hands on to the next, ending at the
 * four-argument form that also takes an OM.OMSortOrder. The result wraps a CDLCIEL_AttributeInfo
 * in @base, which Base and the implicit conversion expose and DisposeBaseTypes disposes.
 */
namespace Torderel.Pws.Lug.Wrap.CIEL {
  using System;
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

  public partial class CDLCIEL_ConnectionUpdateInfo : ConnectionUpdateInfoWrapper {
    private CDLCIEL_AttributeInfo @base;

    /// <summary>
    /// Defaults, in order, are eKey, duplicateAllowed false and a null sort order, so
    /// CreateInstance(a) runs as CreateInstance(a, eKey, false, null).
    /// </summary>
    public static CDLCIEL_ConnectionUpdateInfo CreateInstance(OM.OMAttriplex attriplex) { return CreateInstance(attriplex, ESelectionType.eKey); }
    public static CDLCIEL_ConnectionUpdateInfo CreateInstance(OM.OMAttriplex attriplex, ESelectionType selectionType) { return CreateInstance(attriplex, selectionType, false); }
    /// <summary>
    /// Casting null gives it a type, so the call binds to the overload taking OM.OMSortOrder.
    /// </summary>
    public static CDLCIEL_ConnectionUpdateInfo CreateInstance(OM.OMAttriplex attriplex, ESelectionType selectionType, [MarshalAs(UnmanagedType.U1)] bool duplicateAllowed) { return CreateInstance(attriplex, selectionType, duplicateAllowed, (OM.OMSortOrder)null); }
    /// <summary>
    /// String attriplexes get the same defaults.
    /// </summary>
    public static CDLCIEL_ConnectionUpdateInfo CreateInstance(String attriplex) { return CreateInstance(attriplex, ESelectionType.eKey); }
    public static CDLCIEL_ConnectionUpdateInfo CreateInstance(String attriplex, ESelectionType selectionType) { return CreateInstance(attriplex, selectionType, false); }
    public static CDLCIEL_ConnectionUpdateInfo CreateInstance(String attriplex, ESelectionType selectionType, [MarshalAs(UnmanagedType.U1)] bool duplicateAllowed) { return CreateInstance(attriplex, selectionType, duplicateAllowed, (OM.OMSortOrder)null); }
    protected CDLCIEL_ConnectionUpdateInfo() : base() {}

    public static implicit operator CDLCIEL_AttributeInfo(CDLCIEL_ConnectionUpdateInfo inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base; }

    public CDLCIEL_AttributeInfo Base { get { return @base; } }

    protected override void DisposeBaseTypes() {
      @base?.Dispose();
    }
    
    /// <summary>
    /// eKey is 0 and is the default for the shorter overloads.
    /// </summary>
    public enum ESelectionType : int {
      eKey = 0,
      eFilter = 1,
      eMdtFilter = 2,
      CURRENT = 3,
      INSTANCE = 4
    }

  }
}
