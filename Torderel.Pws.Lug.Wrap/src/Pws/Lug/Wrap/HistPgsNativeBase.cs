/*
 * Holds a native pointer and a disposal flag, and sends both explicit disposal and finalization to
 * ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class HistPgsNativeBase : WrapperBase, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Untyped native pointer, null after construction.
        /// </summary>
        private unsafe void* nativeInstance;

        private void FinalizeNative()
        {
            this.ReleaseNative();
        }

        protected unsafe HistPgsNativeBase()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }

        /// <summary>
        /// Calls ReleaseNative whatever disposing is, the same step FinalizeNative takes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Releases now, then asks the runtime to skip finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
