/*
 * HistWahrheitWrapper holds a pointer to a native Hist_Wahrheit object and follows the IDisposable
 * pattern, in which both branches of Dispose(bool) call ReleaseNativeInstance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
  public partial class HistWahrheitWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
  {
    private bool disposed = false;
    private unsafe Hist_Wahrheit* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe HistWahrheitWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
      // Removes the object from the finalization queue once it has been disposed explicitly.
      GC.SuppressFinalize((object)this);
    }
  }
}
