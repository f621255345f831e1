/*
 * CalculationFactorNativeWrapper holds the native pointer for a calculation-factor value and
 * implements IDisposable. Both disposal paths end in DestroyNative.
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

    public unsafe partial class CalculationFactorNativeWrapper : WrapperBase, System.IDisposable
    {
        private bool disposed;

        private unsafe void DisposeNative()
        {
            DestroyNative();
        }

        private Berechnungsfaktor* nativeInstance;

        protected unsafe CalculationFactorNativeWrapper()
        {
            // A new wrapper has a null native pointer and disposed set to false.
            this.nativeInstance = null;
            this.disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // DestroyNative runs in both branches, so disposing makes no difference to what
            // happens.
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
            // Dispose(true) precedes SuppressFinalize, so an exception leaves finalization
            // registered.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
