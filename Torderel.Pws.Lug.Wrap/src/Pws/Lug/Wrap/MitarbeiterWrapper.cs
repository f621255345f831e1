/*
 * Keeps the pointer to a native Mitarbeiter instance; Dispose releases it through
 * ReleaseNativeInstance and then suppresses finalization of the wrapper.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap {

    public partial class MitarbeiterWrapper
        : WrapperBase, IDisposable
    {
      private bool disposed;
      private unsafe Mitarbeiter* nativeInstance;

      /// <summary>
      /// No native instance is attached when construction begins.
      /// </summary>
      protected unsafe MitarbeiterWrapper()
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
