/*
 * The other halves of the native holders of the BW wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;
using Torderel.Pws.Lug.Wrap.BW;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class CDlGeneralMetaSupplementWrapper
    {
        /// <summary>
        /// Returns the stored pointer as an address, which is zero before SetWrappedNativeInstance
        /// has run and after ReleaseNativeInstance has cleared it.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The address is cast to the typed pointer unchecked, so the caller must pass the address
        /// of a CDlGeneralMetaSupplement.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is set first, so by the time AttachWrappee runs, the getters already
            // return the new address.
            this.nativeInstance = (CDlGeneralMetaSupplement*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Gives code inside the assembly the typed pointer itself rather than an IntPtr.
        /// </summary>
        internal unsafe CDlGeneralMetaSupplement* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The address is copied into a local and the field cleared before ReleaseWrappee runs,
            // so the wrapper stops handing out the address before it is released; a second call
            // passes a zero address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KanzleiWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Same pattern as CDlGeneralMetaSupplementWrapper, with Kanzlei as the pointer type.
            this.nativeInstance = (Kanzlei*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Kanzlei* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MandantenuebersichtWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Same pattern again, with Mandantenuebersicht as the pointer type.
            this.nativeInstance = (Mandantenuebersicht*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Mandantenuebersicht* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OwnerSetWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // OwnerSetWrapper keeps its address as a plain IntPtr, so no conversion is needed
            // here.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Only an untyped void* can be returned, because the field carries no native pointer
            // type.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Same order as the other releases, with IntPtr.Zero as the cleared value.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
