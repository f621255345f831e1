/*
 * Serves as the base handle of the BankIdentifierCode wrapper. It holds a typed native pointer and
 * a disposed flag. Every release path, Dispose and ReleaseNativeInstance, ends in
 * FreeNativeInstance.
 */
namespace Torderel.Pws.Lug.Wrap {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Wraps the native type BankIdentifierCode.</summary>
  /// <remarks>Based on unmanaged C++ type Lug::BankIdentifierCode.</remarks>
  public partial class BankIdentifierCodeHandle : WrapperBase, IDisposable {
    /// <summary>A flag indicating whether the object has already been disposed.</summary>
    private Boolean disposed = false;
    
    /// <summary>A pointer to the native instance.</summary>
    /// <remarks>Based on unmanaged C++ type Lug::BankIdentifierCode*.</remarks>
    private unsafe void* nativeInstance = null;
    
    /// <summary>
    /// Private forwarder, so code in the partial class frees the instance in one way.
    /// </summary>
    private void ReleaseNativeInstance() {
      this.FreeNativeInstance();
    }
    
    protected unsafe BankIdentifierCodeHandle() {
      // Clears the pointer after the field initializer, so a new handle owns nothing.
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    /// <param name="disposing">A flag indicating whether managed resources shall be disposed.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Frees the native instance whatever disposing is.
      this.FreeNativeInstance();
    }
    
    /// <summary>Frees all unmanaged and disposes all managed members.</summary>
    public void Dispose() {
      Dispose(true);
      // Finalization is suppressed once the native instance has been released.
      GC.SuppressFinalize(this);
    }
  }
}
