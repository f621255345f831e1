/*
 * Native pointer and disposal flag behind Personengruppenschluessel. Finalization and Dispose both
 * go to ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class PersonengruppenschluesselNativeBase : WrapperBase, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Untyped pointer to the native object. The constructor starts it at null.
        /// </summary>
        private unsafe void* nativeInstance;

        private void FinalizeNative()
        {
            this.ReleaseNative();
        }

        protected unsafe PersonengruppenschluesselNativeBase()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }

        /// <summary>
        /// Releases through ReleaseNative for both values of disposing, the same call
        /// FinalizeNative makes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Releases now and asks the runtime not to finalize this object afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
