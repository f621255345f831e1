/*
 * Handles the native-instance lifetime for VgNeuanlageMitarbeiterParamIn: the pointer starts null
 * and is freed through ReleaseNative from an explicit Dispose or the finalizer.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class VgNeuanlageMitarbeiterParamInWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe VgNeuanlageMitarbeiterParamIn* nativeInstance;

    private void Destroy() { ReleaseNative(); }

    protected unsafe VgNeuanlageMitarbeiterParamInWrapper() {
      nativeInstance = null;
      disposed = false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      ReleaseNative();
    }

    /// <summary>
    /// Call this when finished, because it releases the native side now rather than waiting for the
    /// finalizer.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~VgNeuanlageMitarbeiterParamInWrapper() {
      Dispose(false);
    }
  }
}
