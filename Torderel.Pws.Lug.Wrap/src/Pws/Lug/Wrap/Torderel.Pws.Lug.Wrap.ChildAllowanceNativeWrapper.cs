/*
 * ChildAllowanceNativeWrapper keeps the native pointer for a child-allowance value and implements
 * IDisposable. Either disposal path calls DestroyNative.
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

    public unsafe partial class ChildAllowanceNativeWrapper : WrapperBase, System.IDisposable
    {
        private bool disposed;

        private unsafe void DisposeNative()
        {
            DestroyNative();
        }

        private Kinderfreibetraege* nativeInstance;

        protected unsafe ChildAllowanceNativeWrapper()
        {
            // Starts with a null native pointer and not marked disposed.
            this.nativeInstance = null;
            this.disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call DestroyNative, so the disposing flag changes nothing.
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
            // Finalization is suppressed only after Dispose(true) has returned normally.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
