/*
 * Owns the pointer to a native RestApiProtokoll; Dispose releases it via ReleaseNativeInstance,
 * then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap {

    public partial class RestApiProtokollWrapper
        : WrapperBase, IDisposable
    {
      private bool disposed;
      private unsafe RestApiProtokoll* nativeInstance;

      /// <summary>
      /// No native instance is attached at construction.
      /// </summary>
      protected unsafe RestApiProtokollWrapper()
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
