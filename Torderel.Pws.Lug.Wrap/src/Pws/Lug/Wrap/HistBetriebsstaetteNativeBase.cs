/*
 * Holds the native pointer and disposal flag behind Hist_Betriebsstaette. Dispose and finalization
 * both call ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class HistBetriebsstaetteNativeBase : WrapperBase, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Untyped native pointer, set to null on construction.
        /// </summary>
        private unsafe void* nativeInstance;

        private void FinalizeNative()
        {
            this.ReleaseNative();
        }

        protected unsafe HistBetriebsstaetteNativeBase()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }

        /// <summary>
        /// Takes the ReleaseNative path for both values of disposing.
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
