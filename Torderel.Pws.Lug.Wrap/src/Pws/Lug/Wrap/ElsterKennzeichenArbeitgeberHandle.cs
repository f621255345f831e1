/*
 * Serves as the base handle of the ElsterII_Kennzeichen_Arbeitgeber wrapper. It keeps a typed
 * pointer to the native instance and a disposed flag. Both Dispose and ReleaseNativeInstance
 * release that instance by calling FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type ElsterII_Kennzeichen_Arbeitgeber.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::ElsterII_Kennzeichen_Arbeitgeber.</remarks>
  public partial class ElsterKennzeichenArbeitgeberHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::ElsterII_Kennzeichen_Arbeitgeber*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private wrapper around FreeNativeInstance for members of this partial class.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe ElsterKennzeichenArbeitgeberHandle() {
      // Sets the pointer to null again after the field initializer, so a new handle holds no
      // native memory.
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
      // Finalization is suppressed because the native instance has been freed.
      GC.SuppressFinalize(this);
    }
  }
}
