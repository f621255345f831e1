/*
 * Serves as the base handle of the Hoechster_Ausbildungsabschluss wrapper type. It holds a typed
 * pointer to the native instance and a disposed flag. Dispose and the private
 * ReleaseNativeInstance both release that instance by calling FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type Hoechster_Ausbildungsabschluss.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::Hoechster_Ausbildungsabschluss.</remarks>
  public partial class HoechsterAusbildungsabschlussHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::Hoechster_Ausbildungsabschluss*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private forwarder for code in this partial class.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe HoechsterAusbildungsabschlussHandle() {
      // Clears the pointer after the field initializer, so a new handle owns no native memory.
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    /// <param name="disposing">A flag indicating whether managed resources shall be disposed.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // FreeNativeInstance runs whatever value disposing has.
      this.FreeNativeInstance();
    }
    
    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    public void Dispose() {
      Dispose(true);
      // Tells the runtime that no finalizer run is needed, because the native instance is already
      // freed.
      GC.SuppressFinalize(this);
    }
  }
}
