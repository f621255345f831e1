/*
 * Wraps a VgParameterBasisOut and exposes three of its fields as read-write properties:
 * m_VorgangsNr as a LongNumber9, plus two flags. Every get and set goes straight to @base, so the
 * wrapper stores no values of its own, and disposing it disposes the base.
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

  public class VgLugovSofortmeldungImportierenParamOut : VgLugovSofortmeldungImportierenParamOutWrapper {
    private VgParameterBasisOut @base;

    protected VgLugovSofortmeldungImportierenParamOut() : base() {}

    /// <summary>
    /// A null wrapper converts to null rather than throwing.
    /// </summary>
    public static implicit operator VgParameterBasisOut(VgLugovSofortmeldungImportierenParamOut inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base; }

    public VgParameterBasisOut Base { get { return @base; } }

    protected override void DisposeBaseTypes() {
      @base?.Dispose();
    }
    
  #region Native Wrappee Code

    // Functions exported from native wrappee library
    public LongNumber9 m_VorgangsNr {
      get { return @base.m_VorgangsNr; }
      // Writes through to the base at once, so there is no local copy to keep in step.
      set { @base.m_VorgangsNr = value; }
    }

    public bool m_bIsExecuteableErfolgreich {
      // U1 marshals the flag as a single byte in both directions.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return @base.m_bIsExecuteableErfolgreich; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { @base.m_bIsExecuteableErfolgreich = value; }
    }

    /// <summary>
    /// This flag uses the same pass-through and single-byte marshalling as the one above.
    /// </summary>
    public bool m_bVerarbeitungsprotokollAnzeigen {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return @base.m_bVerarbeitungsprotokollAnzeigen; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { @base.m_bVerarbeitungsprotokollAnzeigen = value; }
    }

    #endregion Native Wrappee Code

  }
}
