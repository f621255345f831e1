/*
 * StdTagesFaktorenWrapper holds a pointer to a native Std_Tages_Faktoren object and implements
 * IDisposable, with Dispose() calling Dispose(true) and then GC.SuppressFinalize.
 */
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
  public partial class StdTagesFaktorenWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
  {
    private bool disposed = false;
    private unsafe Std_Tages_Faktoren* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe StdTagesFaktorenWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Both branches call ReleaseNativeInstance, so explicit disposal and a call with disposing set to false do the
    /// same work.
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
}
