/*
 * Serves as the base handle of the Freibetrag wrapper. It holds a typed native pointer and a
 * disposed flag. Every release path leads to FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type Freibetrag.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::Freibetrag.</remarks>
  public partial class FreibetragHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::Freibetrag*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private forwarder to FreeNativeInstance.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe FreibetragHandle() {
      // Sets the pointer to null again after the field initializer, so a new handle points to no
      // native memory.
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    /// <param name="disposing">A flag indicating whether managed resources shall be disposed.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Releases the native instance whatever disposing is.
      this.FreeNativeInstance();
    }
    
    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    public void Dispose() {
      Dispose(true);
      // Finalization is not needed after the release.
      GC.SuppressFinalize(this);
    }
  }
}
