/*
 * Serves as the base handle of the Hist_Betriebsnummer wrapper. It holds a typed native pointer
 * and a disposed flag. All release paths, Dispose and ReleaseNativeInstance, go through
 * FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type Hist_Betriebsnummer.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::Hist_Betriebsnummer.</remarks>
  public partial class HistBetriebsnummerHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::Hist_Betriebsnummer*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private shortcut to FreeNativeInstance for code in this partial class.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe HistBetriebsnummerHandle() {
      // Nulls the pointer again after the field initializer, so a new handle owns no native
      // memory.
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    /// <param name="disposing">A flag indicating whether managed resources shall be disposed.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Releases the native instance whatever value disposing has.
      this.FreeNativeInstance();
    }
    
    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    public void Dispose() {
      Dispose(true);
      // Suppresses finalization now that the native instance is freed.
      GC.SuppressFinalize(this);
    }
  }
}
