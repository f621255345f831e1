/*
 * Wraps an OM.DTShort value behind a disposable native wrapper. NummerShort forwards each call to
 * the wrapped DTShort: it assigns from a short or a string, reads the value back and checks
 * whether it is defined. It also converts implicitly to DTShort, OMDataType, OMObject or a plain
 * short.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class NummerShortNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      protected NummerShortNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      ~NummerShortNativeWrapper() {
         Dispose(false);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
         ReleaseNativeInstance();
      }

      public void Dispose() {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   } // class NummerShortNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap

namespace Torderel.Pws.Lug.Wrap.DT
{
   public class NummerShort : NummerShortNativeWrapper
   {
      OM.DTShort @base;

      protected

      NummerShort()
      { }

      #region inheritance-conversions

      public static implicit operator OM.DTShort(NummerShort inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator OM.OMDataType(NummerShort inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMObject(NummerShort inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public OM.DTShort Base {
         get { return @base; }
      }
      #endregion

      protected override void DisposeBaseTypes() {
         if (null != ((IDisposable)@base))
         {
            ((IDisposable)@base).Dispose();
         }
      }

      /// <exclude />
      public NummerShort Assign(short input) {
         // Forwards to the wrapped DTShort and then returns this, so calls can be chained, as in
         // x.Assign(5).Value().
         @base.Assign(input);
         return this;
      }

      /// <exclude />
      public NummerShort Assign(string input) {
         // The string goes unchanged to DTShort's string overload, so any parsing or rejection
         // happens there.
         @base.Assign(input);
         return this;
      }

      /// <exclude />
      public short Value() {
         return @base.Value();
      }

      /// <exclude />
      [return: MarshalAs(UnmanagedType.U1)]
      public bool IsDefined() {
         // Asks the OMDataType level, one Base step above @base, rather than the DTShort itself.
         return @base.Base.IsDefined();
      }

      /// <exclude />
      public static implicit operator short(NummerShort inst) {
         // Reads through DTShort.Value just as Value() does. Unlike the reference conversions
         // above, inst is dereferenced directly, so it has to be non-null.
         return inst.@base.Value();
      }
   }
} // Torderel.Pws.Lug.Wrap.DT
