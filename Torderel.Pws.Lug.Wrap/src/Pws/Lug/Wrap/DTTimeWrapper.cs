/*
 * Holds the native pointer for a time value, starting at IntPtr.Zero. Dispose(true) and
 * DestroyInstance both hand the release to ReleaseNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTTimeWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected DTTimeWrapper()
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
            // Suppressed so the collector does not run a finalizer for an instance already
            // released.
            GC.SuppressFinalize(this);
        }
    }
}
