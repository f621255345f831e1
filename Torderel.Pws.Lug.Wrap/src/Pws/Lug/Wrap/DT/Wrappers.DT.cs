/*
 * The other halves of the native holders of the DT wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class ActivityTraitHandle
    {
        /// <summary>
        /// Casting the typed pointer to IntPtr keeps the whole address. A holder set to 0x2000
        /// reports 0x2000, and once the field is null after release it reports IntPtr.Zero.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The cast checks neither the address nor what it points to. Any IntPtr, IntPtr.Zero
        /// included, is stored as a Taetigkeitsmerkmal_2010 pointer and then handed to
        /// AttachWrappee.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Taetigkeitsmerkmal_2010*)nativeInst;
            // The field is written before this call. While AttachWrappee runs,
            // GetWrappedNativeInstance already returns the new address, and if AttachWrappee
            // throws, the field still holds it.
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Gives code in this assembly the same address that GetWrappedNativeInstance returns,
        /// typed so that the struct's members can be read without a further cast. It returns null
        /// once ReleaseNative has run.
        /// </summary>
        internal unsafe Taetigkeitsmerkmal_2010* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // The address is saved in a local before the field is cleared. Reading the field after
            // the clear would hand ReleaseWrappee zero instead of the object's address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Because the field is cleared before the call, the holder stops reporting the old
            // address even if ReleaseWrappee throws. A second ReleaseNative call reaches
            // ReleaseWrappee with IntPtr.Zero.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class AenderungsquelleWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// A second call simply overwrites the stored Aenderungsquelle pointer. This method makes
        /// no ReleaseWrappee call for the address it replaces.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Aenderungsquelle*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Internal visibility keeps the typed pointer inside this assembly, while outside code
        /// only sees the IntPtr form from GetWrappedNativeInstance.
        /// </summary>
        internal unsafe Aenderungsquelle* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Same three steps as in the other holders in this file: save the address, null the
            // field, then pass the saved value on.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class AkademischerGradHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Akademischer_Grad*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// A pointer fetched here before DisposeNativeInstance keeps the old address afterwards,
        /// because nulling the field does not reach copies that callers already hold.
        /// </summary>
        internal unsafe Akademischer_Grad* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            // Example: with the field at 0x3000, the local gets 0x3000 and the field becomes null.
            // GetWrappedNativeInstance then returns IntPtr.Zero, while ReleaseWrappee receives
            // 0x3000.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BankIdentifierCodeHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The field here is an untyped void*, so the cast only relabels the IntPtr. This holder
        /// carries no knowledge of the object's layout.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// A void* cannot be dereferenced, so internal callers must cast it to a concrete struct
        /// pointer before reading anything. The result is null after FreeNativeInstance.
        /// </summary>
        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing before ReleaseWrappee means the holder already reports IntPtr.Zero while
            // the release runs, yet ReleaseWrappee still gets the real address from the local.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BeitragsgruppenschlWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Reports IntPtr.Zero whenever the field is null, for example right after
            // ReleaseNativeInstance has run.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // No check is made that the address really points to a Beitragsgruppenschl. The IntPtr
            // is reinterpreted exactly as given.
            this.nativeInstance = (Beitragsgruppenschl*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Beitragsgruppenschl* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // ReleaseWrappee gets the value saved before the clear, not the now-null field.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BeraternummerNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Like the other void* holders, this stores the address without a type. It can keep
            // any native object's address, and only the casting caller decides how it is read.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Returns the untyped field, so the caller chooses the struct type to read it as.
            // Nothing here checks that choice.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copying the field first is what keeps the address alive for the release call after
            // the next line nulls the field.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BetrieblPersNrWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// Any earlier BetrieblPersNr address is overwritten without release by this method.
        /// AttachWrappee is then called with the new one.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (BetrieblPersNr*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe BetrieblPersNr* GetTypedWrappedNativeInstance()
        {
            // Null once ReleaseNativeInstance has cleared the field. Callers that dereference the
            // result must test for that first.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // After this line the holder has given up the address. A repeated
            // ReleaseNativeInstance call passes IntPtr.Zero here.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BetriebsnameWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The stored Betriebsname pointer and the IntPtr given to AttachWrappee are the same
        /// value, so GetWrappedNativeInstance round-trips it unchanged.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Betriebsname*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Betriebsname* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The address is read into a local first; from here on, only that local still refers
            // to the native object.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BetriebsnummerWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// Sets the field before attaching. If AttachWrappee throws, GetWrappedNativeInstance still
        /// reports the Betriebsnummer address passed in.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Betriebsnummer*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Typed access for internal callers to the same address that the public IntPtr getter
        /// exposes.
        /// </summary>
        internal unsafe Betriebsnummer* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Nulling before the call leaves no window in which the holder reports an address that
            // is already being released.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class Bezeichnung5000WrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Pointer to IntPtr conversion is pointer-sized, so the full address survives on both
            // 32-bit and 64-bit processes.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the incoming IntPtr as Bezeichnung_5000 without any check. IntPtr.Zero
            // becomes a null pointer and is still passed to AttachWrappee.
            this.nativeInstance = (Bezeichnung_5000*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Bezeichnung_5000* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Example: a holder set to 0x4000 saves 0x4000 here, reports IntPtr.Zero after the
            // next line, and hands 0x4000 to ReleaseWrappee.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BezugAbzugWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The typed Bezug_Abzug_jhrl pointer is written before AttachWrappee, so the holder
        /// already exposes the new address during that call.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Bezug_Abzug_jhrl*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Returns the field itself. After ReleaseNativeInstance it is null, and a pointer returned
        /// earlier still holds the old address.
        /// </summary>
        internal unsafe Bezug_Abzug_jhrl* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Saved before the field is cleared, so the release call receives the object's real
            // address rather than zero.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BgsBaWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// No validation is done. The caller's IntPtr becomes a BGS_BA pointer as it is, then
        /// AttachWrappee receives the same IntPtr.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (BGS_BA*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Gives typed BGS_BA access inside this assembly; outside code gets only the IntPtr form.
        /// </summary>
        internal unsafe BGS_BA* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Once this line runs, both getters of this holder return null or IntPtr.Zero, even if
            // ReleaseWrappee then throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BgsKvWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// Overwrites any previous BGS_KV address; this method does not release the one it
        /// replaces.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (BGS_KV*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe BGS_KV* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // ReleaseWrappee must get the address held before the clear, so it is copied here
            // first.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BgsPvWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The incoming address is cast to BGS_PV and kept, then passed unchanged to AttachWrappee.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (BGS_PV*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Null after ReleaseNativeInstance, so any dereference of the result needs a null test at
        /// that point.
        /// </summary>
        internal unsafe BGS_PV* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The local keeps the BGS_PV address alive for the release call after the field is
            // nulled on the next line.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BgsRvWrapper
    {
        /// <summary>
        /// Returns IntPtr.Zero for a null field, which is how this holder reports that
        /// ReleaseNativeInstance has run.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores the BGS_RV pointer before attaching. If AttachWrappee throws, the field still
            // holds the new address.
            this.nativeInstance = (BGS_RV*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe BGS_RV* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // Called with the saved local; a second ReleaseNativeInstance call would pass
            // IntPtr.Zero instead.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BillingDateNative
    {
        /// <summary>
        /// This holder keeps the address as an IntPtr field, so it is returned with no conversion.
        /// After ReleaseNative it is IntPtr.Zero, the same value that pointer-field holders report
        /// once nulled.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored as given, with no cast. The field and the value AttachWrappee receives are
            // identical.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Converts the IntPtr field to void* for internal callers; IntPtr.Zero becomes a null
        /// pointer. The result cannot be dereferenced until it is cast to a concrete type.
        /// </summary>
        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Copies the IntPtr before resetting the field, so ReleaseWrappee gets the address
            // rather than the IntPtr.Zero written next.
            IntPtr nativeInst = this.nativeInstance;
            // Reset to IntPtr.Zero rather than null, because the field is an IntPtr, not a
            // pointer.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BirthDateNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // The IntPtr field goes out unchanged. Example: set to 0x5000, it returns 0x5000;
            // after ReleaseNative, IntPtr.Zero.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Keeps the raw IntPtr before attaching, so GetWrappedNativeInstance already returns
            // it while AttachWrappee runs.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // A void* view of the stored IntPtr for code in this assembly. It is null once the
            // field has been reset.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Resetting before the release call means that even if ReleaseWrappee throws, the
            // holder no longer reports the old address.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class CalculationFactorNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The IntPtr is reinterpreted as a Berechnungsfaktor pointer without checks.
            // IntPtr.Zero gives a null pointer that is still attached.
            this.nativeInstance = (Berechnungsfaktor*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Berechnungsfaktor* GetTypedWrappedNativeInstance()
        {
            // Typed access to the same address as the IntPtr getter. It is null after
            // DestroyNative.
            return this.nativeInstance;
        }

        private unsafe void DestroyNative()
        {
            // DestroyNative keeps the usual order: copy the address, null the field, then release
            // the copy.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ChildAllowanceNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Any earlier Kinderfreibetraege address is overwritten here without a ReleaseWrappee
            // call.
            this.nativeInstance = (Kinderfreibetraege*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Kinderfreibetraege* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestroyNative()
        {
            // The local is the only remaining reference to the address once the next line nulls
            // the field.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ClientNumberNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the stored IntPtr as it is. A holder that has been released reports
            // IntPtr.Zero.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The IntPtr is kept as it arrives. No cast is needed because the field has the same
            // type.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Internal callers get the address as void* and must cast it to the right struct type
            // before reading.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Saved first, so the release call receives the address and not the IntPtr.Zero stored
            // on the next line.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ContractTypeHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Art_der_Vertragsform pointer is set before AttachWrappee. If that call throws,
            // the field keeps the new address.
            this.nativeInstance = (Art_der_Vertragsform*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Art_der_Vertragsform* GetTypedWrappedNativeInstance()
        {
            // Null once ReleaseNative has run, and a pointer fetched before then keeps the old
            // address.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing before the call leaves the holder reporting IntPtr.Zero even if
            // ReleaseWrappee fails.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DailyHoursHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // The cast of the Tagesstunden pointer keeps the full address; a null field gives
            // IntPtr.Zero.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // No check that the address points to a Tagesstunden; the cast only reinterprets it.
            this.nativeInstance = (Tagesstunden*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Tagesstunden* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Example: a field at 0x6000 is saved to the local, nulled here, and 0x6000 is passed
            // to ReleaseWrappee.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class DatumNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Untyped storage: the address is kept as void*, and readers decide later what it
            // points to.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Returns the void* field unchanged. It is null after ReleaseNativeInstance and cannot
            // be dereferenced without a cast.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copy first so that the release still sees the address after the field is nulled.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ElsterKennzeichenArbeitgeberHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The IntPtr is relabelled as void* and stored before AttachWrappee receives the same
            // value.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Gives internal callers an untyped pointer; they must cast it before use, and test
            // for null after FreeNativeInstance.
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // After this line the holder reports IntPtr.Zero; a repeated FreeNativeInstance call
            // passes zero to ReleaseWrappee.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class FaktorschluesselWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Faktorschluessel pointer is written first, so it is visible through
            // GetWrappedNativeInstance during AttachWrappee.
            this.nativeInstance = (Faktorschluessel*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Faktorschluessel* GetTypedWrappedNativeInstance()
        {
            // Typed Faktorschluessel access limited to this assembly by internal visibility.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Nulling before the release means no caller sees this address on the holder once
            // releasing has begun.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class FreibetragHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores any address as void*, IntPtr.Zero included, with no check.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            // The local keeps the address for ReleaseWrappee after the field is nulled on the next
            // line.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class GanzzahlHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the IntPtr as a Ganzzahl pointer and attaches it. A second call
            // overwrites the first address without releasing it.
            this.nativeInstance = (Ganzzahl*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Ganzzahl* GetTypedWrappedNativeInstance()
        {
            // Null after DisposeNativeInstance; earlier copies of the pointer still hold the old
            // address.
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // With the field nulled first, the holder shows IntPtr.Zero even if ReleaseWrappee
            // throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class GivenNameNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the IntPtr field with no conversion; it is IntPtr.Zero after ReleaseNative.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Kept exactly as passed in, then handed to AttachWrappee.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // A void* of the stored address for internal use. It is null once the field has been
            // reset.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // IntPtr.Zero marks the holder as released; the saved local still carries the address
            // into ReleaseWrappee.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HausnummerHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Hausnummer pointer is stored before AttachWrappee, so a throwing attach still
            // leaves it set.
            this.nativeInstance = (Hausnummer*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hausnummer* GetTypedWrappedNativeInstance()
        {
            // Typed Hausnummer view of the same address the IntPtr getter returns.
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            // Example: field 0x7000 goes to the local, the field becomes null, and ReleaseWrappee
            // gets 0x7000.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HighestSchoolLeavingHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The cast to Hoechster_Schulabschluss does no validation; the IntPtr is taken as it
            // is.
            this.nativeInstance = (Hoechster_Schulabschluss*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hoechster_Schulabschluss* GetTypedWrappedNativeInstance()
        {
            // Null after ReleaseNative, so dereferencing callers must check for that.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Cleared before the call so that the holder does not expose an address that is being
            // released.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistActivityTraitHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Hist_Taetigkeitsmerkmal_2010 pointer is set, then the same IntPtr goes to
            // AttachWrappee.
            this.nativeInstance = (Hist_Taetigkeitsmerkmal_2010*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hist_Taetigkeitsmerkmal_2010* GetTypedWrappedNativeInstance()
        {
            // Internal typed access; outside the assembly only the IntPtr getter is reachable.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Saving before clearing is what lets ReleaseWrappee receive the real address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistBeitragsgruppenschlWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Overwrites any earlier Hist_Beitragsgruppenschl address without releasing it in this
            // method.
            this.nativeInstance = (Hist_Beitragsgruppenschl*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hist_Beitragsgruppenschl* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The local holds the address once the field is nulled on the next line.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistElsterIIRegistrationHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the IntPtr as Hist_ElsterII_Anmeldedaten; IntPtr.Zero becomes a null
            // pointer and is attached all the same.
            this.nativeInstance = (Hist_ElsterII_Anmeldedaten*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hist_ElsterII_Anmeldedaten* GetTypedWrappedNativeInstance()
        {
            // Null after ReleaseNative. A pointer taken earlier is not cleared by that release.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Nulling first keeps the holder reporting IntPtr.Zero even if ReleaseWrappee throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistFreibetraegeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Hist_Freibetraege pointer is written before attaching, so
            // GetWrappedNativeInstance sees it during AttachWrappee.
            this.nativeInstance = (Hist_Freibetraege*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hist_Freibetraege* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Example: 0x8000 is copied here, the field is nulled, and ReleaseWrappee receives
            // 0x8000.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistKonfessionWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // No type check is made; the address is taken to be a Hist_Konfession pointer as
            // given.
            this.nativeInstance = (Hist_Konfession*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hist_Konfession* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copy the address first; the next line wipes the only other reference to it.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistPgsNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores the address untyped as void*, so readers must cast it before use.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Returns the untyped field; it is null after ReleaseNative.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // After this line, GetWrappedNativeInstance returns IntPtr.Zero, even if
            // ReleaseWrappee throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistStklWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Hist_StKl_KFB pointer is stored first, then the same IntPtr goes to
            // AttachWrappee.
            this.nativeInstance = (Hist_StKl_KFB*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hist_StKl_KFB* GetTypedWrappedNativeInstance()
        {
            // Typed view for internal callers. It is null after ReleaseNativeInstance.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing before release means a repeated call passes IntPtr.Zero to ReleaseWrappee.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistVersicherungsnummerHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Any address is stored as void* without checking, IntPtr.Zero included.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // An untyped pointer needs a cast by the caller before anything can be read through
            // it.
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            // Saved before the field is nulled, so FreeNativeInstance releases the actual address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistWahrheitWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the IntPtr as Hist_Wahrheit and attaches it; an earlier address is
            // overwritten without release.
            this.nativeInstance = (Hist_Wahrheit*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hist_Wahrheit* GetTypedWrappedNativeInstance()
        {
            // Null after ReleaseNativeInstance; earlier copies keep the old address.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // The holder gives up the address here, before ReleaseWrappee runs.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistoricalFieldsNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // The IntPtr field is returned as it is. After ReleaseNative it is IntPtr.Zero.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // No cast is needed: the IntPtr goes straight into the IntPtr field and on to
            // AttachWrappee.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Converts the stored IntPtr to void* for internal code; IntPtr.Zero becomes null.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Resetting to IntPtr.Zero first means the holder stops reporting the address even if
            // ReleaseWrappee fails.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HoechsterAusbildungsabschlussHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The IntPtr is relabelled as void* and kept, then attached.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Internal callers get an untyped pointer and must cast it before reading.
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Example: a field at 0x9000 is saved, nulled here, and 0x9000 goes to ReleaseWrappee.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class IdentifikationsnummerHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores any address untyped; nothing checks what it points to.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Null after FreeNativeInstance, so callers must test for that before casting and
            // reading.
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // The local keeps the address for the release after this clear.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class IndicatorNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the stored IntPtr unchanged; IntPtr.Zero means ReleaseNative has run.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The IntPtr is kept as is and handed to AttachWrappee after being stored.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // A void* view of the IntPtr for this assembly; it needs a cast before any read.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Reset after the copy, so ReleaseWrappee still gets the address from the local.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class InternationalBankAccountNrHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored untyped as void* before AttachWrappee, so a throwing attach leaves the new
            // address in place.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing here leaves the holder reporting IntPtr.Zero while ReleaseWrappee runs.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class JahreNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address is reinterpreted as void* with no check and then attached.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Returns the untyped field; it is null after ReleaseNativeInstance.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copy first, because the next line nulls the field.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class JahresmonatNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Untyped storage: any IntPtr, IntPtr.Zero included, is kept and attached.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Saving before the clear is what lets the release reach the real address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KonfessionWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Konfession pointer is set before AttachWrappee, so the holder exposes it during
            // that call.
            this.nativeInstance = (Konfession*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Konfession* GetTypedWrappedNativeInstance()
        {
            // Typed Konfession access for this assembly; null once released.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // After this line both getters of this holder report null or IntPtr.Zero.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KostenstellennrWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the IntPtr as Kostenstellennr and attaches it; an earlier address is
            // overwritten without release.
            this.nativeInstance = (Kostenstellennr*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Kostenstellennr* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Example: 0xA000 is saved, the field is nulled, and ReleaseWrappee receives 0xA000.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KostentraegernrWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // No check that the address is a Kostentraegernr; the cast only relabels it.
            this.nativeInstance = (Kostentraegernr*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Kostentraegernr* GetTypedWrappedNativeInstance()
        {
            // Null after ReleaseNativeInstance. Pointers handed out earlier keep the old address.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing first means a second ReleaseNativeInstance call passes IntPtr.Zero on.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class LfdNummerWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Lfd_Nummer pointer is written first, so a throwing AttachWrappee leaves it set.
            this.nativeInstance = (Lfd_Nummer*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Lfd_Nummer* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The local keeps the address alive across the clear on the next line.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class LohnartennummerWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored as a Lohnartennummer pointer without validation, then attached.
            this.nativeInstance = (Lohnartennummer*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Lohnartennummer* GetTypedWrappedNativeInstance()
        {
            // Typed view inside the assembly; null once ReleaseNativeInstance has run.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // The holder reports IntPtr.Zero from here on, even if the release call throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class LongNumber9NativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The IntPtr becomes an untyped void* and is attached unchanged.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Callers must cast this untyped pointer to a concrete type before reading.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copy the address before the field is cleared.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MdtNameNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the IntPtr field directly; IntPtr.Zero after ReleaseNative.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored exactly as received, then passed to AttachWrappee.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // void* form of the stored address; null once the field is reset.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Example: a field at 0xB000 is saved, reset to IntPtr.Zero here, and 0xB000 is
            // released.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MitarbeitertypHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Any address is kept untyped with no check, IntPtr.Zero included.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            // The local holds the address for ReleaseWrappee after this clear.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MonatstagNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Relabels the IntPtr as void*; a second call overwrites the first address without
            // releasing it.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Untyped and null after ReleaseNativeInstance; callers cast and null-test before use.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Nulled before the release, so the holder does not expose an address that is being
            // released.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class NamenszusatzHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Namenszusatz pointer is set, then the same IntPtr goes to AttachWrappee.
            this.nativeInstance = (Namenszusatz*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Namenszusatz* GetTypedWrappedNativeInstance()
        {
            // Typed access for internal code; copies fetched before release keep the old address.
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            // Saved first so DisposeNativeInstance can still release the real address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class NationalitaetNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored as void* without checks and attached.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // From here on the holder reports IntPtr.Zero, even if ReleaseWrappee throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class NativeNationalitaetskennzeichen
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the IntPtr field as it is; IntPtr.Zero once ReleaseNativeInstance has run.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The IntPtr is kept without conversion before attaching.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Converts to void* for internal callers, who must cast again to read anything.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Reset to IntPtr.Zero after the copy, so the release gets the saved address.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class NumberNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // The stored IntPtr goes out unchanged; a released holder returns IntPtr.Zero.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored first, so GetWrappedNativeInstance already returns it during AttachWrappee.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // void* view of the stored IntPtr; null after ReleaseNative.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Example: 0xC000 is saved, the field reset here, and ReleaseWrappee gets 0xC000.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class NummerShortNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the IntPtr field directly, with no pointer conversion needed.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Kept as given; any earlier address is overwritten without release here.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Internal untyped access; callers cast before reading.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Resetting first means a repeated call hands IntPtr.Zero to ReleaseWrappee.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class OperatingSiteNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the stored IntPtr; IntPtr.Zero after ReleaseNative.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored unchanged before AttachWrappee, so a throwing attach leaves it in place.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // void* of the stored IntPtr; IntPtr.Zero becomes null.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // The local carries the address into ReleaseWrappee after this reset.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class Ortsname34Handle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // No check that the address is an Ortsname34; it is reinterpreted and attached.
            this.nativeInstance = (Ortsname34*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Ortsname34* GetTypedWrappedNativeInstance()
        {
            // Typed Ortsname34 view for this assembly; null after DisposeNativeInstance.
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing first keeps the holder reporting IntPtr.Zero even if the release throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PersonengeschlechtHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Untyped storage of any address, then attachment with the same IntPtr.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            // Copy first; the next line removes the field's reference.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PersonengruppenschluesselNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Relabelled as void* and stored before attaching.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Untyped pointer for internal callers; null once ReleaseNative has run.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Example: 0xD000 goes to the local, the field is nulled, and 0xD000 is released.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PersonnelNumberNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the IntPtr field unchanged; IntPtr.Zero after ReleaseNative.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Kept as passed in, then attached.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // void* view that internal callers must cast before reading.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Reset after saving, so ReleaseWrappee still receives the address.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PlzAuslandHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The PLZ_Ausland pointer is set first, so it is visible during AttachWrappee and kept
            // if that call throws.
            this.nativeInstance = (PLZ_Ausland*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe PLZ_Ausland* GetTypedWrappedNativeInstance()
        {
            // Typed view; null after DisposeNativeInstance, while earlier copies keep the old
            // address.
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // From here the holder reports IntPtr.Zero, before ReleaseWrappee runs.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class SchalterNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored untyped without checks, IntPtr.Zero included.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Saved first so the release sees the real address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ShortNumber2NativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Relabels the IntPtr as void*; an earlier address is overwritten without release.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Untyped; callers cast and null-test before use.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Nulling before the call means a second call passes IntPtr.Zero.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ShortNumber3NativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Kept as void* and attached unchanged.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The local holds the address across the clear below.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StrassennameHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the IntPtr as Strassenname without validation, then attaches it.
            this.nativeInstance = (Strassenname*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Strassenname* GetTypedWrappedNativeInstance()
        {
            // Typed access for internal callers; null once released.
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // The holder reports IntPtr.Zero from here, even if ReleaseWrappee throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class SurnameNative
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns the stored IntPtr directly; IntPtr.Zero after ReleaseNative.
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored before attaching, so the holder already exposes it during AttachWrappee.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // void* view; null once the field is reset.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Example: 0xE000 is saved, reset here, and passed to ReleaseWrappee.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class SvNummerWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The SV_Nummer pointer is stored, then the same IntPtr is attached.
            this.nativeInstance = (SV_Nummer*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe SV_Nummer* GetTypedWrappedNativeInstance()
        {
            // Internal typed view; earlier copies keep the address after release.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing first keeps the holder from reporting an address that is being released.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class TagesbezugWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // No check that the address is a Tagesbezug; the cast only reinterprets it.
            this.nativeInstance = (Tagesbezug*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Tagesbezug* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copy first; the next line nulls the field.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class TaxClassNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Steuerklasse pointer is written before AttachWrappee, so a throwing attach
            // leaves it set.
            this.nativeInstance = (Steuerklasse*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Steuerklasse* GetTypedWrappedNativeInstance()
        {
            // Typed view; null after DestroyNative.
            return this.nativeInstance;
        }

        private unsafe void DestroyNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // After this line the holder reports IntPtr.Zero; a repeated call passes zero on.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class Text20Handle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterpreted as Text20 and attached; an earlier address is overwritten without
            // release.
            this.nativeInstance = (Text20*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Text20* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            // Saved so DisposeNativeInstance releases the real address after the clear.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class Text40Handle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored as a Text40 pointer without validation, then attached.
            this.nativeInstance = (Text40*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Text40* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Nulled before the release, so the holder shows IntPtr.Zero even if ReleaseWrappee
            // throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class TextGuidHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Text_GUID pointer is set first and is visible through GetWrappedNativeInstance
            // during AttachWrappee.
            this.nativeInstance = (Text_GUID*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Text_GUID* GetTypedWrappedNativeInstance()
        {
            // Typed access for internal code; null once released.
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            // Example: 0xF000 is saved, the field is nulled, and 0xF000 is released.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class TextLang1024Handle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the IntPtr as Text_lang1024 with no check, then attaches it.
            this.nativeInstance = (Text_lang1024*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Text_lang1024* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            // The local keeps the address for the release after this copy.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class TextLangNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Untyped storage; any address is kept and attached.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Callers must cast this void* before reading; it is null after ReleaseNativeInstance.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing here means a repeated call hands IntPtr.Zero to ReleaseWrappee.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class TextMittelNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Relabelled as void* and stored before AttachWrappee.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Copy first so the release receives the real address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class UhrzeitWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Uhrzeit pointer is stored without validation, then attached.
            this.nativeInstance = (Uhrzeit*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Uhrzeit* GetTypedWrappedNativeInstance()
        {
            // Typed view for this assembly; earlier copies keep the address after release.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // The holder gives up the address here, before ReleaseWrappee runs.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class VacationDaysHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Urlaubstage pointer is set first, so a throwing AttachWrappee leaves it in
            // place.
            this.nativeInstance = (Urlaubstage*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Urlaubstage* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Saved before the clear so ReleaseNative releases the actual address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class VorUndNachnameWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the IntPtr as Vor_und_Nachname; an earlier address is overwritten
            // without release.
            this.nativeInstance = (Vor_und_Nachname*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Vor_und_Nachname* GetTypedWrappedNativeInstance()
        {
            // Null after ReleaseNativeInstance; callers test before dereferencing.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Clearing first keeps the holder reporting IntPtr.Zero even if the release throws.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class VorsatzwortHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // No check that the address is a Vorsatzwort; it is stored and attached as given.
            this.nativeInstance = (Vorsatzwort*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Vorsatzwort* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DisposeNativeInstance()
        {
            // Example: 0x1100 is saved, the field is nulled, and 0x1100 goes to ReleaseWrappee.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class WahrheitWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Wahrheit pointer is written before attaching and is visible during
            // AttachWrappee.
            this.nativeInstance = (Wahrheit*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Wahrheit* GetTypedWrappedNativeInstance()
        {
            // Typed Wahrheit access for internal callers; null once released.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // From here the holder reports IntPtr.Zero; a repeated call passes zero on.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class WeeklyHoursHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Reinterprets the IntPtr as Wochenstunden without validation, then attaches it.
            this.nativeInstance = (Wochenstunden*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Wochenstunden* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Copy first; the next line nulls the field.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ZahlungsweiseHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Untyped storage of any address, IntPtr.Zero included, then attachment.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // void* for internal callers, who cast before reading; null after FreeNativeInstance.
            return this.nativeInstance;
        }

        private unsafe void FreeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // Nulled before the release so the holder does not expose an address that is being
            // released.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ZifferWrapperBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Ziffer pointer is stored first; a throwing AttachWrappee leaves it set, and a
            // later call overwrites it without release.
            this.nativeInstance = (Ziffer*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Ziffer* GetTypedWrappedNativeInstance()
        {
            // Typed Ziffer view; pointers fetched before release keep the old address.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Example: 0x1200 is saved here, the field is nulled next, and ReleaseWrappee receives
            // 0x1200.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
