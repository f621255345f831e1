/*
 * Presents a native enumeration value held in a composed OMEnumeration, @base. Its EValues members
 * carry explicit numbers that start at 1, and EValueUndefined, the cast of 32767, stands for no
 * value. The implicit conversions expose @base together with its OMDataType and OMObject levels.
 * There are no description or assign methods here, so callers use Base for those. DisposeBaseTypes
 * disposes @base, and ElsterKennzeichenArbeitgeberHandle owns the native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type ElsterII_Kennzeichen_Arbeitgeber.</summary>
  public class ElsterII_Kennzeichen_Arbeitgeber : global::Torderel.Pws.Lug.Wrap.ElsterKennzeichenArbeitgeberHandle {

    /// <summary>Defines the possible enumeration-values of the native type.</summary>
    public enum EValues {
      /// <summary>
      /// The numbering starts at 1, so 0 is not a member: default(EValues) and an uninitialized
      /// EValues field are 0, which is neither Type1 nor EValueUndefined.
      /// </summary>
      Type1 = 1,
      Type2 = 2,
      H__Haupt__beziehungsweise_erstes_Dienstverhältnis = Type1,
      W__Weiteres_Dienstverhältnis = Type2
    }
    /// <summary>The native instance base type.</summary>
    private OMEnumeration @base;
    
    /// <summary>
    /// Protected constructor, usable only from derived types.
    /// </summary>
    protected ElsterII_Kennzeichen_Arbeitgeber() {
    }
    
    /// <summary>Converts ElsterII_Kennzeichen_Arbeitgeber into OMEnumeration.</summary>
    /// <param name="inst">An instance of the ElsterII_Kennzeichen_Arbeitgeber-wrapper.</param>
    /// <returns>An object of type OMEnumeration.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMEnumeration(ElsterII_Kennzeichen_Arbeitgeber inst) {
      // Null maps to null; ReferenceEquals keeps an overloaded == out of the check.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts ElsterII_Kennzeichen_Arbeitgeber into OMDataType.</summary>
    /// <param name="inst">An instance of the ElsterII_Kennzeichen_Arbeitgeber-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(ElsterII_Kennzeichen_Arbeitgeber inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step, to OMDataType.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts ElsterII_Kennzeichen_Arbeitgeber into OMObject.</summary>
    /// <param name="inst">An instance of the ElsterII_Kennzeichen_Arbeitgeber-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(ElsterII_Kennzeichen_Arbeitgeber inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps, to OMObject.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the ElsterII_Kennzeichen_Arbeitgeber instance.</summary>
    /// <value>An instance of the OMEnumeration wrapper.</value>
    public OMEnumeration Base {
      get {
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // Disposes @base only when it is non-null and implements IDisposable.
      IDisposable toDispose = this.@base as IDisposable;
      if (toDispose != null) {
        toDispose.Dispose();
      }
    }

    /// <summary>Gets the value for an undefined enumeration.</summary>
    /// <value>The representing enumeration-value.</value>
    public static EValues EValueUndefined { get { return (EValues)32767; } }
  } // class
} // namespace
