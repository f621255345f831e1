/*
 * Wraps a CDLCIEL_HandleAggHandle in @base and adds one native call, CreateHistId, which hands the
 * wrapper's own native instance, not the base's, to NativeMethods. The base is reachable through
 * Base or an implicit conversion that maps a null wrapper to null, and it is disposed with the
 * wrapper.
 */
namespace Torderel.Pws.Lug.Wrap.CIEL {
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

  public class CIEL_HandleAggHandle_Festbe_abzug : HandleAggHandleWrapper2 {
    private CDLCIEL_HandleAggHandle @base;

    protected CIEL_HandleAggHandle_Festbe_abzug() : base() {}

    public static implicit operator CDLCIEL_HandleAggHandle(CIEL_HandleAggHandle_Festbe_abzug inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base; }

    public CDLCIEL_HandleAggHandle Base { get { return @base; } }

    protected override void DisposeBaseTypes() {
      @base?.Dispose();
    }
    
  #region Native Wrappee Code

    // Functions exported from native wrappee library
    public unsafe void CreateHistId() { NativeMethods.CreateHistId(this.GetTypedWrappedNativeInstance()); }

    #endregion Native Wrappee Code

  }
}
