/*
 * The other halves of the native holders of the VORG wrappers: each hands out and takes its native object's
 * address, which the payroll engine maps to the object, and releases it through WrapperBase.ReleaseWrappee
 * under the name its Dispose calls.
 */
using System;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class ImportSofortmeldungParamBase
    {
        /// <summary>
        /// Hands out the held address as an IntPtr. After ReleaseNativeInstance it is IntPtr.Zero,
        /// because the field is then null.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The cast checks nothing, so the caller must pass the address of a
        /// VaParamInImportiereSofortmeldung. The field is set before AttachWrappee, so
        /// GetWrappedNativeInstance returns the new address from then on, including during the
        /// attach.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (VaParamInImportiereSofortmeldung*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Internal typed access for code in this assembly that needs the record's own pointer type
        /// rather than an IntPtr.
        /// </summary>
        internal unsafe VaParamInImportiereSofortmeldung* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Takes the address, clears the field, then releases. Clearing first means the wrapper no
        /// longer hands out the address once release starts, and a second call passes IntPtr.Zero
        /// to ReleaseWrappee.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class MandantParamBase
    {
        /// <summary>
        /// The import's client record follows the same pattern, typed as
        /// VaParamInImportiereSofortmeldungMandant*.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (VaParamInImportiereSofortmeldungMandant*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        /// <summary>
        /// Returns null once ReleaseNativeInstance has cleared the field, so callers holding on to
        /// this pointer must not keep it past a release.
        /// </summary>
        internal unsafe VaParamInImportiereSofortmeldungMandant* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            // ReleaseWrappee gets the address saved before the field was cleared, so it still
            // receives the record.
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class NeuanlageParamBase
    {
        /// <summary>
        /// The new-employee record holder, typed as VaParamInNeuanlageMitarbeiter*. The field
        /// getters in VORG.DataExchange.cs work through Native&lt;Aggregate&gt;() rather than this
        /// pointer.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Same unchecked cast as the other holders: the address must belong to a new-employee
            // record.
            this.nativeInstance = (VaParamInNeuanlageMitarbeiter*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe VaParamInNeuanlageMitarbeiter* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// Same release order: save, clear, then ReleaseWrappee.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ParameterBasisInBase
    {
        /// <summary>
        /// The base in-parameter holder keeps an untyped void*. Its typed getter therefore gives no
        /// more type than the IntPtr, and a caller must cast it itself.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            // Any address is accepted here, since the target type is void*.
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
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class ParameterBasisOutBase
    {
        /// <summary>
        /// The base out-parameter holder is untyped as well, like ParameterBasisInBase.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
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

        /// <summary>
        /// Clearing before ReleaseWrappee holds here too, so m_VorgangsNr and the flags are not
        /// read through this holder after release.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class SerializableParameterBase
    {
        /// <summary>
        /// The consultant-and-client record holder, typed as SerAbleObParameterBnrMdt*.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (SerAbleObParameterBnrMdt*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe SerAbleObParameterBnrMdt* GetTypedWrappedNativeInstance()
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

    public partial class VectorWrapperBase
    {
        /// <summary>
        /// The vector holders keep a NativeSerializeableVector*, while CreateInstance(IntPtr) and
        /// ReinterpretCast pass addresses in without any check of this type.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (NativeSerializeableVector*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe NativeSerializeableVector* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// After release, size and the other vector methods depend on Native&lt;Vector&gt;() rather
        /// than this field.
        /// </summary>
        private unsafe void ReleaseNativeInstance()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class VgBasisWrapper
    {
        /// <summary>
        /// The process holder. Start, Execute and the protocol queries work through
        /// Native&lt;Process&gt;() rather than this typed pointer.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (VgBasis*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe VgBasis* GetTypedWrappedNativeInstance()
        {
            return this.nativeInstance;
        }

        /// <summary>
        /// The process and process-parameter holders name their release ReleaseNative rather than
        /// ReleaseNativeInstance, with the same order of steps.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }

    public partial class VgLugovSofortmeldungImportierenParamInWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The cast expects the import's in-record.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (VgLugovSofortmeldungImportierenParamIn*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe VgLugovSofortmeldungImportierenParamIn* GetTypedWrappedNativeInstance()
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

    public partial class VgLugovSofortmeldungImportierenParamOutWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The import's out-record holder. The address must be a
        /// VgLugovSofortmeldungImportierenParamOut.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (VgLugovSofortmeldungImportierenParamOut*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe VgLugovSofortmeldungImportierenParamOut* GetTypedWrappedNativeInstance()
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

    public partial class VgLugovSofortmeldungImportierenWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The import process holder, set through the same unchecked cast.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (VgLugovSofortmeldungImportieren*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe VgLugovSofortmeldungImportieren* GetTypedWrappedNativeInstance()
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

    public partial class VgNeuanlageMitarbeiterParamInWrapper
    {
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return (IntPtr)this.nativeInstance;
        }

        /// <summary>
        /// The new-employee in-record holder.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst)
        {
            this.nativeInstance = (VgNeuanlageMitarbeiterParamIn*)nativeInst;
            this.AttachWrappee(nativeInst);
        }

        internal unsafe VgNeuanlageMitarbeiterParamIn* GetTypedWrappedNativeInstance()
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

    public partial class WorkOrderParameterBase
    {
        /// <summary>
        /// The work-order parameter holder is untyped like the base parameter holders.
        /// m_bSilentModus reads its field through Native&lt;Aggregate&gt;(), not through this
        /// pointer.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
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
            IntPtr nativeInst = (IntPtr)this.nativeInstance;
            this.nativeInstance = null;
            this.ReleaseWrappee(nativeInst);
        }
    }
}
