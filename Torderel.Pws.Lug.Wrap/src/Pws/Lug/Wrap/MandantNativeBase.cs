/*
 * Holds the native pointer and disposal flag behind the Mandant wrapper. Finalization and Dispose
 * both go to ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class MandantNativeBase : WrapperBase, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Null after construction, while disposed starts false.
        /// </summary>
        private unsafe void* nativeInstance;

        private void FinalizeNative()
        {
            this.ReleaseNative();
        }

        protected unsafe MandantNativeBase()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }

        /// <summary>
        /// Takes the same ReleaseNative path for both values of disposing, just as FinalizeNative
        /// does.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Releases now and tells the runtime not to finalize this object later.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
