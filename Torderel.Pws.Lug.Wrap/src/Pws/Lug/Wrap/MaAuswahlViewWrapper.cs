/*
 * Holds the pointer to a native MaAuswahlView instance; Dispose releases it through
 * ReleaseNativeInstance and suppresses finalization afterwards.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap {

    public partial class MaAuswahlViewWrapper
        : WrapperBase, IDisposable
    {
      private bool disposed;
      private unsafe MaAuswahlView* nativeInstance;

      /// <summary>
      /// Construction starts with no native instance and the disposed flag cleared.
      /// </summary>
      protected unsafe MaAuswahlViewWrapper()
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
