/*
 * CalendarManagementNativeWrapper holds the native pointer for calendar-management data and
 * implements IDisposable. Explicit disposal and the disposing=false path both call DestroyNative.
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

    public unsafe partial class CalendarManagementNativeWrapper : WrapperBase, System.IDisposable
    {
        private bool disposed;

        private unsafe void DisposeNative()
        {
            DestroyNative();
        }

        private Kalender_Verwaltung* nativeInstance;

        protected unsafe CalendarManagementNativeWrapper()
        {
            // A new instance has a null native pointer and is not marked disposed.
            this.nativeInstance = null;
            this.disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches are identical calls to DestroyNative, so either entry path releases
            // the same way.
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
            // Dispose(true) comes first; SuppressFinalize is reached only if it returns normally.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
