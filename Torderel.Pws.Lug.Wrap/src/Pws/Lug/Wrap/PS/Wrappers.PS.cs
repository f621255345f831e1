/*
 * The other halves of the native holders of the PS wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class AbrechnungsdatenWrapper
    {
        /// <summary>
        /// Keeps each PS wrapper's nativeInstance field in step with the base class's wrappee
        /// calls. SetWrappedNativeInstance stores the incoming address and then passes it to
        /// AttachWrappee. GetWrappedNativeInstance returns the field as an IntPtr.
        /// GetTypedWrappedNativeInstance gives code in this assembly the same address as a pointer.
        /// The private release method copies the address, clears the field and passes the copy to
        /// ReleaseWrappee. The field is a typed pointer, a void pointer or an IntPtr, and apart
        /// from those casts and the release method's name, every class repeats these four steps.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The address is cast to Abrechnungsdaten* for the field and passed unchanged to
        /// AttachWrappee; IntPtr.Zero becomes a null pointer and still reaches AttachWrappee.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Abrechnungsdaten*)nativeInst;
            // This runs after the field is written, so a GetWrappedNativeInstance call made from
            // inside AttachWrappee already returns the new address, not the previous one.
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Internal, so only this assembly gets the raw Abrechnungsdaten pointer. It holds the same
        /// address GetWrappedNativeInstance returns, and it is null before any set and after a
        /// release.
        /// </summary>
        internal unsafe Abrechnungsdaten* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Example: with the field holding 0x2000, the local gets 0x2000, the field becomes null
        /// and ReleaseWrappee receives 0x2000; from then on GetWrappedNativeInstance returns
        /// IntPtr.Zero.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            // The address has to be copied out first because the next line overwrites the field it
            // comes from.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // The field is cleared before ReleaseWrappee runs, so no code reached from that call
            // can get the old address back through this wrapper. A second release passes
            // IntPtr.Zero.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class AusfallschluesselWrapper
    {
        /// <summary>
        /// Converting a pointer to IntPtr keeps its value, so a null MDT_Ausfallschluessel pointer
        /// comes back as IntPtr.Zero.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is typed as MDT_Ausfallschluessel itself; PseudoAttrWrapper keeps its
            // MDT_Ausfallschluessel.ASF_PseudoAttr pointer in its own field.
            this.nativeInstance = (MDT_Ausfallschluessel*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe MDT_Ausfallschluessel* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// The release order is copy, clear, forward, so ReleaseWrappee gets the last address set
        /// and the wrapper no longer reports it.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class BetriebsstaetteNativeWrapper
    {
        /// <summary>
        /// In this class the field is an IntPtr, not a typed pointer, so the stored address is
        /// returned with no conversion.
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

        /// <summary>
        /// This is the only cast in the class: the IntPtr field becomes an untyped pointer, and
        /// callers in the assembly must cast it to the native type themselves.
        /// </summary>
        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            // IntPtr.Zero does the job that null does in the pointer-typed classes. After this
            // both getters report no object.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class CalendarManagementNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// Kalender_Verwaltung* is a typed view of the same address. Nothing checks what the
        /// address points to, so the caller must pass one of that type.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Kalender_Verwaltung*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Kalender_Verwaltung* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// This class calls its release step DestroyNative, but it frees nothing itself. It only
        /// clears the field and passes the old address to ReleaseWrappee.
        /// </summary>
        private unsafe void DestroyNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class CalendarSurfaceNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The field is a void pointer, so the cast changes only the static type. The native type
        /// is left to whoever reads GetTypedWrappedNativeInstance.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// ReleaseNative is this class's name for the release step. Because the field is null
        /// before ReleaseWrappee runs, a repeated call passes IntPtr.Zero.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class CostDistributionNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Hist_MA_Kost_Verteilungen*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// The caller gets the field's value at the time of the call; a later
        /// SetWrappedNativeInstance or DestroyNative does not update a Hist_MA_Kost_Verteilungen
        /// pointer the caller already holds.
        /// </summary>
        internal unsafe Hist_MA_Kost_Verteilungen* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestroyNative()
        {
            // The copy is taken while the field still holds the Hist_MA_Kost_Verteilungen address;
            // one line later the field is null.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class EmployeeStatusNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// Setting again without a release in between overwrites the field. The previous address is
        /// not passed to ReleaseWrappee here, so the wrapper then tracks only the new MA_St object.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (MA_St*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe MA_St* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestroyNative()
        {
            // The MA_St address handed on here is whatever the most recent
            // SetWrappedNativeInstance stored, or IntPtr.Zero if none did.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class EmploymentDataNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The incoming IntPtr is reinterpreted as Beschaeftigungsdaten*; the same untouched
        /// IntPtr, not the cast value, goes to AttachWrappee.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Beschaeftigungsdaten*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Beschaeftigungsdaten* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestroyNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // The field is already null here, so a lookup through this wrapper made during
            // ReleaseWrappee finds no Beschaeftigungsdaten object.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class EmploymentPeriodNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Example: an address of 0x3000 is stored as a Beschaeftigungszeitraum* with value
            // 0x3000, and GetWrappedNativeInstance later turns it back into IntPtr 0x3000.
            this.nativeInstance = (Beschaeftigungszeitraum*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Beschaeftigungszeitraum* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestroyNative()
        {
            // The cast back to IntPtr must happen before the field is set to null, otherwise the
            // local would hold zero.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class FestbeAbzugHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The Festbe_abzug pointer stored here is what GetTypedWrappedNativeInstance gives to code
        /// in this assembly.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Festbe_abzug*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Festbe_abzug* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The release method takes the address from the typed Festbe_abzug field and converts
            // it back to the IntPtr form that ReleaseWrappee expects.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class GesKkZuordnungNativeWrapper
    {
        /// <summary>
        /// The IntPtr field is returned as it is; zero means no object has been set, or the object
        /// has been released.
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
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Zeroing the field first means GetTypedWrappedNativeInstance gives a null void
            // pointer for as long as ReleaseWrappee runs and after it returns.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class GrundurlaubsanspruchWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The same address is stored as a Grundurlaubsanspruch* and given, still as an IntPtr,
            // to AttachWrappee; only the field's copy is typed.
            this.nativeInstance = (Grundurlaubsanspruch*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Grundurlaubsanspruch* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // ReleaseWrappee receives exactly the address that AttachWrappee was given at the last
            // set, unless a set came after it.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistBetriebsnummerHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is a void pointer, so nothing here depends on the native layout. The cast
            // only changes the static type.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// FreeNativeInstance is this class's name for the release step. It copies the address,
        /// clears the void pointer and forwards the copy.
        /// </summary>
        private unsafe void FreeNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistBetriebsstaetteNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // This class stores a void pointer, so the IntPtr given to AttachWrappee and the
            // stored pointer hold the same value.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Hands back the untyped pointer with no cast; code in the assembly that needs the native
        /// type must supply it.
        /// </summary>
        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Converting the void pointer to IntPtr keeps its value, so a null field becomes
            // IntPtr.Zero in the local.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistMitarbeiterGesKKWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Hist_Mitarbeiter_Ges_KK* is the typed form of the field. Reads through
            // GetTypedWrappedNativeInstance see this type.
            this.nativeInstance = (Hist_Mitarbeiter_Ges_KK*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Hist_Mitarbeiter_Ges_KK* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The copy taken here outlives the field's value, which is cleared on the next line
            // before the address is forwarded.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class HistRegelmArbZeitNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // In this IntPtr-backed class the address is stored with no cast at all before
            // AttachWrappee sees it.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // The IntPtr field is cast to void* only on the way out; the stored value never
            // changes form.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            // ReleaseWrappee runs last, once the field already reads IntPtr.Zero.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class IndividualCalendarNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Individualkalender* is the typed view of the incoming address; no check is made that
            // it points to such an object.
            this.nativeInstance = (Individualkalender*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Individualkalender* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void DestroyNative()
        {
            // As in the other DestroyNative methods, nothing is freed here; the address goes on to
            // ReleaseWrappee after the field is cleared.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KalenderOberflaecheNativeWrapper
    {
        /// <summary>
        /// The field is already an IntPtr, so the getter needs no conversion; zero means no object
        /// is bound.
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
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            // The field is reset to IntPtr.Zero, not null, because this class stores a plain
            // IntPtr.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KostenrechnungHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Kostenrechnung* cast is for the typed getter only; the base class's
            // AttachWrappee gets the untyped IntPtr.
            this.nativeInstance = (Kostenrechnung*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Kostenrechnung* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Example: a field of 0x4000 leaves the local at 0x4000 and the field at null, and
            // ReleaseWrappee is called with 0x4000.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KostenstelleHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (Kostenstelle*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// The Kostenstelle pointer is returned as stored. Callers in the assembly should treat
        /// null as no object, since that is the value before a set and after a release.
        /// </summary>
        internal unsafe Kostenstelle* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The address has to be read into the local before the clear, because afterwards the
            // field no longer holds it.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class KostentraegerHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The value is stored as a Kostentraeger* first and only then passed to AttachWrappee,
            // so the wrapper reports the new object from the moment the attach starts.
            this.nativeInstance = (Kostentraeger*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Kostentraeger* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // The last step forwards the saved Kostentraeger address; the field itself is already
            // null.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class LohnartAllgemeinWrapper
    {
        /// <summary>
        /// The typed LohnartAllgemein field is converted to IntPtr on each call; no separate IntPtr
        /// copy is kept.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (LohnartAllgemein*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe LohnartAllgemein* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The local keeps the LohnartAllgemein address as an IntPtr so it is still available
            // after the field is cleared.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class LohnartBasisWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // LohnartBasis* is the type the field holds. The same address, untyped, is passed to
            // the base class's AttachWrappee.
            this.nativeInstance = (LohnartBasis*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe LohnartBasis* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // If the field is already null here, the local becomes IntPtr.Zero, and that is what
            // ReleaseWrappee receives.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class LohnartHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The Lohnart pointer is the typed counterpart of the address given to AttachWrappee
            // on the next line.
            this.nativeInstance = (Lohnart*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Lohnart* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // After this clear, GetTypedWrappedNativeInstance returns a null Lohnart pointer until
            // a new set.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class LohnartNameHistorieHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is typed as LohnartNameHistorie*; both getters read this one field, so
            // they always agree.
            this.nativeInstance = (LohnartNameHistorie*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe LohnartNameHistorie* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The saved address is what ReleaseWrappee gets; the field is cleared in between.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MAStatusWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Setting stores the MAStatus* before AttachWrappee is called, which keeps the getters
            // consistent during the attach.
            this.nativeInstance = (MAStatus*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe MAStatus* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // The field is null once the release is under way, so a callback into this wrapper
            // during ReleaseWrappee sees no MAStatus object.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MDTStatusHandle
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The incoming IntPtr is reinterpreted as MDTStatus*; AttachWrappee gets the original
            // IntPtr.
            this.nativeInstance = (MDTStatus*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe MDTStatus* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The IntPtr taken from the MDTStatus* field carries the same address that was stored
            // at the last set.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MaAuswahlViewWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // MaAuswahlView* is the typed view kept in the field; AttachWrappee gets the same
            // address as an IntPtr.
            this.nativeInstance = (MaAuswahlView*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe MaAuswahlView* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The copy must come before the clear, or ReleaseWrappee would receive zero instead of
            // the MaAuswahlView address.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MandantNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is a void pointer here, so the stored value and the IntPtr passed to
            // AttachWrappee are the same address.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// ReleaseNative copies the void pointer into an IntPtr, nulls the field and passes the
        /// copy on, in that order.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MandanteneinstellungenNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The IntPtr is stored as received and then attached; both hold the same value.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            // The field goes back to IntPtr.Zero, its value before any set, before ReleaseWrappee
            // is called.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MdDeuevNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stored without a cast because the field is an IntPtr; AttachWrappee then receives
            // the identical value.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The local keeps the old IntPtr because the next line overwrites the field with
            // IntPtr.Zero.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MitarbeiterAllgemeinNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The void pointer field takes the incoming address unchanged; any native typing is
            // left to callers of the typed getter.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// After ReleaseNative, both getters report no object until SetWrappedNativeInstance is
        /// called again.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MitarbeiterWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Mitarbeiter* is the field's type, so GetTypedWrappedNativeInstance gives assembly
            // code a pointer of that type.
            this.nativeInstance = (Mitarbeiter*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Mitarbeiter* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Example: a Mitarbeiter* field at 0x5000 becomes the local 0x5000, the field becomes
            // null and ReleaseWrappee is called with 0x5000.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MitarbeiterabrechnungSteuerWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address is kept as Mitarbeiterabrechnung_Steuer* and passed untyped to
            // AttachWrappee right after.
            this.nativeInstance = (Mitarbeiterabrechnung_Steuer*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Mitarbeiterabrechnung_Steuer* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            // The field is cleared before the forward, so a second call would forward IntPtr.Zero
            // instead of this address again.
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MitarbeiteranschriftBasisNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The cast to void* changes only the static type of the address; the value stored is
            // the value received.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Converting the void pointer back gives the IntPtr form that ReleaseWrappee takes.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MitarbeiteranschriftNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field is set before AttachWrappee so the getters already return the new address
            // while the attach runs.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // ReleaseNative here follows the same order: save, null, forward.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PersonennameNativeBase
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The address stays an untyped void pointer; nothing here reads through it.
            this.nativeInstance = (void*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // A null field gives IntPtr.Zero in the local, and that is passed on unchanged.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class PseudoAttrWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field holds an MDT_Ausfallschluessel.ASF_PseudoAttr pointer, the nested type and
            // not its outer data type.
            this.nativeInstance = (MDT_Ausfallschluessel.ASF_PseudoAttr*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe MDT_Ausfallschluessel.ASF_PseudoAttr* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The nested-type pointer is converted to IntPtr here, since that is the only form
            // ReleaseWrappee takes.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class RestApiProtokollWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // RestApiProtokoll* is the typed copy of the address; AttachWrappee gets the untyped
            // one.
            this.nativeInstance = (RestApiProtokoll*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe RestApiProtokoll* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The saved value is forwarded only after the field has been set to null.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class SVMitarbeiterKKWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The SV_Mitarbeiter_KK* stored here is what the typed getter hands out until the next
            // set or release.
            this.nativeInstance = (SV_Mitarbeiter_KK*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe SV_Mitarbeiter_KK* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Once this copy exists, the field can be cleared without losing the address
            // ReleaseWrappee needs.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class SVMitarbeiterWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The same address is stored typed as SV_Mitarbeiter* and attached untyped.
            this.nativeInstance = (SV_Mitarbeiter*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe SV_Mitarbeiter* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The IntPtr taken from the SV_Mitarbeiter* field is IntPtr.Zero if the wrapper was
            // never set.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StammdatenProtOBHookWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The hook's address is kept as CDlPsStammdatenProtOBHook* so code in the assembly can
            // reach it typed.
            this.nativeInstance = (CDlPsStammdatenProtOBHook*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDlPsStammdatenProtOBHook* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The hook pointer is copied out, the field is nulled and the copy is then forwarded
            // to ReleaseWrappee.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StdTagesFaktorenWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Std_Tages_Faktoren* is the field's type; the getters read it back as a typed pointer
            // and as an IntPtr.
            this.nativeInstance = (Std_Tages_Faktoren*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Std_Tages_Faktoren* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // Clearing before forwarding leaves the field null for the rest of the wrapper's life
            // unless it is set again.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class TagelohnverwaltungWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The field here is typed as Std_Tagelohnverwaltung*; the same address reaches
            // AttachWrappee as an IntPtr.
            this.nativeInstance = (Std_Tagelohnverwaltung*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe Std_Tagelohnverwaltung* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // The Std_Tagelohnverwaltung address is saved as an IntPtr before the field is nulled.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ZahlungenNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // This class stores an IntPtr, so the address is kept exactly as given and then
            // attached.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = this.nativeInstance;
            // Zero marks the wrapper as empty before ReleaseWrappee is called with the saved
            // address.
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ZahlungsparameterNativeWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // As in the other IntPtr-backed classes, no cast is needed to store the address.
            this.nativeInstance = nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe void* GetTypedWrappedNativeInstance()
        {
            // Callers get an untyped pointer made from the IntPtr field; a zero field gives a null
            // pointer.
            return (void*)this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            // This last release keeps the same order as all the others: copy the address, reset
            // the field to IntPtr.Zero, then forward the copy.
            IntPtr nativeInst = this.nativeInstance;
            this.nativeInstance = IntPtr.Zero;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
