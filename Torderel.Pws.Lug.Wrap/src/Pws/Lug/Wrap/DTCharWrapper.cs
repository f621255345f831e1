/*
 * Holds the native pointer for a signed-char value, starting at IntPtr.Zero. DestroyInstance and
 * Dispose(bool) both call ReleaseNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTCharWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected DTCharWrapper()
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
            // Finalization is suppressed once the explicit release in Dispose(true) has run.
            GC.SuppressFinalize(this);
        }
    }
}
