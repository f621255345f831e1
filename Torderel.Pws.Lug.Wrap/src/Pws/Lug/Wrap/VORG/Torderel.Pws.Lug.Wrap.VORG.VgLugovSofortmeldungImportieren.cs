/*
 * Wraps a VgBasis and forwards every step to it: Start, the IsSilent and IsExecutable checks,
 * Execute, and the LiefereVorgangsNummer and protocol queries. Apart from @base, which it disposes
 * with itself, the wrapper keeps no state, so call order and results are whatever VgBasis does.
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

  public class VgLugovSofortmeldungImportieren : VgLugovSofortmeldungImportierenWrapper {
    private VgBasis @base;

    protected VgLugovSofortmeldungImportieren() : base() {}

    /// <summary>
    /// A null wrapper yields a null VgBasis.
    /// </summary>
    public static implicit operator VgBasis(VgLugovSofortmeldungImportieren inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base; }

    public VgBasis Base { get { return @base; } }

    protected override void DisposeBaseTypes() {
      @base?.Dispose();
    }
    
  #region Native Wrappee Code

    // Functions exported from native wrappee library
    public void Start() { @base.Start(); }
    /// <summary>
    /// Boolean results cross as one byte because of U1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSilent() { return @base.IsSilent(); }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsExecutable() { return @base.IsExecutable(); }
    /// <summary>
    /// Execute returns nothing, so its outcome is read through the query methods that follow.
    /// </summary>
    public void Execute() { @base.Execute(); }
    /// <summary>
    /// The LongNumber9 comes straight from the base.
    /// </summary>
    public LongNumber9 LiefereVorgangsNummer() { return @base.LiefereVorgangsNummer(); }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool LiefereProtokollEnthaeltFehler() { return @base.LiefereProtokollEnthaeltFehler(); }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ProtokolleintraegeVorhanden() { return @base.ProtokolleintraegeVorhanden(); }

    #endregion Native Wrappee Code

  }
}
