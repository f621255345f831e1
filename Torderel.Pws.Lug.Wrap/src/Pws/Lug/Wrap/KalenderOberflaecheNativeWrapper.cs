/*
 * Provides only the disposable native wrapper layer. Explicit Dispose and finalization both reach
 * ReleaseNativeInstance through the virtual Dispose(bool), which derived types can override.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class KalenderOberflaecheNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      protected KalenderOberflaecheNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      ~KalenderOberflaecheNativeWrapper() {
         Dispose(false);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
         ReleaseNativeInstance();
      }

      /// <summary>
      /// Suppresses finalization after Dispose(true), so the finalizer does not repeat the release.
      /// </summary>
      public void Dispose() {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   } // class KalenderOberflaecheNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap
