/*
 * Holds the native pointer for an object identifier, starting at IntPtr.Zero. Dispose() calls
 * Dispose(true), which calls ReleaseNativeInstance, and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class ObjectIdWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        private void DestroyInstance()
        {
            ReleaseNativeInstance();
        }

        protected ObjectIdWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions, such as access violations, be handled
        /// within this method on .NET Framework.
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
