/*
 * Native pointer and disposal flag behind MitarbeiteranschriftBasis. Both Dispose and finalization
 * route to ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class MitarbeiteranschriftBasisNativeBase : WrapperBase, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Untyped pointer to the native object. The constructor sets it to null.
        /// </summary>
        private unsafe void* nativeInstance;

        private void FinalizeNative()
        {
            this.ReleaseNative();
        }

        protected unsafe MitarbeiteranschriftBasisNativeBase()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }

        /// <summary>
        /// Calls ReleaseNative for either value of disposing, the same call FinalizeNative makes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Releases at once, then asks the runtime to skip finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
