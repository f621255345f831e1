/*
 * Holds the native pointer and disposal flag behind MDT_Kal_Oberflaeche. Explicit disposal and
 * finalization both end in ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class CalendarSurfaceNativeBase : WrapperBase, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// An untyped pointer to the native object, set to null by the constructor.
        /// </summary>
        private unsafe void* nativeInstance;

        private void FinalizeNative()
        {
            this.ReleaseNative();
        }

        protected unsafe CalendarSurfaceNativeBase()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }

        /// <summary>
        /// Calls ReleaseNative whatever the value of disposing, the same step that FinalizeNative
        /// takes.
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
