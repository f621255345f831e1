/*
 * Wraps a VgParameterBasisIn and exposes it at two levels: directly, and through that object's own
 * Base as a WorkOrderParameterBasisIn. It adds no members of its own, and disposing it disposes
 * the wrapped VgParameterBasisIn.
 */
namespace Torderel.Pws.Lug.Wrap.VORG {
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

  public class VgLugovSofortmeldungImportierenParamIn : VgLugovSofortmeldungImportierenParamInWrapper {
    private VgParameterBasisIn @base;

    protected VgLugovSofortmeldungImportierenParamIn() : base() {}

    public static implicit operator VgParameterBasisIn(VgLugovSofortmeldungImportierenParamIn inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base; }
    public static implicit operator WorkOrderParameterBasisIn(VgLugovSofortmeldungImportierenParamIn inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base.Base; }

    public VgParameterBasisIn Base { get { return @base; } }

    protected override void DisposeBaseTypes() {
      @base?.Dispose();
    }

  }
}
