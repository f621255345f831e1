/*
 * Owns the native instance of VgNeuanlageMitarbeiterParamOut and frees it via ReleaseNative, with
 * Dispose releasing immediately and the finalizer as a fallback.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class VgNeuanlageMitarbeiterParamOutWrapper : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe VgNeuanlageMitarbeiterParamOut* nativeInstance;

    /// <summary>
    /// Destroy offers the same release privately.
    /// </summary>
    private void Destroy() { ReleaseNative(); }

    protected unsafe VgNeuanlageMitarbeiterParamOutWrapper() {
      // Starts with a null native pointer and with disposed set to false.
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

    ~VgNeuanlageMitarbeiterParamOutWrapper() {
      Dispose(false);
    }
  }
}
