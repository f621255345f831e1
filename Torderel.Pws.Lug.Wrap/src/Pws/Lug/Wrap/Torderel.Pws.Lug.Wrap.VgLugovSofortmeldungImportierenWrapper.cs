/*
 * Holds and frees the native instance for the VgLugovSofortmeldungImportieren object; all three
 * paths (Dispose, Destroy and the finalizer) go through ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class VgLugovSofortmeldungImportierenWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe VgLugovSofortmeldungImportieren* nativeInstance;

    private void Destroy() { ReleaseNative(); }

    protected unsafe VgLugovSofortmeldungImportierenWrapper() {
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
    /// Covers instances that were never disposed explicitly, since Dispose(false) then releases the
    /// native instance as well.
    /// </summary>
    ~VgLugovSofortmeldungImportierenWrapper() {
      Dispose(false);
    }
  }
}
