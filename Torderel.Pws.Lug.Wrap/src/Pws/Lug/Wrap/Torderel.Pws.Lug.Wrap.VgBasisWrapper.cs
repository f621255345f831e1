/*
 * Backs VgBasis with a native instance pointer that begins null and is released by ReleaseNative
 * on Dispose or finalization.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class VgBasisWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe VgBasis* nativeInstance;

    private void Destroy() { ReleaseNative(); }

    protected unsafe VgBasisWrapper() {
      nativeInstance = null;
      disposed = false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      ReleaseNative();
    }

    /// <summary>
    /// Explicit disposal releases at once and then suppresses the finalizer, so the release doesn't
    /// repeat at collection.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~VgBasisWrapper() {
      Dispose(false);
    }
  }
}
