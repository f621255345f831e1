/*
 * EmploymentPeriodNativeWrapper keeps the native pointer for an employment-period object and
 * implements IDisposable. Public Dispose and the disposing=false path both end in DestroyNative.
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

    public unsafe partial class EmploymentPeriodNativeWrapper : WrapperBase, System.IDisposable
    {
        private bool disposed;

        private unsafe void DisposeNative()
        {
            DestroyNative();
        }

        private Beschaeftigungszeitraum* nativeInstance;

        protected unsafe EmploymentPeriodNativeWrapper()
        {
            // The native pointer starts null and the disposed flag starts false.
            this.nativeInstance = null;
            this.disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag chooses no different work: both branches call DestroyNative.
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
            // Dispose(true) runs before SuppressFinalize, so an exception during release leaves
            // the finalizer registered.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
