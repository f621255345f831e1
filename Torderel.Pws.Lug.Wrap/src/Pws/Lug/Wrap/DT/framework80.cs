/*
 * Tagesbezug wraps an OM.DTDecimal held in _base. Assign stores a double into it and returns the
 * same wrapper, while Value and the implicit double conversion read the number back. Other
 * implicit conversions expose _base, its OMDataType and the OMObject beneath that.
 * FaktorschluesselWrapper then holds a native Faktorschluessel pointer and calls ReleaseNativeInstance from both
 * branches of Dispose(bool).
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{

  public class Tagesbezug : TagesbezugWrapper
  {
    private OM.DTDecimal _base;
    public OM.DTDecimal Base
    {
      get
      {
        return _base;
      }
    }

    protected Tagesbezug()
    {
    }
    public static implicit operator OM.DTDecimal(Tagesbezug inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMDataType(Tagesbezug inst)
    {
      // OMDataType is one Base step below the DTDecimal, and OMObject is two steps below it.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMObject(Tagesbezug inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }

    /// <summary>
    /// Weist einen Wert zu
    /// </summary>
    public Tagesbezug Assign(double input)
    {
      _base.Assign(input);
      // Returning this lets calls chain, for example t.Assign(12.5).Value().
      return this;
    }

    /// <summary>
    /// Holt den Wert
    /// </summary>
    public double Value()
    {
      return _base.Value();
    }

    public static implicit operator double(Tagesbezug inst)
    {
      // Unlike the other conversions there is no null check here, so converting a null Tagesbezug
      // throws NullReferenceException instead of yielding a number.
      return inst._base.Value();
    }
  } //class Tagesbezug
} //namespace Torderel.Pws.Lug.Wrap.DT

namespace Torderel.Pws.Lug.Wrap
{
  public partial class FaktorschluesselWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
  {
    private bool disposed = false;
    private unsafe Faktorschluessel* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe FaktorschluesselWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Both branches are the same, so ReleaseNativeInstance runs whether disposing is true or false.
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
