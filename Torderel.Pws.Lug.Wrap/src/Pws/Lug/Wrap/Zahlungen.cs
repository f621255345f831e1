/*
 * Puts an OM.OMAggregate behind a disposable native wrapper. Explicit Dispose and finalization
 * both reach ReleaseNativeInstance through the virtual Dispose(bool). Zahlungen converts
 * implicitly to the aggregate and each type above it in its Base chain, and disposes the aggregate
 * in DisposeBaseTypes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class ZahlungenNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      protected ZahlungenNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      /// <summary>
      /// Runs only when Dispose() was never called. It passes false to mark the call as coming from
      /// the finalizer.
      /// </summary>
      ~ZahlungenNativeWrapper() {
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
   } // class ZahlungenNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap

namespace Torderel.Pws.Lug.Wrap.PS
{
   public class Zahlungen : ZahlungenNativeWrapper
   {
      OM.OMAggregate @base;

      protected

      Zahlungen()
      { }

      #region inheritance-conversions

      public static implicit operator OM.OMAggregate(Zahlungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator OM.OMOwner(Zahlungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMAddressable(Zahlungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public static implicit operator OM.OMObject(Zahlungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base;
      }

      public OM.OMAggregate Base {
         get { return @base; }
      }
      #endregion

      protected override void DisposeBaseTypes() {
         if (null != ((IDisposable)@base))
         {
            ((IDisposable)@base).Dispose();
         }
      }
   } // class Zahlungen
} // namespace Torderel.Pws.Lug.Wrap.PS
