/*
 * Wraps a CDLCIEL_AttributeInfo and forwards both attriplex queries to it, so the type adds no
 * logic beyond holding @base, exposing it through Base or an implicit conversion, and disposing it
 * with itself.
 */
namespace Torderel.Pws.Lug.Wrap.CIEL {
  using System;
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

  public class CDLCIEL_UpdateInfo : UpdateInfoWrapper {
    private CDLCIEL_AttributeInfo @base;

    protected CDLCIEL_UpdateInfo() : base() {}

    /// <summary>
    /// A null wrapper converts to null instead of throwing.
    /// </summary>
    public static implicit operator CDLCIEL_AttributeInfo(CDLCIEL_UpdateInfo inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base; }

    public CDLCIEL_AttributeInfo Base { get { return @base; } }

    /// <summary>
    /// The null-conditional call skips a base that was never set.
    /// </summary>
    protected override void DisposeBaseTypes() {
      @base?.Dispose();
    }
    
  #region Native Wrappee Code

    // Functions exported from native wrappee library
    public OM.OMAttriplex GetAttriplex(OM.OMAggregate aggregate) { return @base.GetAttriplex(aggregate); }
    
    /// <summary>
    /// Returns whatever string the base gives for its attriplex.
    /// </summary>
    public String GetAttriplexString() { return @base.GetAttriplexString(); }

    #endregion Native Wrappee Code

  }
}
