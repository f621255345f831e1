/*
 * Keeps an OM.OMOptPersAgg behind a disposable native wrapper. The wrapper class sends both
 * Dispose() and finalization through one virtual Dispose(bool) to ReleaseNativeInstance.
 * Mandanteneinstellungen lets callers use the wrapped object as any type in its Base chain, from
 * OMOptPersAgg up to OMObject, through implicit conversions, and disposes it in DisposeBaseTypes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class MandanteneinstellungenNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      /// <summary>
      /// Protected, so instances come only from this class or derived types. The native pointer
      /// starts at zero and the disposed flag at false.
      /// </summary>
      protected MandanteneinstellungenNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      ~MandanteneinstellungenNativeWrapper() {
         Dispose(false);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
         ReleaseNativeInstance();
      }

      /// <summary>
      /// Calls Dispose(true) before suppressing finalization, so the finalizer does not run
      /// Dispose(false) a second time after an explicit dispose.
      /// </summary>
      public void Dispose() {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   } // class MandanteneinstellungenNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap

namespace Torderel.Pws.Lug.Wrap.PS
{
   public class Mandanteneinstellungen : MandanteneinstellungenNativeWrapper
   {
      OM.OMOptPersAgg @base;

      protected

      Mandanteneinstellungen()
      { }

      #region inheritance-conversions

      public static implicit operator OM.OMOptPersAgg(Mandanteneinstellungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator OM.OMPersAgg(Mandanteneinstellungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMAggregate(Mandanteneinstellungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public static implicit operator OM.OMOwner(Mandanteneinstellungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base;
      }

      public static implicit operator OM.OMAddressable(Mandanteneinstellungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base;
      }

      public static implicit operator OM.OMObject(Mandanteneinstellungen inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base.Base;
      }

      public OM.OMOptPersAgg Base {
         get { return @base; }
      }
      #endregion

      protected override void DisposeBaseTypes() {
         if (null != ((IDisposable)@base))
         {
            ((IDisposable)@base).Dispose();
         }
      }
   } // class Mandanteneinstellungen
} // namespace Torderel.Pws.Lug.Wrap.PS
