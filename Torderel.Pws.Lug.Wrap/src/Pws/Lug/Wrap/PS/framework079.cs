/*
 * MAStatus keeps an OM.OMOptPersAgg in _base on top of MAStatusWrapper. It converts implicitly to
 * _base and to each object along its Base chain, and disposes _base in DisposeBaseTypes.
 * TagesbezugWrapper follows, with a pointer to a native Tagesbezug object and a Dispose(bool) that
 * calls ReleaseNativeInstance whatever the value of disposing.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.PS
{
  public class MAStatus : MAStatusWrapper
  {
    /// <summary>
    /// Source of every conversion, and it stays null unless it is set after construction.
    /// </summary>
    private OM.OMOptPersAgg _base;
    public OM.OMOptPersAgg Base
    {
      get
      {
        return _base;
      }
    }

    protected MAStatus()
    {
    }
    public static implicit operator OM.OMOptPersAgg(MAStatus inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMPersAgg(MAStatus inst)
    {
      // A null wrapper gives null, but a non-null wrapper with a null _base throws
      // NullReferenceException.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMAggregate(MAStatus inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    public static implicit operator OM.OMOwner(MAStatus inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base;
    }
    public static implicit operator OM.OMAddressable(MAStatus inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base;
    }
    public static implicit operator OM.OMObject(MAStatus inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      // Guarded so that an unset _base does not throw during disposal.
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }
  } //class MAStatus
} //namespace Torderel.Pws.Lug.Wrap.PS

namespace Torderel.Pws.Lug.Wrap
{
  public partial class TagesbezugWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
  {
    private bool disposed = false;
    /// <summary>
    /// The constructor starts it at null.
    /// </summary>
    private unsafe Tagesbezug* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe TagesbezugWrapper()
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
      // Keeps the garbage collector from finalizing the object after it has been explicitly
      // disposed.
      System.GC.SuppressFinalize((object)this);
    }
  }
} //namespace Torderel.Pws.Lug.Wrap
