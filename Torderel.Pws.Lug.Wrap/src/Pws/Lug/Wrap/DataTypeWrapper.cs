/*
 * Holds the native pointer behind a data-type wrapper, starting at IntPtr.Zero. Release always
 * goes through ReleaseNativeInstance, whether it is reached from DestroyInstance or from Dispose.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DataTypeWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected DataTypeWrapper()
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
            // Finalization is suppressed once Dispose(true) has run, so the release is not
            // repeated by the collector.
            GC.SuppressFinalize(this);
        }
    }
}
