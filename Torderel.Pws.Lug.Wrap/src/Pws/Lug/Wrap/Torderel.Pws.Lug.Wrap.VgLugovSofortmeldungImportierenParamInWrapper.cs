/*
 * Owns the native instance behind VgLugovSofortmeldungImportierenParamIn and frees it through
 * ReleaseNative. Dispose frees it at once and suppresses the finalizer, which would otherwise free
 * it during collection.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class VgLugovSofortmeldungImportierenParamInWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe VgLugovSofortmeldungImportierenParamIn* nativeInstance;

    private void Destroy() { ReleaseNative(); }

    /// <summary>
    /// Both fields start cleared: there is no native instance, and the object is not yet disposed.
    /// </summary>
    protected unsafe VgLugovSofortmeldungImportierenParamInWrapper() {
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

    ~VgLugovSofortmeldungImportierenParamInWrapper() {
      Dispose(false);
    }
  }
}
