/*
 * The other halves of the native holders of the CIEL wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class AddAggHandleInitInfoWrapper
    {
        /// <summary>
        /// Converts the typed pointer back to an IntPtr; after ReleaseNative the field is null, so
        /// this returns IntPtr.Zero.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The cast checks nothing: any address is taken as a CDLCIEL_AddAggHandleInitInfo
            // pointer, and IntPtr.Zero becomes null.
            this.nativeInstance = (CDLCIEL_AddAggHandleInitInfo*)nativeInst;
            // AttachWrappee runs only after the field is set, so the new address is already stored
            // during that call.
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_AddAggHandleInitInfo* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Copies the address, nulls the field, then passes the copy to ReleaseWrappee; a throw
        /// there still leaves the holder empty, and a second call passes IntPtr.Zero.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class AddIncorrectInfoWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Each CIEL holder below repeats these four members with its own pointer type; a
            // change to the order of store and attach, or clear and release, belongs in every one.
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (CDLCIEL_AddIncorrectInfo*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_AddIncorrectInfo* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Release order as above: the field is null before ReleaseWrappee sees the old address.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class AttributeInfoListWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // This holder types the address as NativeAttributeInfoList rather than as a pointer
            // named after its own type, CIEL_AttributeInfoList, as the other holders do.
            this.nativeInstance = (NativeAttributeInfoList*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Returns the stored pointer unchanged; it is null once ReleaseNative has run.
        /// </summary>
        internal unsafe NativeAttributeInfoList* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // ReleaseWrappee gets the address copied before the field was nulled, not the field
            // itself.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class AttributeInfoWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores the address as a CDLCIEL_AttributeInfo pointer before AttachWrappee, in the
            // same order as every other holder here.
            this.nativeInstance = (CDLCIEL_AttributeInfo*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_AttributeInfo* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Release mirrors the set step in reverse: field cleared first, ReleaseWrappee last.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ConnectionUpdateInfoWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Any address is accepted as a CDLCIEL_ConnectionUpdateInfo pointer; nothing here
            // compares it with the address already held, so a second set simply overwrites it.
            this.nativeInstance = (CDLCIEL_ConnectionUpdateInfo*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_ConnectionUpdateInfo* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Casting a null pointer to IntPtr gives IntPtr.Zero, which is what ReleaseWrappee
            // receives when the holder was already released.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class Data4NewMABaseWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Data4NewMABaseWrapper and Data4NewMAWrapper each keep their own field, typed
            // CDLCIEL_Data4NewMABase and CDLCIEL_Data4NewMA; nothing here ties one to the other.
            this.nativeInstance = (CDLCIEL_Data4NewMABase*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_Data4NewMABase* GetTypedWrappedNativeInstance()
        {
            // Returns the stored typed pointer, or null once ReleaseNative has run.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class Data4NewMAWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Data4NewMAWrapper.CreateInstance writes its five strings at offsets 8 to 24 of the
            // block it gets through Native<Block>(); this member only records an address.
            this.nativeInstance = (CDLCIEL_Data4NewMA*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_Data4NewMA* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // Clearing before the call means a failure inside ReleaseWrappee cannot leave the old
            // address in the field.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class Data4NewMDTBaseWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The MDT holders repeat the MA pair: CDLCIEL_Data4NewMDTBase here and
            // CDLCIEL_Data4NewMDT in the next holder.
            this.nativeInstance = (CDLCIEL_Data4NewMDTBase*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_Data4NewMDTBase* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // Passes the copy taken before nulling; the zeroed field is what
            // GetWrappedNativeInstance reports afterwards.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class Data4NewMDTWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The incoming address is not checked; IntPtr.Zero leaves the holder with a null
            // CDLCIEL_Data4NewMDT pointer.
            this.nativeInstance = (CDLCIEL_Data4NewMDT*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_Data4NewMDT* GetTypedWrappedNativeInstance()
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

    public partial class ExportOptionsWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Stores the address as a CDLCIEL_ExportOptions pointer and then registers it through
            // AttachWrappee.
            this.nativeInstance = (CDLCIEL_ExportOptions*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_ExportOptions* GetTypedWrappedNativeInstance()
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

    public partial class HandleAggHandleWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The handle holder types the address as CDLCIEL_HandleAggHandle; AttachWrappee again
            // follows the store.
            this.nativeInstance = (CDLCIEL_HandleAggHandle*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// NativeMethods.CreateHistId takes a handle address as void* and looks the CielHandle up
        /// by it in NativeHeap, so an address like this one can be handed there.
        /// </summary>
        internal unsafe CDLCIEL_HandleAggHandle* GetTypedWrappedNativeInstance()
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

    public partial class HandleAggHandleWrapper2
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Same scheme as HandleAggHandleWrapper, but the pointer is typed as the fixed-payment
            // handle CIEL_HandleAggHandle_Festbe_abzug.
            this.nativeInstance = (CIEL_HandleAggHandle_Festbe_abzug*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CIEL_HandleAggHandle_Festbe_abzug* GetTypedWrappedNativeInstance()
        {
            // Returns the pointer in that type, exactly as stored.
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MainServiceWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The main service holder keeps its address as a CDLCIEL_MainService pointer and
            // attaches it after storing.
            this.nativeInstance = (CDLCIEL_MainService*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_MainService* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// After this runs, GetWrappedNativeInstance returns IntPtr.Zero and
        /// GetTypedWrappedNativeInstance null.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ResultsetFilterWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // A result-set filter holder; the address is taken as CDLCIEL_ResultsetFilter without
            // any check.
            this.nativeInstance = (CDLCIEL_ResultsetFilter*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_ResultsetFilter* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // The IntPtr copy of the still-set pointer is taken before the field is nulled;
            // reversing these two lines would hand ReleaseWrappee IntPtr.Zero.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class StrResultsetFilterWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // The string filter holder types its address as CDLCIEL_StrResultsetFilter;
            // ResultsetFilterWrapper above keeps a separate field for its own type.
            this.nativeInstance = (CDLCIEL_StrResultsetFilter*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_StrResultsetFilter* GetTypedWrappedNativeInstance()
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

    public partial class UpdateInfoWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Update infos are stored as CDLCIEL_UpdateInfo pointers; store then attach, as in
            // every holder here.
            this.nativeInstance = (CDLCIEL_UpdateInfo*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe CDLCIEL_UpdateInfo* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNative()
        {
            // Last holder, same release order: copy, null, release; a repeat call hands
            // ReleaseWrappee IntPtr.Zero.
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
