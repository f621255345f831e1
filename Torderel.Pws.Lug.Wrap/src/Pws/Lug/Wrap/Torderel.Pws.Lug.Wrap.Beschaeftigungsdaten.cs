/*
 * EmploymentDataNativeWrapper holds the native pointer for an employment-data object and
 * implements IDisposable. Both explicit disposal and the disposing=false path lead to
 * DestroyNative.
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

    public unsafe partial class EmploymentDataNativeWrapper : WrapperBase, System.IDisposable
    {
        private bool disposed;

        private unsafe void DisposeNative()
        {
            DestroyNative();
        }

        private Beschaeftigungsdaten* nativeInstance;

        protected unsafe EmploymentDataNativeWrapper()
        {
            // A new wrapper starts with no native pointer and with disposed set to false.
            this.nativeInstance = null;
            this.disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call DestroyNative, so the same native release runs for either value
            // of disposing.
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
            // Release runs before SuppressFinalize, so if Dispose(true) throws, the object stays
            // registered for finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
