/*
 * CostDistributionNativeWrapper keeps the native pointer for a cost-distribution object and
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

    public unsafe partial class CostDistributionNativeWrapper : WrapperBase, System.IDisposable
    {
        private bool disposed;

        private unsafe void DisposeNative()
        {
            DestroyNative();
        }

        private Hist_MA_Kost_Verteilungen* nativeInstance;

        protected unsafe CostDistributionNativeWrapper()
        {
            // Construction leaves the native pointer null and the disposed flag false.
            this.nativeInstance = null;
            this.disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Whichever value disposing has, DestroyNative runs, so the flag does not change what
            // is released.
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
            // Release comes before SuppressFinalize. If Dispose(true) throws, finalization stays
            // registered.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
