/*
 * Serves as the base handle of the Hist_Versicherungsnummer wrapper. It stores a typed native
 * pointer and a disposed flag. Dispose and the private ReleaseNativeInstance both free the
 * instance through FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type Hist_Versicherungsnummer.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::Hist_Versicherungsnummer.</remarks>
  public partial class HistVersicherungsnummerHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::Hist_Versicherungsnummer*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Gives members of this partial class a single private entry point to FreeNativeInstance.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe HistVersicherungsnummerHandle() {
      // Resets the pointer that the field initializer already nulled, so construction never leaves
      // a pointer into native memory.
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    /// <param name="disposing">A flag indicating whether managed resources shall be disposed.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // FreeNativeInstance is called whatever value disposing has.
      this.FreeNativeInstance();
    }
    
    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    public void Dispose() {
      Dispose(true);
      // Stops finalization, because the native instance is released by this point.
      GC.SuppressFinalize(this);
    }
  }
}
