/*
 * Keeps the pointer to a native ASF_PseudoAttr nested in MDT_Ausfallschluessel; Dispose releases
 * it with ReleaseNativeInstance and suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap {

    public partial class PseudoAttrWrapper
        : WrapperBase, IDisposable
    {
      private bool disposed;
      private unsafe MDT_Ausfallschluessel.ASF_PseudoAttr* nativeInstance;

      /// <summary>
      /// Begins with no native instance attached and not disposed.
      /// </summary>
      protected unsafe PseudoAttrWrapper()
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
