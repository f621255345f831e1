/*
 * Manages the lifetime of a connection-update-info native instance: the pointer starts null, and
 * every disposal path ends in ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class ConnectionUpdateInfoWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe CDLCIEL_ConnectionUpdateInfo* nativeInstance;

    private void Destroy() { ReleaseNative(); }

    protected unsafe ConnectionUpdateInfoWrapper() {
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

    ~ConnectionUpdateInfoWrapper() {
      Dispose(false);
    }
  }
}
