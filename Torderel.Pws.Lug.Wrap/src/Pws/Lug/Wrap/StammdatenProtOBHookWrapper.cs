/*
 * Holds the pointer to a native CDlPsStammdatenProtOBHook; Dispose frees it through
 * ReleaseNativeInstance and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap {

    public partial class StammdatenProtOBHookWrapper
        : WrapperBase, IDisposable
    {
      private bool disposed;
      private unsafe CDlPsStammdatenProtOBHook* nativeInstance;

      /// <summary>
      /// Starts with no native instance and not disposed.
      /// </summary>
      protected unsafe StammdatenProtOBHookWrapper()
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
