/*
 * Presents a native text value through a composed DTString, @base. Assign and Value move strings
 * to and from @base. An implicit conversion to string calls Value, so the wrapper can stand
 * wherever a string is expected. The other conversions expose @base and its OMDataType and
 * OMObject levels. DisposeBaseTypes disposes @base, while IdentifikationsnummerHandle owns the
 * native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type Identifikationsnummer.</summary>
  public class Identifikationsnummer : global::Torderel.Pws.Lug.Wrap.IdentifikationsnummerHandle {

    /// <summary>The native instance base type.</summary>
    private DTString @base;
    
    /// <summary>
    /// Protected, so only derived types can create an instance.
    /// </summary>
    protected Identifikationsnummer() {
    }
    
    /// <summary>Converts Identifikationsnummer into DTString.</summary>
    /// <param name="inst">An instance of the Identifikationsnummer-wrapper.</param>
    /// <returns>An object of type DTString.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator DTString(Identifikationsnummer inst) {
      // A null wrapper maps to a null DTString, and a non-null one returns the composed instance
      // by reference.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts Identifikationsnummer into OMDataType.</summary>
    /// <param name="inst">An instance of the Identifikationsnummer-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(Identifikationsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step down; @base must be set.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts Identifikationsnummer into OMObject.</summary>
    /// <param name="inst">An instance of the Identifikationsnummer-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(Identifikationsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps, to the OMObject level.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the Identifikationsnummer instance.</summary>
    /// <value>An instance of the DTString wrapper.</value>
    public DTString Base {
      get {
        // Returns the same DTString that DisposeBaseTypes disposes.
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // The as cast skips disposal for a null @base instead of throwing.
      IDisposable toDispose = this.@base as IDisposable;
      if (toDispose != null) {
        toDispose.Dispose();
      }
    }
    /// <summary>Assigns a string to the native instance Identifikationsnummer.</summary>
    /// <returns>The accessed Identifikationsnummer instance.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Identifikationsnummer could not be assigned to the given string.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public Identifikationsnummer Assign(string input) {
      // Passes the string unchanged to DTString.Assign; returning this allows chaining, as in
      // w.Assign(s).Value().
      this.@base.Assign(input);
      return this;
    }

    /// <summary>Retrieves the actual value as a string.</summary>
    /// <returns>The actual value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Identifikationsnummer has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string Value() {
      // Delegates to DTString.Value and does no formatting of its own.
      return this.@base.Value();
    }

    /// <summary>Converts Identifikationsnummer into string.</summary>
    /// <param name="inst">An instance of the Identifikationsnummer-wrapper.</param>
    /// <returns>An object of type string.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    /// <exception cref="System.InvalidOperationException">In case the native type Identifikationsnummer has no actual value.</exception>
    public static implicit operator string(Identifikationsnummer inst) {
      // Unlike the Double conversion in the numeric wrappers, string can be null, so a null
      // wrapper becomes a null string; a non-null wrapper with no value still throws as
      // documented.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      // Reads the value in the same way as Value().
      return inst.@base.Value();
    }
  } // class
} // namespace
