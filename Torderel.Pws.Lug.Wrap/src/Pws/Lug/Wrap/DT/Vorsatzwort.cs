/*
 * Presents one native enumeration-like value by passing every call to a composed OMEnumeration
 * held in @base; the wrapper keeps no value of its own. Assign and the two description methods
 * work on @base. IsDefined, the SetFromOFL overloads and SetUndefined work one level lower, on
 * @base.Base. The implicit conversions hand out @base, @base.Base and @base.Base.Base as
 * OMEnumeration, OMDataType and OMObject. This type has no EValues enum, so its undefined marker
 * is a plain Int16, 32767, which equals Int16.MaxValue. Disposal disposes @base through
 * DisposeBaseTypes, while the native handle belongs to the base handle class.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type Vorsatzwort.</summary>
  public class Vorsatzwort : global::Torderel.Pws.Lug.Wrap.VorsatzwortHandle {
    /// <summary>The native instance base type.</summary>
    private OMEnumeration @base;
    
    /// <summary>
    /// Protected, so only a derived type can construct an instance; the body adds nothing beyond
    /// the base handle constructor.
    /// </summary>
    protected Vorsatzwort() {
    }
    
    /// <summary>Converts Vorsatzwort into OMEnumeration.</summary>
    /// <param name="inst">An instance of the Vorsatzwort-wrapper.</param>
    /// <returns>An object of type OMEnumeration.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMEnumeration(Vorsatzwort inst) {
      // ReferenceEquals is used so that no overloaded == operator takes part in the null test; a
      // null wrapper maps to a null OMEnumeration instead of throwing.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Returns the composed instance itself, not a copy, so changes made through the result
        // change this wrapper's value too.
        return inst.@base;
      }
    }
    
    /// <summary>Converts Vorsatzwort into OMDataType.</summary>
    /// <param name="inst">An instance of the Vorsatzwort-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(Vorsatzwort inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step down, to the OMDataType level. This needs @base to be set, or the property
        // access throws NullReferenceException.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts Vorsatzwort into OMObject.</summary>
    /// <param name="inst">An instance of the Vorsatzwort-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(Vorsatzwort inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps down: first OMEnumeration to OMDataType, then OMDataType to OMObject.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the Vorsatzwort instance.</summary>
    /// <value>An instance of the OMEnumeration wrapper.</value>
    public OMEnumeration Base {
      get {
        // Returns the same object that DisposeBaseTypes later disposes, so a reference kept from
        // here then points to a disposed object.
        return this.@base;
      }
    }
    
    /// <summary>Allows to override the default behaviour when disposing the object.</summary>
    protected override void DisposeBaseTypes() {
      // The as cast yields null both when @base is null and when its type does not implement
      // IDisposable, so either case skips disposal instead of throwing.
      IDisposable toDispose = this.@base as IDisposable;
      if (toDispose != null) {
        toDispose.Dispose();
      }
    }

    /// <summary>Gets the value for an undefined enumeration.</summary>
    /// <value>The representing enumeration-value.</value>
    public static Int16 EValueUndefined { get { return 32767; } }

    /// <summary>Assigns the native instance Vorsatzwort to the given input value.</summary>
    /// <param name="inputString">The value which shall be assigned to the Vorsatzwort instance.</param>
    /// <returns>The accessed Vorsatzwort instance.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Vorsatzwort couldn't be assigned to the given value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public Vorsatzwort Assign(string inputString) {
      // Passes the string unchanged to OMEnumeration.Assign and returns this, so calls can be
      // chained, as in w.Assign(s).GetShortDescription().
      this.@base.Assign(inputString);
      return this;
    }

    /// <summary>Retrieves the short description of the actual enum value.</summary>
    /// <returns>The short description of the actual enum value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Vorsatzwort has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string GetShortDescription() {
      // Delegates to OMEnumeration with no local check, so it reflects whatever value @base holds
      // at the time of the call.
      return this.@base.GetShortDescription();
    }

    /// <summary>Retrieves the long description of the actual enum value.</summary>
    /// <returns>The long description of the actual enum value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Vorsatzwort has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string GetLongDescription() {
      return this.@base.GetLongDescription();
    }

    /// <summary>Checks whether the Vorsatzwort object level is defined.</summary>
    /// <returns>Indicates whether the object level is defined.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Vorsatzwort could not be accessed.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsDefined() {
      // Definedness is read from @base.Base, the OMDataType level, which is the same object that
      // the SetFromOFL overloads and SetUndefined change; these calls therefore stay consistent
      // with one another.
      return this.@base.Base.IsDefined();
    }
    
    /// <summary>Sets the object-level to defined and assigns the OFL data to it.</summary>
    /// <param name="oflString">The OFL data to assign.</param>
    /// <param name="validate">A value indicating whether the data shall be validated.</param>
    /// <param name="ofFormat">The output format of the OFL data.</param>
    /// <returns>Upon successful completion true; otherwise false.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Vorsatzwort could not be accessed.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool SetFromOFL(string oflString, [MarshalAs(UnmanagedType.U1)] bool validate, TL.TLOutputFormat ofFormat) {
      // All three arguments pass through unchanged, so the caller must check the false result,
      // because nothing here reacts to it.
      return this.@base.Base.SetFromOFL(oflString, validate, ofFormat);
    }

    /// <summary>Sets the object-level to defined and assigns the OFL data to it.</summary>
    /// <param name="oflString">The OFL data to assign.</param>
    /// <param name="validate">A value indicating whether the data shall be validated.</param>
    /// <returns>Upon successful completion true; otherwise false.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Vorsatzwort could not be accessed.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool SetFromOFL(string oflString, [MarshalAs(UnmanagedType.U1)] bool validate) {
      // Leaves out the output format and relies on whatever the two-argument OMDataType overload
      // applies.
      return this.@base.Base.SetFromOFL(oflString, validate);
    }

    /// <summary>Sets the object-level to defined and assigns the OFL data to it.</summary>
    /// <param name="oflString">The OFL data to assign.</param>
    /// <returns>Upon successful completion true; otherwise false.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Vorsatzwort could not be accessed.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool SetFromOFL(string oflString) {
      // Passes only the text, so both validation and format are left to the one-argument
      // OMDataType overload.
      return this.@base.Base.SetFromOFL(oflString);
    }

    /// <summary>Sets the object-level to undefined.</summary>
    /// <exception cref="System.InvalidOperationException">In case the native type Vorsatzwort could not be accessed.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public void SetUndefined() {
      // Acts on the same @base.Base object that IsDefined queries.
      this.@base.Base.SetUndefined();
    }
  } // class
} // namespace
