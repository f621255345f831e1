/*
 * Holds the native pointer for a short value, starting at IntPtr.Zero. Dispose(true) and
 * DestroyInstance both release it through ReleaseNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTShortWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected DTShortWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressed so the garbage collector does not finalize an already released instance.
            GC.SuppressFinalize(this);
        }
    }
}
