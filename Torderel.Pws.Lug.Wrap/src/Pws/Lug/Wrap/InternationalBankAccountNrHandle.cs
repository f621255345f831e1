/*
 * Serves as the base handle of the InternationalBankAccountNr wrapper. It keeps a typed native
 * pointer and a disposed flag. Both Dispose and the private ReleaseNativeInstance release the
 * native instance through FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type InternationalBankAccountNr.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::InternationalBankAccountNr.</remarks>
  public partial class InternationalBankAccountNrHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::InternationalBankAccountNr*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private shortcut to FreeNativeInstance for members of this partial class.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe InternationalBankAccountNrHandle() {
      // Resets the pointer that the field initializer already nulled, so a new handle owns no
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
      // Finalization is not needed once the native instance has been freed.
      GC.SuppressFinalize(this);
    }
  }
}
