/*
 * The other halves of the native holders of the OM wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class AggregateWrapper
    {
        /// <summary>
        /// Returns the address exactly as it is stored, with no conversion. After
        /// ReleaseNativeInstance has run, this returns IntPtr.Zero.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is written before AttachWrappee runs, so any read of
            // GetWrappedNativeInstance made during that call already gets the new address. An
            // address held before is overwritten here without being passed to ReleaseWrappee.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Gives the same address as GetWrappedNativeInstance, reinterpreted as an untyped pointer
        /// for unsafe callers. A zero field comes out as a null pointer.
        /// </summary>
        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The address is copied to a local and the field is cleared before ReleaseWrappee is
            // called. The wrapper therefore stops handing the address out even while the release
            // is in progress, and a second call finds IntPtr.Zero and passes that on instead of
            // the released address.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class CoPersAggWrapperBase
    {
        /// <summary>
        /// Converts the typed pointer field back to IntPtr. A null pointer comes out as
        /// IntPtr.Zero, so callers see the same empty value as from the wrappers that keep an
        /// IntPtr field.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The cast from IntPtr to NativeNationality* reinterprets the address without checking
            // what is stored there. If the address belongs to another native type, later typed
            // access reads that memory with the wrong layout.
            this.nativeInstance = (NativeNationality*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Returns the typed pointer itself, so callers can reach its members without casting. It
        /// is null once DestructWrapperObject_Managed has run.
        /// </summary>
        internal unsafe NativeNationality* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Releasing goes under this name in this class, but the order is the one every release
        /// method in the file keeps: copy the address, clear the field to null, then pass the copy
        /// to ReleaseWrappee.
        /// </summary>
        private unsafe void DestructWrapperObject_Managed()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class CostCenterWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Reads the same field as GetTypedWrappedNativeInstance, so the two getters cannot
            // disagree about which object is wrapped.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address is taken as a NativeCostCenter* with no check. Storing it before
            // AttachWrappee keeps the typed getter and the IntPtr getter consistent from the start
            // of that call.
            this.nativeInstance = (NativeCostCenter*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeCostCenter* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestructWrapperObject_Managed()
        {
            // Clearing to null before ReleaseWrappee means a repeated call passes IntPtr.Zero,
            // because a null pointer converts to that value.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DTCharWrapper
    {
        /// <summary>
        /// The field is kept as an IntPtr rather than as a typed pointer, so no conversion is
        /// needed on the way out.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Storing the same address twice calls AttachWrappee twice with it; nothing here
            // filters out repeats.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// The conversion to void* carries no type information, so any cast a caller then applies
        /// is unchecked.
        /// </summary>
        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Reading the field into a local first is what lets the field be zeroed before the
            // call while ReleaseWrappee still receives the original address.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DTDateWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The stored value and the value handed to AttachWrappee both come from the parameter,
            // so they are always the same address.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        /// <summary>
        /// Once the field is zero, every later call passes IntPtr.Zero to ReleaseWrappee; what that
        /// does is left to ReleaseWrappee.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DTDecimalWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Setting IntPtr.Zero here is allowed by the code and leaves GetWrappedNativeInstance
        /// returning IntPtr.Zero, as it does after a release.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // If ReleaseWrappee throws, the field is already zero. The wrapper then reads as
            // empty, and a later release call does not pass this address again.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DTLongWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Any previous address is dropped from the field without a release call, so whoever
        /// replaces it keeps responsibility for the old one.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The copy made here is the only reference to the address left in this wrapper once
            // the next line runs.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DTShortWrapper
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

        /// <summary>
        /// Returns null exactly when GetWrappedNativeInstance would return IntPtr.Zero, because
        /// both read the same field.
        /// </summary>
        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Zeroing comes before the release call here too, so GetWrappedNativeInstance never
            // returns an address that has already been handed to ReleaseWrappee.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DTStringWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address is stored first and attached second; the same order runs through every
            // SetWrappedNativeInstance in the file.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copy, clear, release: the clear must come between the other two. Clearing first
            // would lose the address, and releasing first would leave the field pointing at a
            // released object.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DTTimeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Nothing here checks whether a release has happened, so a zero return is how a caller
            // can tell the wrapper is empty.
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
        /// The same release order as the other IntPtr-field wrappers: after this method the field
        /// holds IntPtr.Zero.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DataTypeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The parameter goes into the field unchanged; a zero address is stored as given.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // After this line the release no longer depends on the field, so clearing it next
            // cannot change what ReleaseWrappee receives.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class EmploymentPeriodWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // The typed NativeEmploymentPeriod* field is converted to IntPtr on each call, and a
            // null field gives IntPtr.Zero.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The cast assumes the address points to a NativeEmploymentPeriod; the language
            // performs no check on a conversion from IntPtr to a pointer.
            this.nativeInstance = (NativeEmploymentPeriod*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeEmploymentPeriod* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// The pointer field is cleared to null rather than to IntPtr.Zero because of its type;
        /// converted back, both stand for the same zero address.
        /// </summary>
        private unsafe void DestructWrapperObject_Managed()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class EnumerationWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Same raw IntPtr storage as the DT wrappers, so the value returned is exactly the one
            // last passed to SetWrappedNativeInstance, or IntPtr.Zero after a release.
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

        private unsafe void ReleaseNativeInstance()
        {
            // The address reaches ReleaseWrappee only through this local, because the field is
            // already zero by the time the call is made.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class FixedDeductionWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The stored value is reinterpreted as NativeFixedDeduction*. The typed getter then
            // relies on the address really holding that layout.
            this.nativeInstance = (NativeFixedDeduction*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeFixedDeduction* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestructWrapperObject_Managed()
        {
            // The conversion back to IntPtr gives ReleaseWrappee the same address that
            // AttachWrappee received in SetWrappedNativeInstance.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class GrundurlaubsanspruchWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The typed pointer here is to an owner-set type, yet the storing and attaching steps
            // are identical to those of the other typed wrappers.
            this.nativeInstance = (NativeGrundurlaubsanspruchOwnerSet*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeGrundurlaubsanspruchOwnerSet* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// This typed wrapper releases under the name ReleaseNativeInstance rather than
        /// DestructWrapperObject_Managed, with the same copy, clear and release order.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HealthInsuranceWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Casting without validation means a zero address becomes a null
            // NativeHealthInsurance* and still goes on to AttachWrappee.
            this.nativeInstance = (NativeHealthInsurance*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeHealthInsurance* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestructWrapperObject_Managed()
        {
            // After this method the typed getter returns null, so callers that dereference it
            // without checking would fault.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistMaKostVerteilungenWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // The IntPtr view of the owner-set pointer, for code that deals only in addresses.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (NativeHistMaKostVerteilungenOwnerSet*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeHistMaKostVerteilungenOwnerSet* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Nulling the typed field first means a second call sends IntPtr.Zero to ReleaseWrappee
        /// rather than the address already released.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KostenstelleWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Attaching uses the original IntPtr parameter, not the cast pointer, so both calls
            // pass the same numeric address.
            this.nativeInstance = (NativeKostenstelleOwnerSet*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeKostenstelleOwnerSet* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The copy is taken before the clear, because once the field is null the address
            // cannot be recovered from this wrapper.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KostentraegerWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The pointer type is fixed by the field, so every address stored here is read later
            // as NativeKostentraegerOwnerSet*.
            this.nativeInstance = (NativeKostentraegerOwnerSet*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeKostentraegerOwnerSet* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Same order as every release method here; the field is null when ReleaseWrappee runs.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MitarbeiterWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Any previous pointer is replaced without being released here.
            this.nativeInstance = (NativeMitarbeiterOwnerSet*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeMitarbeiterOwnerSet* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // A null field converts to IntPtr.Zero, so calling this on an already released wrapper
            // passes IntPtr.Zero to ReleaseWrappee.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class NativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // This class keeps its address in m_pNativeInstance rather than nativeInstance, typed
            // as NativeHandle*. The IntPtr returned is that pointer converted.
            return (IntPtr)this.m_pNativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the address as NativeHandle* with no check, then attaches the untyped
            // parameter.
            this.m_pNativeInstance = (NativeHandle*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeHandle* GetTypedWrappedNativeInstance()
        {
            return this.m_pNativeInstance;
        }

        /// <summary>
        /// Releasing goes under the name FinalizeNativeInstance here, still clearing
        /// m_pNativeInstance before ReleaseWrappee so the wrapper reads as empty during the call.
        /// </summary>
        private unsafe void FinalizeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.m_pNativeInstance;
            this.m_pNativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class NavigatorWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is set before AttachWrappee, so that call can already find the address
            // through the getters.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Taking the address out of the field before releasing it keeps the field and
            // ReleaseWrappee from ever holding conflicting views.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMAddressableWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is a void* rather than an IntPtr, so the cast here keeps it untyped. The
            // typed getter below returns it without any further conversion.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The void* field is converted back to IntPtr for ReleaseWrappee and then set to null.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMAttriplexWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Storing as void* keeps no type; the address is later read through the void* returned
            // by GetTypedWrappedNativeInstance.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // As in the other release methods, a wrapper that has already been released passes
            // IntPtr.Zero on any later call.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMCheckIntensityWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Converts the void* field to IntPtr; a null field gives IntPtr.Zero.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The local is the only carrier of the address once the field is nulled on the next
            // line.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMCoPersAggWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores the raw IntPtr without a cast; the typed getter converts it to void* on
            // demand.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Zeroing the field before the release call means this wrapper never reports an
            // address that has already gone to ReleaseWrappee.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMHistCollectionElementWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The new address replaces the old in the field before AttachWrappee sees it.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // A second call after a release finds IntPtr.Zero here and passes it on.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMHistCollectionWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The value is stored as given, so IntPtr.Zero is accepted and attached like any other
            // address.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The same copy, clear and release order as the other IntPtr-field wrappers in this
            // file.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMKeyIdWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The cast to void* changes only the static type; the numeric address kept is the one
            // passed in.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Nulling the untyped pointer leaves GetWrappedNativeInstance returning IntPtr.Zero
            // from here on.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMKeyValueWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Storing the address before attaching it means the getters already return it while
            // AttachWrappee runs.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Once the field is cleared, the address in the local is what ReleaseWrappee receives.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the address as NativeOwnerSet*. The typed getter trusts this cast for
            // every later access.
            this.nativeInstance = (NativeOwnerSet*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeOwnerSet* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The typed pointer converts to the same IntPtr that was handed to AttachWrappee when
            // the address was stored.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMObjectWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address is kept as an untyped void*, so nothing here ties it to any particular
            // native type.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Clearing to null comes before the release call, matching the order in every other
            // wrapper here.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMSortOrderWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The parameter goes into the field and then to AttachWrappee unchanged.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Zeroed first, then released; a repeated call passes IntPtr.Zero.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMTransactionWrapper
    {
        /// <summary>
        /// The protected constructor sets this field to IntPtr.Zero, so this returns IntPtr.Zero
        /// until SetWrappedNativeInstance is called and again after ReleaseNativeInstance.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address is stored before AttachWrappee, so it is already visible to the getters
            // during that call.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Native code reached through this pointer is the transaction object that BeginTransaction
        /// and EndTransaction act on only if this wrapper holds that object's address.
        /// </summary>
        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        /// <summary>
        /// Both Dispose(bool), whatever the disposing argument, and Dispose() reach this method.
        /// Calling Dispose twice therefore passes the address to ReleaseWrappee on the first call
        /// and IntPtr.Zero on the second.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OMUniqueIdWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Converts the void* field back to IntPtr for callers that work with addresses.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copies the pointer out before nulling it, so ReleaseWrappee still receives the real
            // address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ObjectIdWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The stored IntPtr and the value passed to AttachWrappee are the same parameter.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The release reads the field only once, into this local, before the field is zeroed.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OptPersAggWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // An address already held is replaced without a release call here.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The same release order as the others: after this method the wrapper reports
            // IntPtr.Zero.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OwnerSetWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address is read as NativeBetriebsstaetteOwnerSet*, and the language makes no
            // check that it holds one.
            this.nativeInstance = (NativeBetriebsstaetteOwnerSet*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeBetriebsstaetteOwnerSet* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Converting the typed pointer back to IntPtr yields the address originally attached.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OwnerWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Storing comes before attaching, as in each SetWrappedNativeInstance of the file.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // If ReleaseWrappee throws, the field has already been cleared, so the address is not
            // released again through this wrapper.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PersAggWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Accepts any IntPtr, including IntPtr.Zero, and attaches it as given.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // This local holds the address across the clear on the next line.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PersAggWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the address as NativePersAgg*; a wrong address shows up only when the
            // typed pointer is used.
            this.nativeInstance = (NativePersAgg*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativePersAgg* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// This wrapper releases under DestructWrapperObject_Managed, clearing the typed field to
        /// null before ReleaseWrappee.
        /// </summary>
        private unsafe void DestructWrapperObject_Managed()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class RestApiProtokollWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The cast fixes the pointer type to NativeRestApiProtokollOwnerSet* for all later
            // typed access.
            this.nativeInstance = (NativeRestApiProtokollOwnerSet*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeRestApiProtokollOwnerSet* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // A null field converts to IntPtr.Zero, so a release after a release passes
            // IntPtr.Zero.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StandardDailyFactorsWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The typed field and the attached IntPtr refer to the same address once this method
            // returns.
            this.nativeInstance = (NativeStandardDailyFactors*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeStandardDailyFactors* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestructWrapperObject_Managed()
        {
            // The address is copied before the field is nulled, so ReleaseWrappee gets the real
            // value.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StorableSetWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores the raw IntPtr; GetTypedWrappedNativeInstance converts it to void* whenever
            // it is asked.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Clearing before the release keeps GetWrappedNativeInstance from returning the
            // address while ReleaseWrappee handles it.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class VgNeuanlageMitarbeiterParamOutWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The pointer type here is VgNeuanlageMitarbeiterParamOut* itself. The cast is
            // unchecked, as in the other typed wrappers.
            this.nativeInstance = (VgNeuanlageMitarbeiterParamOut*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe VgNeuanlageMitarbeiterParamOut* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// This wrapper's release goes under the name ReleaseNative, with the same copy, clear and
        /// release order.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ViewPersAggWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Any previous address is overwritten in the field without being passed to
            // ReleaseWrappee.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // After the clear, only this local holds the address that goes to ReleaseWrappee.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class WageTypeNameWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the address as NativeWageTypeName*; the typed getter returns it
            // unchanged from then on.
            this.nativeInstance = (NativeWageTypeName*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeWageTypeName* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestructWrapperObject_Managed()
        {
            // Nulling the field before the call means a repeated release passes IntPtr.Zero.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class WageTypeWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address becomes a NativeWageType* with no check, then the original IntPtr goes
            // to AttachWrappee.
            this.nativeInstance = (NativeWageType*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeWageType* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestructWrapperObject_Managed()
        {
            // Copy, clear, release, in the same order as the other release methods in the file.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class WorkplaceWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores the address as NativeWorkplace* before attaching it, so the getters already
            // agree during AttachWrappee.
            this.nativeInstance = (NativeWorkplace*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeWorkplace* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestructWrapperObject_Managed()
        {
            // Once the field is null, both getters report an empty wrapper, and any later release
            // call passes IntPtr.Zero.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
