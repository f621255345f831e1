/*
 * Holds the pointer to the native value of a nation's code (DT.Nationalitaetskennzeichen); Dispose releases it
 * with ReleaseNativeInstance and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class NativeNationalitaetskennzeichen : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected NativeNationalitaetskennzeichen()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
