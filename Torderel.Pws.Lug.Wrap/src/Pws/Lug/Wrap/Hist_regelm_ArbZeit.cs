/*
 * Wraps a DT.Historische_Felder object behind a disposable native wrapper. That object's Base
 * chain runs through OM.OMHistCollectionElement and OM.OMAggregate up to OM.OMObject.
 * Hist_regelm_ArbZeit converts implicitly to each of these types. The native wrapper sends
 * Dispose() and finalization through Dispose(bool) to ReleaseNativeInstance, and DisposeBaseTypes
 * disposes the wrapped object.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class HistRegelmArbZeitNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      protected HistRegelmArbZeitNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      /// <summary>
      /// Runs only for instances never explicitly disposed, since Dispose() suppresses
      /// finalization.
      /// </summary>
      ~HistRegelmArbZeitNativeWrapper() {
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
   } // class HistRegelmArbZeitNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap

namespace Torderel.Pws.Lug.Wrap.PS
{
   public class Hist_regelm_ArbZeit : HistRegelmArbZeitNativeWrapper
   {
      DT.Historische_Felder @base;

      protected

      Hist_regelm_ArbZeit()
      { }

      #region inheritance-conversions

      /// <summary>
      /// Null converts to null. Each later operator follows Base once more than the one before.
      /// </summary>
      public static implicit operator DT.Historische_Felder(Hist_regelm_ArbZeit inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator OM.OMHistCollectionElement(Hist_regelm_ArbZeit inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMAggregate(Hist_regelm_ArbZeit inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public static implicit operator OM.OMOwner(Hist_regelm_ArbZeit inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base;
      }

      public static implicit operator OM.OMAddressable(Hist_regelm_ArbZeit inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base;
      }

      public static implicit operator OM.OMObject(Hist_regelm_ArbZeit inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base.Base;
      }

      public DT.Historische_Felder Base {
         get { return @base; }
      }
      #endregion

      protected override void DisposeBaseTypes() {
         if (null != ((IDisposable)@base))
         {
            ((IDisposable)@base).Dispose();
         }
      }
   } // class Hist_regelm_ArbZeit
} // namespace Torderel.Pws.Lug.Wrap.PS
