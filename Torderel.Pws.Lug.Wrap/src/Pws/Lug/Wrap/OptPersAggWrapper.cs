/*
 * Holds the native pointer for an optional persistent aggregate, starting at IntPtr.Zero. Release
 * goes through ReleaseNativeInstance from either DestroyInstance or Dispose.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OptPersAggWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected OptPersAggWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        /// <summary>
        /// The attribute lets catch blocks here receive corrupted-state exceptions that .NET
        /// Framework would otherwise not deliver to managed handlers.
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
