/*
 * Presents a native enumeration value whose state sits in a composed OMEnumeration, @base. EValues
 * names eight members, and EValueUndefined, the cast of 32767, stands for no value. The
 * description methods delegate to @base. The implicit conversions expose the OMEnumeration,
 * OMDataType and OMObject levels. DisposeBaseTypes disposes @base, and ZahlungsweiseHandle owns
 * the native pointer.
 */
namespace Torderel.Pws.Lug.Wrap.DT {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Torderel.Pws.Lug.Wrap.OM;
  
  /// <summary>Wraps the native type Zahlungsweise.</summary>
  public class Zahlungsweise : global::Torderel.Pws.Lug.Wrap.ZahlungsweiseHandle {

    /// <summary>Defines the possible enumeration-values of the native type.</summary>
    public enum EValues {
      /// <summary>
      /// The members take implicit numbers 0 to 7, from Cash 0 up to e_ProtSEPA 7, so inserting or
      /// reordering entries shifts every later number. 32767 stays outside this range.
      /// </summary>
      Cash,
      Transfer,
      DirectDebit,
      StandingOrder,
      Automatic,
      e_SEPA,
      e_Prot,
      e_ProtSEPA,
      C1 = Cash,
      C2 = Transfer,
      C3 = DirectDebit,
      C4 = StandingOrder,
      C5 = Automatic,
      C6 = e_SEPA,
      C7 = e_Prot,
      C8 = e_ProtSEPA
    }
    /// <summary>The native instance base type.</summary>
    private OMEnumeration @base;
    
    /// <summary>
    /// Protected, so only derived types can construct an instance.
    /// </summary>
    protected Zahlungsweise() {
    }
    
    /// <summary>Converts Zahlungsweise into OMEnumeration.</summary>
    /// <param name="inst">An instance of the Zahlungsweise-wrapper.</param>
    /// <returns>An object of type OMEnumeration.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMEnumeration(Zahlungsweise inst) {
      // A null wrapper yields null; ReferenceEquals keeps any overloaded == out of the test.
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        return inst.@base;
      }
    }
    
    /// <summary>Converts Zahlungsweise into OMDataType.</summary>
    /// <param name="inst">An instance of the Zahlungsweise-wrapper.</param>
    /// <returns>An object of type OMDataType.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMDataType(Zahlungsweise inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // One Base step, to OMDataType, which requires @base to be set.
        return inst.@base.Base;
      }
    }
    
    /// <summary>Converts Zahlungsweise into OMObject.</summary>
    /// <param name="inst">An instance of the Zahlungsweise-wrapper.</param>
    /// <returns>An object of type OMObject.
    /// If inst is a null reference then the method returns a null reference too.</returns>
    public static implicit operator OMObject(Zahlungsweise inst) {
      if (object.ReferenceEquals(null, inst)) {
        return null;
      }
      else {
        // Two Base steps, to OMObject.
        return inst.@base.Base.Base;
      }
    }
    
    /// <summary>Gets the base type of the Zahlungsweise instance.</summary>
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
    /// <summary>Retrieves the short description of the actual enum value.</summary>
    /// <returns>The short description of the actual enum value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Zahlungsweise has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string GetShortDescription() {
      // Delegates to OMEnumeration with no check of its own.
      return this.@base.GetShortDescription();
    }

    /// <summary>Retrieves the long description of the actual enum value.</summary>
    /// <returns>The long description of the actual enum value.</returns>
    /// <exception cref="System.InvalidOperationException">In case the native type Zahlungsweise has no actual value.</exception>
    /// <remarks>If the native function doesn't return normally then its error code will be set.</remarks>
    public string GetLongDescription() {
      // Reads the same @base value as GetShortDescription and gives the long text.
      return this.@base.GetLongDescription();
    }
  } // class
} // namespace
