/*
 * Couples a disposable native wrapper with a wrapper around an OM.OMAggregate. Dispose() and the
 * finalizer both lead to ReleaseNativeInstance through the virtual Dispose(bool).
 * Zahlungsparameter exposes the aggregate and its Base chain through implicit conversions, and
 * disposes the aggregate in DisposeBaseTypes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class ZahlungsparameterNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      protected ZahlungsparameterNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      ~ZahlungsparameterNativeWrapper() {
         Dispose(false);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
         ReleaseNativeInstance();
      }

      /// <summary>
      /// Calls Dispose(true) and then suppresses finalization, so the finalizer does not release
      /// the object again.
      /// </summary>
      public void Dispose() {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   } // class ZahlungsparameterNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap

namespace Torderel.Pws.Lug.Wrap.PS
{
   public class Zahlungsparameter : ZahlungsparameterNativeWrapper
   {
      OM.OMAggregate @base;

      protected

      Zahlungsparameter()
      { }

      #region inheritance-conversions

      public static implicit operator OM.OMAggregate(Zahlungsparameter inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator OM.OMOwner(Zahlungsparameter inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMAddressable(Zahlungsparameter inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public static implicit operator OM.OMObject(Zahlungsparameter inst) {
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
   } // class Zahlungsparameter
} // namespace Torderel.Pws.Lug.Wrap.PS
