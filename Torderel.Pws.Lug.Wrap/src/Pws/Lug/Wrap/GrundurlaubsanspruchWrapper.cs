/*
 * Holds the pointer to a native Grundurlaubsanspruch; Dispose releases it through
 * ReleaseNativeInstance and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap {

    public partial class GrundurlaubsanspruchWrapper
        : WrapperBase, IDisposable
    {
      private bool disposed;
      private unsafe Grundurlaubsanspruch* nativeInstance;

      /// <summary>
      /// Starts without a native instance and not disposed.
      /// </summary>
      protected unsafe GrundurlaubsanspruchWrapper()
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
