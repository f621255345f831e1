/*
 * IndividualCalendarNativeWrapper keeps the native pointer for an individual calendar and
 * implements IDisposable. Either disposal path calls DestroyNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using Torderel.Pws.Lug.Wrap;

    public unsafe partial class IndividualCalendarNativeWrapper : WrapperBase, System.IDisposable
    {
        private bool disposed;

        private unsafe void DisposeNative()
        {
            DestroyNative();
        }

        private Individualkalender* nativeInstance;

        protected unsafe IndividualCalendarNativeWrapper()
        {
            // Starts with a null native pointer and the disposed flag false.
            this.nativeInstance = null;
            this.disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag makes no difference: DestroyNative runs in both branches.
            if (disposing)
            {
                DestroyNative();
            }
            else 
            {
                DestroyNative();
            }
        }
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Generated code.")]
        public void Dispose()
        {
            // Releasing first and then suppressing finalization means a failed release keeps the
            // finalizer in place.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
