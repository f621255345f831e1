/*
 * Holds the native instance pointer for UpdateInfo wrappers and frees it through ReleaseNative,
 * whether disposal comes from Dispose, the finalizer or Destroy.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class UpdateInfoWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe CDLCIEL_UpdateInfo* nativeInstance;

    private void Destroy() { ReleaseNative(); }

    protected unsafe UpdateInfoWrapper() {
      nativeInstance = null;
      disposed = false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      ReleaseNative();
    }

    public void Dispose() {
      Dispose(true);
      // Stops the finalizer from releasing the native instance a second time after explicit
      // disposal.
      GC.SuppressFinalize(this);
    }

    ~UpdateInfoWrapper() {
      Dispose(false);
    }
  }
}
