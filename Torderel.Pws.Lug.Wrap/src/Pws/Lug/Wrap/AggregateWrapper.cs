/*
 * Holds the native pointer for an aggregate, starting at IntPtr.Zero. DestroyInstance and
 * Dispose(bool) both release it through ReleaseNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class AggregateWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected AggregateWrapper()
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
            // Finalization is suppressed because the release has already happened explicitly.
            GC.SuppressFinalize(this);
        }
    }
}
