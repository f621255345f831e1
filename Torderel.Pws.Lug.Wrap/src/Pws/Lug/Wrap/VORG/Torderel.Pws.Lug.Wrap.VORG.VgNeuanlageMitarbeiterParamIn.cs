/*
 * Wraps a VgParameterBasisIn and offers it either directly or, one level down, as the
 * WorkOrderParameterBasisIn behind its Base. The only property, m_bSilentModus, lives at that
 * lower level, so reads and writes go through @base.Base. Disposing this wrapper disposes the
 * VgParameterBasisIn.
 */
namespace Torderel.Pws.Lug.Wrap.VORG {
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using System.Security.Permissions;
  using Torderel.Lug.Wrapper.Shared;
  using Torderel.Lug.Wrapper.Utils;
  using Torderel.Pws.Lug.Wrap;
  using Torderel.Pws.Lug.Wrap.DT;
  using Torderel.Pws.Lug.Wrap.OM;
  using Torderel.Pws.Lug.Wrap.VORG;
  using Torderel.Pws.Lug.Wrap.CIELCL;
  using Torderel.Pws.Lug.Wrap.OMCL;
  using Torderel.Pws.Lug.Wrap.SADT;
  using Torderel.Pws.Lug.Wrap.SADTCL;
  using Torderel.Pws.Lug.Wrap.STREECL;
  using Torderel.Pws.Lug.Wrap.SVERSCL;
  using Torderel.Pws.Lug.Wrap.VORGCL;
  using Torderel.Pws.Wrap.OMCL.V0100;
  using Torderel.Pws.Wrap.OMCL.V0100.Internal;

  public class VgNeuanlageMitarbeiterParamIn : VgNeuanlageMitarbeiterParamInWrapper {
    private VgParameterBasisIn @base;

    protected VgNeuanlageMitarbeiterParamIn() : base() {}

    public static implicit operator VgParameterBasisIn(VgNeuanlageMitarbeiterParamIn inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base; }
    public static implicit operator WorkOrderParameterBasisIn(VgNeuanlageMitarbeiterParamIn inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base.Base; }

    public VgParameterBasisIn Base { get { return @base; } }

    protected override void DisposeBaseTypes() {
      @base?.Dispose();
    }
    
  #region Native Wrappee Code

    // Functions exported from native wrappee library
    public bool m_bSilentModus {
      // Reads the flag from @base.Base as a single byte; the setter writes to the same place.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return @base.Base.m_bSilentModus; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { @base.Base.m_bSilentModus = value; }
    }

    #endregion Native Wrappee Code

  }
}
