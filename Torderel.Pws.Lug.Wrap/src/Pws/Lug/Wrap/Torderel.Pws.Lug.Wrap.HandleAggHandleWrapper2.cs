/*
 * Provides lifetime handling for CIEL_HandleAggHandle_Festbe_abzug: a native pointer initialised
 * to null and released by ReleaseNative from Dispose, Destroy or the finalizer.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Torderel.Lug.Wrapper.Shared;

  public partial class HandleAggHandleWrapper2 : WrapperBase, IDisposable {
    private bool disposed;
    private unsafe CIEL_HandleAggHandle_Festbe_abzug* nativeInstance;

    private void Destroy() { ReleaseNative(); }

    protected unsafe HandleAggHandleWrapper2() {
      nativeInstance = null;
      disposed = false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Both the disposing and the finalizing paths reach ReleaseNative, with no extra managed
      // cleanup here.
      ReleaseNative();
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~HandleAggHandleWrapper2() {
      Dispose(false);
    }
  }
}
