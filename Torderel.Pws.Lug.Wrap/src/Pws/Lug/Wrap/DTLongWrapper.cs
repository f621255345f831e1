/*
 * Holds the native pointer for an integer value, starting at IntPtr.Zero. Release goes through
 * ReleaseNativeInstance from either DestroyInstance or Dispose.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTLongWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected DTLongWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions from the native release be handled in this
        /// method on .NET Framework.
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
