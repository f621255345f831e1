/*
 * Abrechnungsdaten extends AbrechnungsdatenWrapper with an OM.OMOptPersAgg object in _base. Its
 * six implicit conversions return _base itself or an object one to five Base steps below it,
 * ending at OMObject. DisposeBaseTypes disposes _base.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.PS
{
  public class Abrechnungsdaten : AbrechnungsdatenWrapper
  {
    private OM.OMOptPersAgg _base;
    public OM.OMOptPersAgg Base
    {
      get
      {
        return _base;
      }
    }

    /// <summary>
    /// Protected, so instances come only from derived classes or from code inside this class, and
    /// _base starts as null.
    /// </summary>
    protected Abrechnungsdaten()
    {
    }
    public static implicit operator OM.OMOptPersAgg(Abrechnungsdaten inst)
    {
      // Checks only the wrapper reference, and when _base is null the result is also null.
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMPersAgg(Abrechnungsdaten inst)
    {
      // From here on each conversion dereferences _base and its Base links, so only the wrapper
      // itself is null-guarded.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMAggregate(Abrechnungsdaten inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    public static implicit operator OM.OMOwner(Abrechnungsdaten inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base;
    }
    public static implicit operator OM.OMAddressable(Abrechnungsdaten inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base;
    }
    public static implicit operator OM.OMObject(Abrechnungsdaten inst)
    {
      // OMObject is _base.Base.Base.Base.Base.Base, reached through OMPersAgg, OMAggregate,
      // OMOwner and OMAddressable in that order.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      // A null _base is skipped, so this does nothing for a wrapper whose _base was never set.
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }

  } //class Abrechnungsdaten
} //namespace Torderel.Pws.Lug.Wrap.PS

namespace Torderel.Pws.Lug.Wrap
{
  public partial class MAStatusWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
  {
    private bool disposed = false;
    private unsafe MAStatus* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe MAStatusWrapper()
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
      System.GC.SuppressFinalize((object)this);
    }
  }
} //namespace Torderel.Pws.Lug.Wrap
