/*
 * Presents a native text value through a composed DTString, @base, which carries all of the state.
 * Assign stores a string and returns the wrapper, Value reads the string back, and the implicit
 * string conversion calls Value but maps a null wrapper to null. The DTString, OMDataType and
 * OMObject conversions walk zero, one and two Base steps from @base. DisposeBaseTypes disposes
 * @base, while InternationalBankAccountNrHandle owns the native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type InternationalBankAccountNr.</summary>
  public class InternationalBankAccountNr : global::Torderel.Pws.Lug.Wrap.InternationalBankAccountNrHandle {

    /// <summary>The native instance base type.</summary>
    private DTString @base;
    
    /// <summary>
    /// Protected, so only derived types can construct an instance.
    /// </summary>
    protected InternationalBankAccountNr() {
    }
    
    /// <summary>Converts InternationalBankAccountNr into DTString.</summary>
    /// <param name="inst">An instance of the InternationalBankAccountNr-wrapper.</param>
    /// <returns>An object of type DTString.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator DTString(InternationalBankAccountNr inst) {
      // A null wrapper gives null. Otherwise the composed DTString itself is returned, so changes
      // through it affect this wrapper.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts InternationalBankAccountNr into OMDataType.</summary>
    /// <param name="inst">An instance of the InternationalBankAccountNr-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(InternationalBankAccountNr inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step, which needs @base to be set.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts InternationalBankAccountNr into OMObject.</summary>
    /// <param name="inst">An instance of the InternationalBankAccountNr-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(InternationalBankAccountNr inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps, down to OMObject.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the InternationalBankAccountNr instance.</summary>
    /// <value>An instance of the DTString wrapper.</value>
    public DTString Base {
      get {
        // Returns the instance that DisposeBaseTypes disposes.
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // The as cast yields null for a null @base, so nothing is disposed and nothing throws.
      IDisposable toDispose = this.@base as IDisposable;
      if (toDispose != null) {
        toDispose.Dispose();
      }
    }
    /// <summary>Assigns a string to the native instance InternationalBankAccountNr.</summary>
    /// <returns>The accessed InternationalBankAccountNr instance.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type InternationalBankAccountNr could not be assigned to the given string.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public InternationalBankAccountNr Assign(string input) {
      // Passes the input unchanged to DTString.Assign and returns this, for example
      // w.Assign(s).Value().
      this.@base.Assign(input);
      return this;
    }

    /// <summary>Retrieves the actual value as a string.</summary>
    /// <returns>The actual value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type InternationalBankAccountNr has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string Value() {
      // Delegates to DTString.Value with no local processing.
      return this.@base.Value();
    }

    /// <summary>Converts InternationalBankAccountNr into string.</summary>
    /// <param name="inst">An instance of the InternationalBankAccountNr-wrapper.</param>
    /// <returns>An object of type string.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    /// <exception cref="System.InvalidOperationException">In case the native type InternationalBankAccountNr has no actual value.</exception>
    public static implicit operator string(InternationalBankAccountNr inst) {
      // A string can be null, so a null wrapper becomes null here, whereas a wrapper with no value
      // still throws.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      // Uses the same read as Value().
      return inst.@base.Value();
    }
  } // class
} // namespace
