/*
 * SV_Mitarbeiter has the same shape as SV_Mitarbeiter_KK. It holds an OM.OMOptPersAgg in _base,
 * its implicit conversions walk the Base chain from OMOptPersAgg down to OMObject, and
 * DisposeBaseTypes disposes _base. AbrechnungsdatenWrapper, declared after it, owns a pointer to a
 * native Abrechnungsdaten object and routes both branches of Dispose(bool) through ReleaseNativeInstance.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.PS
{

  public class SV_Mitarbeiter : SVMitarbeiterWrapper
  {
    /// <summary>
    /// Read by every conversion, and the constructor leaves it at its default of null.
    /// </summary>
    private OM.OMOptPersAgg _base;
    public OM.OMOptPersAgg Base
    {
      get
      {
        return _base;
      }
    }

    protected SV_Mitarbeiter()
    {
    }
    public static implicit operator OM.OMOptPersAgg(SV_Mitarbeiter inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMPersAgg(SV_Mitarbeiter inst)
    {
      // Returns _base.Base, so a null _base throws here even though a null wrapper returns null.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMAggregate(SV_Mitarbeiter inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    public static implicit operator OM.OMOwner(SV_Mitarbeiter inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base;
    }
    public static implicit operator OM.OMAddressable(SV_Mitarbeiter inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base;
    }
    public static implicit operator OM.OMObject(SV_Mitarbeiter inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      // Releases only _base, and nothing else is disposed in this override.
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }

  } //class SV_Mitarbeiter

} //namespace Torderel.Pws.Lug.Wrap.PS

namespace Torderel.Pws.Lug.Wrap
{
  public partial class AbrechnungsdatenWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
  {
    private bool disposed = false;
    /// <summary>
    /// Starts as null in the constructor and points at the native object this wrapper stands for.
    /// </summary>
    private unsafe Abrechnungsdaten* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe AbrechnungsdatenWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// The attribute lets corrupted-state exceptions reach catch blocks in this method, and U1
    /// marshals disposing as a single byte.
    /// </summary>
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
