/*
 * EmployeeStatusNativeWrapper holds the native pointer for employee-status data and implements
 * IDisposable. Both disposal paths lead to DestroyNative.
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

    public unsafe partial class EmployeeStatusNativeWrapper : WrapperBase, System.IDisposable
    {
        private bool disposed;

        private unsafe void DisposeNative()
        {
            DestroyNative();
        }

        private MA_St* nativeInstance;

        protected unsafe EmployeeStatusNativeWrapper()
        {
            // The native pointer starts null and disposed starts false.
            this.nativeInstance = null;
            this.disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call DestroyNative, so disposing selects no different release.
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
            // Dispose(true) runs first; only if it completes is finalization suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
