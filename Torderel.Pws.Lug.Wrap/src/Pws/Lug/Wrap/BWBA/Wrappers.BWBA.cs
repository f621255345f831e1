/*
 * The other halves of the native holders of the BWBA wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class HistPersAggWrapper
    {
        /// <summary>
        /// Hands out the stored address as an IntPtr; after ReleaseNativeInstance the field holds a
        /// null pointer, so this returns IntPtr.Zero.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is written before AttachWrappee runs, so the new address is already in
            // place during that call.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Copies the address, clears the field and only then passes the copy to ReleaseWrappee; if
        /// that call throws, the holder already reports zero.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PersistenteAggregateWrapper
    {
        /// <summary>
        /// This holder keeps the address as an IntPtr rather than a void*, so it is returned
        /// without a cast; the constructor starts it at IntPtr.Zero.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // The typed view is a bare void*, the same address GetWrappedNativeInstance returns.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ProtokollPersistenteAggregateWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        /// <summary>
        /// Same order as the other holders: clear first, then release, so a second Dispose hands
        /// ReleaseWrappee IntPtr.Zero.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
