/*
 * Pairs a disposable native wrapper with a wrapper around an OM.OMAggregate. MdDeuevNativeWrapper
 * routes both explicit Dispose and finalization through the virtual Dispose(bool) into
 * ReleaseNativeInstance. MD_DEUEV exposes its aggregate and that aggregate's Base chain through
 * implicit conversions, and disposes the aggregate in DisposeBaseTypes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class MdDeuevNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      protected MdDeuevNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      /// <summary>
      /// Runs only for objects that were never explicitly disposed, because Dispose() suppresses
      /// finalization. It passes false so the flag marks the call as coming from the finalizer.
      /// </summary>
      ~MdDeuevNativeWrapper() {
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
   } // class MdDeuevNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap

namespace Torderel.Pws.Lug.Wrap.PS
{
   public class MD_DEUEV : MdDeuevNativeWrapper
   {
      OM.OMAggregate @base;

      protected

      MD_DEUEV()
      { }

      #region inheritance-conversions

      public static implicit operator OM.OMAggregate(MD_DEUEV inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator OM.OMOwner(MD_DEUEV inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMAddressable(MD_DEUEV inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public static implicit operator OM.OMObject(MD_DEUEV inst) {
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
   } // class MD_DEUEV
} // namespace Torderel.Pws.Lug.Wrap.PS
