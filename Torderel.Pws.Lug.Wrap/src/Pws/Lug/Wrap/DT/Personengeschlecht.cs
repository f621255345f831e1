/*
 * Presents a native enumeration value whose state lives entirely in a composed OMEnumeration,
 * @base. EValues lists the members a caller can compare against, and EValueUndefined, the cast of
 * 32767, stands for no value. The implicit conversions expose @base together with its OMDataType
 * and OMObject levels, and the two description methods read from @base. DisposeBaseTypes disposes
 * @base, while PersonengeschlechtHandle keeps the native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type Personengeschlecht.</summary>
  public class Personengeschlecht : global::Torderel.Pws.Lug.Wrap.PersonengeschlechtHandle {

    /// <summary>Defines the possible enumeration-values of the native type.</summary>
    public enum EValues {
      /// <summary>
      /// The members take the implicit numbers 0 to 3 (Female 0, Male 1, Diverse 2, Unknown 3), so
      /// reordering or inserting entries changes those numbers. Unknown is an ordinary member and
      /// is distinct from EValueUndefined, which is 32767.
      /// </summary>
      Female,
      Male,
      Diverse,
      Unknown,
      C1 = Female,
      C2 = Male,
      C3 = Diverse,
      C4 = Unknown
    }
    /// <summary>The native instance base type.</summary>
    private OMEnumeration @base;
    
    /// <summary>
    /// Protected, so only derived types can create an instance.
    /// </summary>
    protected Personengeschlecht() {
    }
    
    /// <summary>Converts Personengeschlecht into OMEnumeration.</summary>
    /// <param name="inst">An instance of the Personengeschlecht-wrapper.</param>
    /// <returns>An object of type OMEnumeration.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMEnumeration(Personengeschlecht inst) {
      // A null wrapper yields null instead of throwing; ReferenceEquals keeps any overloaded ==
      // out of the test.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts Personengeschlecht into OMDataType.</summary>
    /// <param name="inst">An instance of the Personengeschlecht-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(Personengeschlecht inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // The OMDataType view is @base.Base, so it needs @base to be set.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts Personengeschlecht into OMObject.</summary>
    /// <param name="inst">An instance of the Personengeschlecht-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(Personengeschlecht inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps below @base, reaching the OMObject level.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the Personengeschlecht instance.</summary>
    /// <value>An instance of the OMEnumeration wrapper.</value>
    public OMEnumeration Base {
      get {
        // Returns the composed object itself, the same one that DisposeBaseTypes disposes.
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // Disposes only @base, and the as cast skips a null or non-disposable @base. The native
      // pointer is released separately through PersonengeschlechtHandle.
      IDisposable toDispose = this.@base as IDisposable;
      if (toDispose != null) {
        toDispose.Dispose();
      }
    }

    /// <summary>Gets the value for an undefined enumeration.</summary>
    /// <value>The representing enumeration-value.</value>
    public static EValues EValueUndefined { get { return (EValues)32767; } }

    /// <summary>Retrieves the short description of the actual enum value.</summary>
    /// <returns>The short description of the actual enum value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Personengeschlecht has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string GetShortDescription() {
      // Delegates straight to OMEnumeration; no value check is made here.
      return this.@base.GetShortDescription();
    }

    /// <summary>Retrieves the long description of the actual enum value.</summary>
    /// <returns>The long description of the actual enum value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Personengeschlecht has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string GetLongDescription() {
      // Works like GetShortDescription on the same @base value and gives only the long text.
      return this.@base.GetLongDescription();
    }
  } // class
} // namespace
