/*
 * The other halves of the native holders of the MOFL wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class AttributeNavigatorWrapper
    {
        /// <summary>
        /// Returns the stored address as an IntPtr. Before SetWrappedNativeInstance has run, or
        /// after the release step has cleared the field, the pointer is null and the result is
        /// IntPtr.Zero. The other eight classes in this file follow the same four-method pattern;
        /// only the pointee type and the name of the release step differ.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The cast from IntPtr to the typed pointer does no check of what the address points to,
        /// so any value is accepted, IntPtr.Zero included. The field is assigned before
        /// AttachWrappee is called with the same address, so GetWrappedNativeInstance already
        /// returns the new address while AttachWrappee runs.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (StimMetaAttributeNavigator*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// This method is internal because StimMetaAttributeNavigator here is the internal opaque
        /// struct. A public member exposing a pointer to an internal type would not compile.
        /// </summary>
        internal unsafe StimMetaAttributeNavigator* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// The address is copied to a local and the field is nulled before ReleaseWrappee runs.
        /// From then on the wrapper reports IntPtr.Zero, even if ReleaseWrappee throws. A second
        /// call passes IntPtr.Zero to ReleaseWrappee.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class CDlStimMetaSupplementWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// Same steps as the navigator wrapper above, for a CDlStimMetaSupplement pointer: store
        /// the address first, then call AttachWrappee.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (CDlStimMetaSupplement*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDlStimMetaSupplement* GetTypedWrappedNativeInstance()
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

    public partial class GroupNavigatorWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (StimMetaGroupNavigator*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe StimMetaGroupNavigator* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// The field is cleared before the release, as in AttributeNavigatorWrapper, so a wrapper
        /// whose release step has run reports IntPtr.Zero.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KeySegmentWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address is taken as a StimMetaKeySegment pointer without any check. The managed
            // StimMetaKeySegment that MOFL.Native.cs borrows is a different type in the MOFL
            // namespace.
            this.nativeInstance = (StimMetaKeySegment*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe StimMetaKeySegment* GetTypedWrappedNativeInstance()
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

    public partial class PersaggWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // In this namespace the unqualified StimMetaPersagg binds to the internal opaque
            // struct, not to the managed MOFL class of the same name.
            this.nativeInstance = (StimMetaPersagg*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe StimMetaPersagg* GetTypedWrappedNativeInstance()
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

    public partial class StimMetaAttributeHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (StimMetaAttribute*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe StimMetaAttribute* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// This class and the three after it name the release step ReleaseNative instead of
        /// ReleaseNativeInstance. The steps are the same: copy the address, null the field, then
        /// call ReleaseWrappee.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StimMetaConnectionAttributeHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // A StimMetaConnectionAttribute pointer is stored as the address is given;
            // AttachWrappee then receives the same IntPtr.
            this.nativeInstance = (StimMetaConnectionAttribute*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe StimMetaConnectionAttribute* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StimMetaGroupHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The group's address is stored untyped-checked, then passed on to AttachWrappee, as
            // for the other handles.
            this.nativeInstance = (StimMetaGroup*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe StimMetaGroup* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StimMetaSpecialAttributeHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (StimMetaSpecialAttribute*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe StimMetaSpecialAttribute* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Calling this more than once is possible; every call after the first hands IntPtr.Zero to
        /// ReleaseWrappee.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
