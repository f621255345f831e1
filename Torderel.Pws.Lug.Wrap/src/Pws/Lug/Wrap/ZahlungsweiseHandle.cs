/*
 * Serves as the base handle of the Zahlungsweise wrapper. It holds a typed native pointer and a
 * disposed flag. Dispose and ReleaseNativeInstance both release the instance through
 * FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type Zahlungsweise.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::Zahlungsweise.</remarks>
  public partial class ZahlungsweiseHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::Zahlungsweise*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private forwarder, so the partial class has a single release routine.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe ZahlungsweiseHandle() {
      // Nulls the pointer again after the field initializer, so a new handle points to no native
      // memory.
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    /// <param name="disposing">A flag indicating whether managed resources shall be disposed.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Calls FreeNativeInstance whatever disposing is.
      this.FreeNativeInstance();
    }
    
    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    public void Dispose() {
      Dispose(true);
      // Suppresses finalization after the release.
      GC.SuppressFinalize(this);
    }
  }
}
