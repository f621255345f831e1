/*
 * Keeps the pointer to a native MDT_Ausfallschluessel instance; Dispose releases it with
 * ReleaseNativeInstance and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap {

    public partial class AusfallschluesselWrapper
        : WrapperBase, IDisposable
    {
      private bool disposed;
      private unsafe MDT_Ausfallschluessel* nativeInstance;

      /// <summary>
      /// Begins without a native instance and not disposed.
      /// </summary>
      protected unsafe AusfallschluesselWrapper()
      {
         nativeInstance = null;
         disposed = false;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
      {
         ReleaseNativeInstance();
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
	}
}
