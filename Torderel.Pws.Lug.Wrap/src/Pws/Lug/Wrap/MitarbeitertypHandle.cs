/*
 * Serves as the base handle of the Mitarbeitertyp wrapper, holding the typed native pointer and a
 * disposed flag. Dispose and ReleaseNativeInstance both end in FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type Mitarbeitertyp.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::Mitarbeitertyp.</remarks>
  public partial class MitarbeitertypHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::Mitarbeitertyp*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private forwarder, so the partial class has one release routine.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe MitarbeitertypHandle() {
      // Clears the pointer after the field initializer, so a new handle points to no native
      // memory.
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    /// <param name="disposing">A flag indicating whether managed resources shall be disposed.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Frees the native instance no matter what disposing is.
      this.FreeNativeInstance();
    }
    
    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    public void Dispose() {
      Dispose(true);
      // No finalizer run is needed after the native instance has been released.
      GC.SuppressFinalize(this);
    }
  }
}
