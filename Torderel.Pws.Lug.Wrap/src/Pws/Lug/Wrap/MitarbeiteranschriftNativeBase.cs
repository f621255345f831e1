/*
 * Holds the native pointer and disposal flag behind Mitarbeiteranschrift. Finalization and Dispose
 * both end in ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class MitarbeiteranschriftNativeBase : WrapperBase, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Starts as null, as set in the constructor.
        /// </summary>
        private unsafe void* nativeInstance;

        private void FinalizeNative()
        {
            this.ReleaseNative();
        }

        protected unsafe MitarbeiteranschriftNativeBase()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }

        /// <summary>
        /// Both values of disposing take the same route to ReleaseNative, just as FinalizeNative
        /// does.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Releases now and asks the runtime to skip finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
