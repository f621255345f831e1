/*
 * Presents a native text value through a composed DTString, @base. Assign writes a string to @base
 * and returns the wrapper for chaining, and Value reads it back. The implicit string conversion
 * calls Value and maps a null wrapper to null. The other conversions return @base and its
 * OMDataType and OMObject levels by reference. DisposeBaseTypes disposes @base, and
 * BankIdentifierCodeHandle keeps the native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type BankIdentifierCode.</summary>
  public class BankIdentifierCode : global::Torderel.Pws.Lug.Wrap.BankIdentifierCodeHandle {

    /// <summary>The native instance base type.</summary>
    private DTString @base;
    
    /// <summary>
    /// Protected constructor, available only to derived types.
    /// </summary>
    protected BankIdentifierCode() {
    }
    
    /// <summary>Converts BankIdentifierCode into DTString.</summary>
    /// <param name="inst">An instance of the BankIdentifierCode-wrapper.</param>
    /// <returns>An object of type DTString.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator DTString(BankIdentifierCode inst) {
      // ReferenceEquals avoids any overloaded == operator, so a null wrapper safely yields a null
      // DTString.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts BankIdentifierCode into OMDataType.</summary>
    /// <param name="inst">An instance of the BankIdentifierCode-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(BankIdentifierCode inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step, so @base must be non-null.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts BankIdentifierCode into OMObject.</summary>
    /// <param name="inst">An instance of the BankIdentifierCode-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(BankIdentifierCode inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps, ending at OMObject.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the BankIdentifierCode instance.</summary>
    /// <value>An instance of the DTString wrapper.</value>
    public DTString Base {
      get {
        // Returns the object that DisposeBaseTypes disposes, so a kept reference then points to a
        // disposed object.
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // The as cast gives null when @base is null, so disposal is skipped without an exception.
      IDisposable toDispose = this.@base as IDisposable;
      if (toDispose != null) {
        toDispose.Dispose();
      }
    }
    /// <summary>Assigns a string to the native instance BankIdentifierCode.</summary>
    /// <returns>The accessed BankIdentifierCode instance.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type BankIdentifierCode could not be assigned to the given string.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public BankIdentifierCode Assign(string input) {
      // Hands the string unchanged to DTString.Assign, which is where any rejection raises the
      // documented exception; this returns the wrapper for chaining.
      this.@base.Assign(input);
      return this;
    }

    /// <summary>Retrieves the actual value as a string.</summary>
    /// <returns>The actual value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type BankIdentifierCode has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string Value() {
      // A pure delegation to DTString.Value.
      return this.@base.Value();
    }

    /// <summary>Converts BankIdentifierCode into string.</summary>
    /// <param name="inst">An instance of the BankIdentifierCode-wrapper.</param>
    /// <returns>An object of type string.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    /// <exception cref="System.InvalidOperationException">In case the native type BankIdentifierCode has no actual value.</exception>
    public static implicit operator string(BankIdentifierCode inst) {
      // A null wrapper converts to a null string instead of throwing, which keeps string s = w
      // legal for a null w.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      // Same read as Value(), so an unset value throws here as well.
      return inst.@base.Value();
    }
  } // class
} // namespace
