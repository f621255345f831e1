/*
 * Wraps a native value in the PS namespace by composing the same DT.Historische_Felder type that
 * the DT historical wrappers use. The field and the Base property spell the type with its full DT
 * name, while the conversion signatures rely on the using directive. The implicit conversions walk
 * Historische_Felder, OMAggregate, OMOwner, OMAddressable and OMObject, going one Base step
 * further each time. DisposeBaseTypes disposes the composed object, and HistBetriebsnummerHandle
 * owns the native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.PS {
  using System;
  using System.Runtime.CompilerServices;
  using Torderel.Pws.Lug.Wrap.OM;
  using Torderel.Pws.Lug.Wrap.DT;
  
  /// <summary>Wraps the native type Hist_Betriebsnummer.</summary>
  public class Hist_Betriebsnummer : global::Torderel.Pws.Lug.Wrap.HistBetriebsnummerHandle {

    /// <summary>The native instance base type.</summary>
    private global::Torderel.Pws.Lug.Wrap.DT.Historische_Felder @base;
    
    /// <summary>
    /// Protected, so only derived types can construct an instance.
    /// </summary>
    protected Hist_Betriebsnummer() {
    }
    
    /// <summary>Converts Hist_Betriebsnummer into Historische_Felder.</summary>
    /// <param name="inst">An instance of the Hist_Betriebsnummer-wrapper.</param>
    /// <returns>An object of type Historische_Felder.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator Historische_Felder(Hist_Betriebsnummer inst) {
      // A null wrapper maps to null, and otherwise the composed Historische_Felder instance itself
      // is returned.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts Hist_Betriebsnummer into OMAggregate.</summary>
    /// <param name="inst">An instance of the Hist_Betriebsnummer-wrapper.</param>
    /// <returns>An object of type OMAggregate.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMAggregate(Hist_Betriebsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One step: the OMAggregate level of @base.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts Hist_Betriebsnummer into OMOwner.</summary>
    /// <param name="inst">An instance of the Hist_Betriebsnummer-wrapper.</param>
    /// <returns>An object of type OMOwner.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMOwner(Hist_Betriebsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two steps: the OMOwner level.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Converts Hist_Betriebsnummer into OMAddressable.</summary>
    /// <param name="inst">An instance of the Hist_Betriebsnummer-wrapper.</param>
    /// <returns>An object of type OMAddressable.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMAddressable(Hist_Betriebsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Three steps: the OMAddressable level.
        return inst.@base.Base.Base.Base;
      }
    }
    
    /// <summary>Converts Hist_Betriebsnummer into OMObject.</summary>
    /// <param name="inst">An instance of the Hist_Betriebsnummer-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(Hist_Betriebsnummer inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Four steps down to OMObject. A null at any level along the chain throws
        // NullReferenceException.
        return inst.@base.Base.Base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the Hist_Betriebsnummer instance.</summary>
    /// <value>An instance of the Historische_Felder wrapper.</value>
    public global::Torderel.Pws.Lug.Wrap.DT.Historische_Felder Base {
      get {
        // Returns the object that DisposeBaseTypes will dispose.
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // A null @base makes the as cast give null, which skips disposal.
      IDisposable toDispose = this.@base as IDisposable;
      if (toDispose != null) {
        toDispose.Dispose();
      }
    }
  } // class
} // namespace
