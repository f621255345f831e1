/*
 * Declares VgBasis as a thin subclass of VgBasisWrapper with only a protected constructor, so
 * outside code cannot create it with new. Its native handling and disposal come entirely from
 * VgBasisWrapper.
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

  public class VgBasis : VgBasisWrapper {

    protected VgBasis() : base() {}

  }
}
