/*
 * Hist_Wahrheit layers a Historische_Felder object, kept in _base, over HistWahrheitWrapper. It
 * converts implicitly to _base or to any object further down its Base chain, and reads Gueltig_ab
 * through _base. HistMitarbeiterGesKKWrapper, declared after it, holds a native
 * Hist_Mitarbeiter_Ges_KK pointer and calls ReleaseNativeInstance from both branches of Dispose(bool).
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.Wrap.DT
{

  public class Hist_Wahrheit : HistWahrheitWrapper
  {
    /// <summary>
    /// Must be assigned before any conversion or Gueltig_ab is used, since they all dereference it.
    /// </summary>
    private Historische_Felder _base;
    public Historische_Felder Base
    {
      get
      {
        return _base;
      }
    }

    protected Hist_Wahrheit()
    {
    }
    public static implicit operator Historische_Felder(Hist_Wahrheit inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMHistCollectionElement(Hist_Wahrheit inst)
    {
      // Each later conversion adds one .Base step, so OMObject sits five links past _base and
      // every one of those links must be non-null.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMAggregate(Hist_Wahrheit inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    public static implicit operator OM.OMOwner(Hist_Wahrheit inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base;
    }
    public static implicit operator OM.OMAddressable(Hist_Wahrheit inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base;
    }
    public static implicit operator OM.OMObject(Hist_Wahrheit inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      // The null check skips disposal when _base was never assigned.
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }

    public Abrechnungsdatum Gueltig_ab
    {
      get
      {
        return _base.Gueltig_ab;
      }
    }
  } //class Hist_Wahrheit

} //namespace Torderel.Pws.Lug.Wrap.DT

namespace Torderel.Pws.Lug.Wrap
{
  public partial class HistMitarbeiterGesKKWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
  {
    private bool disposed = false;
    /// <summary>
    /// Raw pointer to the native object, which the constructor starts at null.
    /// </summary>
    private unsafe Hist_Mitarbeiter_Ges_KK* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe HistMitarbeiterGesKKWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // The work does not depend on disposing, because ReleaseNativeInstance runs in either branch.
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
      System.GC.SuppressFinalize((object)this);
    }
  }
} //namespace Torderel.Pws.Lug.Wrap
