/*
 * Presents a native enumeration value held by a composed OMEnumeration, @base. EValues names the
 * three members, and EValueUndefined, the cast of 32767, stands for no value. The implicit
 * conversions reach the OMEnumeration, OMDataType and OMObject levels. The type defines no
 * description or assign methods of its own, so such work goes through Base. DisposeBaseTypes
 * disposes @base, and MitarbeitertypHandle owns the native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type Mitarbeitertyp.</summary>
  public class Mitarbeitertyp : global::Torderel.Pws.Lug.Wrap.MitarbeitertypHandle {

    /// <summary>Defines the possible enumeration-values of the native type.</summary>
    public enum EValues {
      /// <summary>
      /// The members are numbered implicitly from 0 (e_Standard 0, MiniJob 1, e_Werkstudent 2), so
      /// any reordering changes the numbers. 32767 lies outside this range and is therefore free to
      /// mean undefined.
      /// </summary>
      e_Standard,
      MiniJob,
      e_Werkstudent,
      mitarbeitertyp_normal = e_Standard
    }
    /// <summary>The native instance base type.</summary>
    private OMEnumeration @base;
    
    protected Mitarbeitertyp() {
    }
    
    /// <summary>Converts Mitarbeitertyp into OMEnumeration.</summary>
    /// <param name="inst">An instance of the Mitarbeitertyp-wrapper.</param>
    /// <returns>An object of type OMEnumeration.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMEnumeration(Mitarbeitertyp inst) {
      // A null wrapper yields null; ReferenceEquals avoids any overloaded ==.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts Mitarbeitertyp into OMDataType.</summary>
    /// <param name="inst">An instance of the Mitarbeitertyp-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(Mitarbeitertyp inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step, which requires @base to be set.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts Mitarbeitertyp into OMObject.</summary>
    /// <param name="inst">An instance of the Mitarbeitertyp-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(Mitarbeitertyp inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps, reaching OMObject.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the Mitarbeitertyp instance.</summary>
    /// <value>An instance of the OMEnumeration wrapper.</value>
    public OMEnumeration Base {
      get {
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // The as cast skips a null or non-disposable @base instead of throwing.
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
