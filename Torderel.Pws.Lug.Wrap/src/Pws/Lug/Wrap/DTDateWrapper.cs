/*
 * Holds the native pointer for a date value, starting at IntPtr.Zero. DestroyInstance and
 * Dispose(bool) both call ReleaseNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTDateWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected DTDateWrapper()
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
            // Finalization is suppressed after Dispose(true) has released the native instance.
            GC.SuppressFinalize(this);
        }
    }
}
