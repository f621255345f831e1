/*
 * Serves as the base handle of the Identifikationsnummer wrapper. It holds a typed native pointer
 * and a disposed flag. Dispose and ReleaseNativeInstance both free the instance through
 * FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type Identifikationsnummer.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::Identifikationsnummer.</remarks>
  public partial class IdentifikationsnummerHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::Identifikationsnummer*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private path to FreeNativeInstance for members of this partial class.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe IdentifikationsnummerHandle() {
      // Nulls the pointer again after the field initializer, so a new handle starts with no native
      // memory.
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    /// <param name="disposing">A flag indicating whether managed resources shall be disposed.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Calls FreeNativeInstance whatever value disposing has.
      this.FreeNativeInstance();
    }
    
    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    public void Dispose() {
      Dispose(true);
      // Skips finalization because the native instance has already been released.
      GC.SuppressFinalize(this);
    }
  }
}
