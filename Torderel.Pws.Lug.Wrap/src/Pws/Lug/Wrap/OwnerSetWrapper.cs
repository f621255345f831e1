/*
 * Holds the native pointer for an owner set, starting at IntPtr.Zero. Release goes through
 * ReleaseNativeInstance from either DestroyInstance or Dispose.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OwnerSetWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected OwnerSetWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions raised during release be caught within
        /// this method on .NET Framework.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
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
