/*
 * Exposes a native value through a composed Historische_Felder object, @base, and not through
 * members of its own. Each implicit conversion goes one Base step deeper down the chain
 * Historische_Felder, OMAggregate, OMOwner, OMAddressable, OMObject, so converting the wrapper to
 * any of these types yields one level of the same composed object. It defines no value access
 * methods, so reads go through the levels it returns. DisposeBaseTypes disposes @base, and
 * HistVersicherungsnummerHandle holds the native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type Hist_Versicherungsnummer.</summary>
  public class Hist_Versicherungsnummer : global::Torderel.Pws.Lug.Wrap.HistVersicherungsnummerHandle {

    /// <summary>The native instance base type.</summary>
    private Historische_Felder @base;
    
    /// <summary>
    /// Protected constructor, callable only from derived types.
    /// </summary>
    protected Hist_Versicherungsnummer() {
    }
    
    /// <summary>Converts Hist_Versicherungsnummer into Historische_Felder.</summary>
    /// <param name="inst">An instance of the Hist_Versicherungsnummer-wrapper.</param>
    /// <returns>An object of type Historische_Felder.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator Historische_Felder(Hist_Versicherungsnummer inst) {
      // A null wrapper gives null. Otherwise @base itself is returned, as a reference and not a
      // copy.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts Hist_Versicherungsnummer into OMAggregate.</summary>
    /// <param name="inst">An instance of the Hist_Versicherungsnummer-wrapper.</param>
    /// <returns>An object of type OMAggregate.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMAggregate(Hist_Versicherungsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step: from Historische_Felder to OMAggregate.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts Hist_Versicherungsnummer into OMOwner.</summary>
    /// <param name="inst">An instance of the Hist_Versicherungsnummer-wrapper.</param>
    /// <returns>An object of type OMOwner.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMOwner(Hist_Versicherungsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two steps: the OMOwner level of the same composed object.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Converts Hist_Versicherungsnummer into OMAddressable.</summary>
    /// <param name="inst">An instance of the Hist_Versicherungsnummer-wrapper.</param>
    /// <returns>An object of type OMAddressable.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMAddressable(Hist_Versicherungsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Three steps: the OMAddressable level.
        return inst.@base.Base.Base.Base;
      }
    }
    
    /// <summary>Converts Hist_Versicherungsnummer into OMObject.</summary>
    /// <param name="inst">An instance of the Hist_Versicherungsnummer-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(Hist_Versicherungsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Four steps, the deepest level here. Every intermediate Base must be non-null, or the
        // chain throws NullReferenceException.
        return inst.@base.Base.Base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the Hist_Versicherungsnummer instance.</summary>
    /// <value>An instance of the Historische_Felder wrapper.</value>
    public Historische_Felder Base {
      get {
        // This is the same instance that DisposeBaseTypes disposes.
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // The as cast gives null for a null @base, so the dispose call is skipped and nothing
      // throws.
      IDisposable toDispose = this.@base as IDisposable;
      if (toDispose != null) {
        toDispose.Dispose();
      }
    }
  } // class
} // namespace
