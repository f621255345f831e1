/*
 * Holds the native pointer for a string value, starting at IntPtr.Zero. Dispose() runs
 * Dispose(true), which calls ReleaseNativeInstance, and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTStringWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected DTStringWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is ignored; ReleaseNativeInstance is called on every path.
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
