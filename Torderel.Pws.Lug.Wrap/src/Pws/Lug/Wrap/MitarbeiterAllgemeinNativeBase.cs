/*
 * Native pointer and disposal flag behind Mitarbeiter_Allgemein. Explicit disposal and
 * finalization share ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class MitarbeiterAllgemeinNativeBase : WrapperBase, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Untyped pointer to the native object, null until set.
        /// </summary>
        private unsafe void* nativeInstance;

        private void FinalizeNative()
        {
            this.ReleaseNative();
        }

        protected unsafe MitarbeiterAllgemeinNativeBase()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }

        /// <summary>
        /// Whatever disposing says, this goes to ReleaseNative, the same step FinalizeNative uses.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Releases, then asks the runtime not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
