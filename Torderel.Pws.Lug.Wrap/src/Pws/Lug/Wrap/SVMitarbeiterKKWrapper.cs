/*
 * SVMitarbeiterKKWrapper keeps a pointer to a native SV_Mitarbeiter_KK object and implements
 * IDisposable. Dispose() runs Dispose(true), which calls ReleaseNativeInstance, and then suppresses finalization.
 */
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
  public partial class SVMitarbeiterKKWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
  {
    private bool disposed = false;
    private unsafe SV_Mitarbeiter_KK* nativeInstance;

    private void Destroy()
    {
      this.ReleaseNativeInstance();
    }

    protected unsafe SVMitarbeiterKKWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Both branches call ReleaseNativeInstance, so disposal does the same work whether disposing is true or false.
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
