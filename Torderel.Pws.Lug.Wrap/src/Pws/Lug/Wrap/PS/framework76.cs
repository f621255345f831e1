/*
 * SV_Mitarbeiter_KK attaches an OM.OMOptPersAgg object, stored in _base, to its wrapper base. It
 * converts implicitly to _base or to the OMPersAgg, OMAggregate, OMOwner, OMAddressable and
 * OMObject reached through the Base chain of _base. SVMitarbeiterWrapper, declared after it, holds
 * a native SV_Mitarbeiter pointer and calls ReleaseNativeInstance from either branch of Dispose(bool).
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.PS
{

  public class SV_Mitarbeiter_KK : SVMitarbeiterKKWrapper
  {
    /// <summary>
    /// Source of every conversion below, and null until it is assigned after construction.
    /// </summary>
    private OM.OMOptPersAgg _base;
    public OM.OMOptPersAgg Base
    {
      get
      {
        return _base;
      }
    }

    protected SV_Mitarbeiter_KK()
    {
    }
    public static implicit operator OM.OMOptPersAgg(SV_Mitarbeiter_KK inst)
    {
      // A null wrapper gives null here, and every other conversion also checks only the wrapper,
      // not _base.
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMPersAgg(SV_Mitarbeiter_KK inst)
    {
      // Dereferences _base, so a wrapper whose _base is null throws NullReferenceException.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMAggregate(SV_Mitarbeiter_KK inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    public static implicit operator OM.OMOwner(SV_Mitarbeiter_KK inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base;
    }
    public static implicit operator OM.OMAddressable(SV_Mitarbeiter_KK inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base;
    }
    public static implicit operator OM.OMObject(SV_Mitarbeiter_KK inst)
    {
      // Five Base steps past _base, and any null link along the way throws NullReferenceException.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      // The null check covers the case where _base was never assigned.
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }

  } //class SV_Mitarbeiter_KK

} //namespace Torderel.Pws.Lug.Wrap.PS

namespace Torderel.Pws.Lug.Wrap
{
  public partial class SVMitarbeiterWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
  {
    private bool disposed = false;
    private unsafe SV_Mitarbeiter* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe SVMitarbeiterWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        this.ReleaseNativeInstance();
      else
      {
        this.ReleaseNativeInstance();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Standard IDisposable step that takes the object off the finalization queue once it has
      // been explicitly disposed.
      System.GC.SuppressFinalize((object)this);
    }
  }
} //namespace Torderel.Pws.Lug.Wrap
