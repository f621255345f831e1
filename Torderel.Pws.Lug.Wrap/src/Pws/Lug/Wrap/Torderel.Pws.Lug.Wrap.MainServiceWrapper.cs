/*
 * Tracks the main service's native instance and releases it through ReleaseNative on Dispose or
 * finalization, following the usual dispose pattern.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class MainServiceWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe CDLCIEL_MainService* nativeInstance;

    private void Destroy() { ReleaseNative(); }

    protected unsafe MainServiceWrapper() {
      nativeInstance = null;
      disposed = false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      ReleaseNative();
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs only if Dispose was never called, since Dispose suppresses finalization.
    /// </summary>
    ~MainServiceWrapper() {
      Dispose(false);
    }
  }
}
