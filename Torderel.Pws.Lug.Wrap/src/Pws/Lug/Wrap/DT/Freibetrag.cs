/*
 * Presents a native numeric value through a composed DTDecimal, @base. Assign and Value pass
 * doubles to and from @base. An implicit conversion to Double lets the wrapper be used directly in
 * arithmetic and calls Value each time. The other implicit conversions expose @base and its
 * OMDataType and OMObject levels. DisposeBaseTypes disposes @base, and FreibetragHandle owns the
 * native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type Freibetrag.</summary>
  public class Freibetrag : global::Torderel.Pws.Lug.Wrap.FreibetragHandle {

    /// <summary>The native instance base type.</summary>
    private DTDecimal @base;
    
    /// <summary>
    /// Protected, so only derived types can construct an instance.
    /// </summary>
    protected Freibetrag() {
    }
    
    /// <summary>Converts Freibetrag into DTDecimal.</summary>
    /// <param name="inst">An instance of the Freibetrag-wrapper.</param>
    /// <returns>An object of type DTDecimal.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator DTDecimal(Freibetrag inst) {
      // A null wrapper gives a null DTDecimal. Otherwise the composed instance itself is returned,
      // not a copy.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts Freibetrag into OMDataType.</summary>
    /// <param name="inst">An instance of the Freibetrag-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(Freibetrag inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step down, to OMDataType.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts Freibetrag into OMObject.</summary>
    /// <param name="inst">An instance of the Freibetrag-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(Freibetrag inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps down, to OMObject.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the Freibetrag instance.</summary>
    /// <value>An instance of the DTDecimal wrapper.</value>
    public DTDecimal Base {
      get {
        // Returns the same object that DisposeBaseTypes disposes.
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
    /// <summary>Assigns a decimal value to the native instance Freibetrag.</summary>
    /// <returns>The accessed Freibetrag instance.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Freibetrag could not be assigned to the given value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public Freibetrag Assign(Double input) {
      // Passes the double unchanged to DTDecimal.Assign and returns this, so that
      // w.Assign(12.5).Value() chains.
      this.@base.Assign(input);
      return this;
    }

    /// <summary>Retrieves the actual value as a decimal value.</summary>
    /// <returns>The actual value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Freibetrag has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public Double Value() {
      // Reads through DTDecimal.Value, so the result is whatever double that type reports for the
      // native value.
      return this.@base.Value();
    }

    /// <summary>Converts Freibetrag into Double.</summary>
    /// <param name="inst">An instance of the Freibetrag-wrapper.</param>
    /// <returns>An object of type Double.</returns>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    /// <exception cref="System.InvalidOperationException">In case the native type Freibetrag has no actual value.</exception>
    public static implicit operator Double(Freibetrag inst) {
      // A double cannot be null, so a null inst is not mapped: the member access throws
      // NullReferenceException. Every implicit use, such as double d = w + 1, calls Value and may
      // throw InvalidOperationException.
      return inst.@base.Value();
    }
  } // class
} // namespace
