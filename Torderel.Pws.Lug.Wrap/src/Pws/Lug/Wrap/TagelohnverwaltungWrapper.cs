/*
 * Owns the pointer to a native Std_Tagelohnverwaltung and implements IDisposable: Dispose releases
 * that native instance, then suppresses finalization of the wrapper.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap {

    public partial class TagelohnverwaltungWrapper
        : WrapperBase, IDisposable
    {
      private bool disposed;
      private unsafe Std_Tagelohnverwaltung* nativeInstance;

      /// <summary>
      /// Starts with no native instance attached and not yet disposed.
      /// </summary>
      protected unsafe TagelohnverwaltungWrapper()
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
