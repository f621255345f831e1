/*
 * Reads fields of a native record: two strings come straight from fixed byte offsets of the
 * wrapped native instance, and one flag comes from the base's native instance. MaNr, Name and
 * Vorname are forwarded to the CDLCIEL_Data4NewMABase held in @base, which Base and the implicit
 * conversion expose and DisposeBaseTypes disposes.
 */
namespace Torderel.Pws.Lug.Wrap.CIEL {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using System.Security.Permissions;
  using Torderel.Lug.Wrapper.Shared;
  using Torderel.Lug.Wrapper.Utils;
  using Torderel.Pws.Lug.Wrap;
  using Torderel.Pws.Lug.Wrap.CIEL;
  using Torderel.Pws.Lug.Wrap.DT;
  using Torderel.Pws.Lug.Wrap.OM;
  using Torderel.Pws.Lug.Wrap.CIELCL;
  using Torderel.Pws.Lug.Wrap.OMCL;
  using Torderel.Pws.Wrap.OMCL.V0100;
  using Torderel.Pws.Wrap.OMCL.V0100.Internal;

  public class CDLCIEL_Data4NewMA : Data4NewMAWrapper {
    private CDLCIEL_Data4NewMABase @base;

    protected CDLCIEL_Data4NewMA() : base() {}

    /// <summary>
    /// A null wrapper converts to null instead of throwing.
    /// </summary>
    public static implicit operator CDLCIEL_Data4NewMABase(CDLCIEL_Data4NewMA inst) { return object.ReferenceEquals(null, inst) ? null : inst.@base; }

    public CDLCIEL_Data4NewMABase Base { get { return @base; } }

    protected override void DisposeBaseTypes() {
      @base?.Dispose();
    }
    
  #region Native Wrappee Code

    // Functions exported from native wrappee library

    // Read accessors
    public unsafe string Eintrittsdatum {
      get {
        // Adds 20 bytes to the native instance address, treats the result as an ATL.NativeRecord
        // and asks NativeMethods for its string buffer; ErsterAbrMonat does the same at offset 24.
        sbyte* retBuffer = NativeMethods.GetStringBuffer((ATL.NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 20));
        // A null buffer gives a null string, not an empty one.
        return (retBuffer == null) ? (string)null : NativeMethods.ToManagedString(retBuffer);
      }
    }

    public unsafe string ErsterAbrMonat {
      get {
        sbyte* retBuffer = NativeMethods.GetStringBuffer((ATL.NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 24));
        return (retBuffer == null) ? (string)null : NativeMethods.ToManagedString(retBuffer);
      }
    }

    public unsafe bool New4Copy {
      // Reads the byte at offset 4 of the base's native instance, so any non-zero byte counts as
      // true; U1 makes the flag cross as one byte.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return *((byte *) ((byte *) @base.GetTypedWrappedNativeInstance() + 4)) != 0; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { *((bool *) ((byte *) @base.GetTypedWrappedNativeInstance() + 4)) = value; }
    }

    public String MaNr {
      get { return @base.MaNr; }
    }

    public String Name {
      get { return @base.Name; }
    }

    public String Vorname {
      get { return @base.Vorname; }
    }

    #endregion Native Wrappee Code

  }
}
