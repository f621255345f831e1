/*
 * Serves as the base handle of the Personengeschlecht wrapper. It holds a typed pointer to the
 * native instance and a disposed flag. Both release paths, Dispose and ReleaseNativeInstance, end
 * in FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type Personengeschlecht.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::Personengeschlecht.</remarks>
  public partial class PersonengeschlechtHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::Personengeschlecht*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private forwarder, so this class and its partial parts share one release routine.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe PersonengeschlechtHandle() {
      // Clears the pointer again after the field initializer, so a new handle never points to
      // native memory.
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
      // Tells the runtime not to finalize this object once its native instance has been freed.
      GC.SuppressFinalize(this);
    }
  }
}
