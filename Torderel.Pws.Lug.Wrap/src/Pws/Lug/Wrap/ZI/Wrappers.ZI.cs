/*
 * The other halves of the native holders of the ZI wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class BankConnectionBase
    {
        /// <summary>
        /// Returns the stored pointer as an IntPtr; this is IntPtr.Zero until
        /// SetWrappedNativeInstance runs, and it is IntPtr.Zero again after ReleaseNativeInstance.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// Stores the typed pointer before calling AttachWrappee, so anything AttachWrappee reaches
        /// through GetWrappedNativeInstance already sees the new address. The cast from IntPtr is
        /// not checked, so nativeInst must point to a Bankverbindung or be zero.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Bankverbindung*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Hands code in this assembly the pointer with its native type, so it skips the round trip
        /// through IntPtr.
        /// </summary>
        internal unsafe Bankverbindung* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Copies the address out and clears the field before ReleaseWrappee runs. The wrapper then
        /// no longer hands out that address, even if ReleaseWrappee throws, and a second call
        /// passes IntPtr.Zero instead of the same address again.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class CDlZiBasisWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// Same order as in BankConnectionBase: the CDlZiBasis pointer is stored first, then
        /// attached.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (CDlZiBasis*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDlZiBasis* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Clears the field before releasing, for the same reason as in BankConnectionBase.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KrankenkasseWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The Krankenkasse pointer is stored before AttachWrappee, as in the other wrappers.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Krankenkasse*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Krankenkasse* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Clear first, then release, so a repeated call cannot release the same address twice.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ZentraleInstitutionWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The Zentrale_Institution pointer is stored before AttachWrappee.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Zentrale_Institution*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Zentrale_Institution* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Same clear-then-release order as the three wrappers above.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
