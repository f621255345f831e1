/*
 * Provides lifetime handling for VgLugovSofortmeldungImportierenParamOut: one native pointer,
 * released through ReleaseNative whichever of Dispose, Destroy or the finalizer runs.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class VgLugovSofortmeldungImportierenParamOutWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe VgLugovSofortmeldungImportierenParamOut* nativeInstance;

    /// <summary>
    /// Destroy is a private shortcut to the same release.
    /// </summary>
    private void Destroy() { ReleaseNative(); }

    protected unsafe VgLugovSofortmeldungImportierenParamOutWrapper() {
      nativeInstance = null;
      disposed = false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Ignores disposing, so the release is identical whether it is called from Dispose or from
      // the finalizer.
      ReleaseNative();
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~VgLugovSofortmeldungImportierenParamOutWrapper() {
      Dispose(false);
    }
  }
}
