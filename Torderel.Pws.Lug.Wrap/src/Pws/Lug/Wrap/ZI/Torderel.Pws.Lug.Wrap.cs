/*
 * Wraps native payroll objects in managed classes; each holds a typed pointer to its native
 * instance and releases it through ReleaseNativeInstance when disposed. Where a native type has a
 * base class, the wrapper keeps a separate wrapper for that level in @base, exposes it through
 * Base and disposes it in DisposeBaseTypes. Implicit conversions follow the chain of Base
 * properties up to the root OMObject. Inherited operations such as SelectFilter or ConvToSQL are
 * forwarded by walking that same chain to the level that defines them. Pointer vector wrappers
 * read one flag byte from the native object in OnWrapperCreated.
 */
namespace Torderel.Pws.Lug.Wrap.ZI {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class Krankenkasse : KrankenkasseWrapper {
        
        /// <summary>
        /// Wrapper for the Zentrale_Institution level of the same object. It is the first link of a
        /// chain where each Base returns the next level up: Zentrale_Institution, CDlZiBasis,
        /// Persistente_Aggregate, Protokoll_Persistente_Aggregate, OMPersAgg, OMAggregate, OMOwner,
        /// OMAddressable, OMObject.
        /// </summary>
        private Torderel.Pws.Lug.Wrap.ZI.Zentrale_Institution @base;
        
        /// <summary>
        /// Protected, so only derived classes can call it; outside code cannot construct a
        /// Krankenkasse with new.
        /// </summary>
        protected Krankenkasse() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.ZI.Zentrale_Institution(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base;
            }
        }
        
        public static implicit operator CDlZiBasis(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base;
            }
        }
        
        /// <summary>
        /// Two hops up. The count of .Base links equals the level's position in the chain minus
        /// one; Persistente_Aggregate is third, so it takes two.
        /// </summary>
        public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base;
            }
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base;
            }
        }
        
        /// <summary>
        /// Four hops up. OMPersAgg is also the level that SelectFilter, SelectPosition, SelectStep
        /// and Detach below are forwarded to.
        /// </summary>
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base.Base;
            }
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base.Base.Base;
            }
        }
        
        /// <summary>
        /// Six hops up. If a level is ever inserted into the native hierarchy, every operator from
        /// that level upward needs one more .Base, and so do the forwarding methods.
        /// </summary>
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base.Base.Base.Base;
            }
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base.Base.Base.Base.Base;
            }
        }
        
        /// <summary>
        /// Eight hops, the whole chain from Zentrale_Institution to OMObject. This is the longest
        /// path in the file, because Krankenkasse sits deepest in the hierarchy.
        /// </summary>
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Krankenkasse inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base.Base.Base.Base.Base.Base;
            }
        }
        
        /// <summary>
        /// Returns the stored reference, not a new wrapper. A caller that disposes it releases the
        /// same object that DisposeBaseTypes disposes.
        /// </summary>
        public Torderel.Pws.Lug.Wrap.ZI.Zentrale_Institution Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        /// <summary>
        /// Forwarded four hops up to the OMPersAgg level, and its short status code is returned
        /// unchanged. MarshalAs U1 marks update as a one-byte boolean for interop.
        /// </summary>
        public short SelectFilter(Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr, string filterString, Torderel.Pws.Lug.Wrap.TL.EPosition pos, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool update) {
            return @base.Base.Base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
        }
        
        /// <summary>
        /// Uses the same forwarding path as SelectFilter, but the parameter order differs: pos
        /// comes before keyNr here, while SelectFilter takes keyNr first.
        /// </summary>
        public short SelectPosition(Torderel.Pws.Lug.Wrap.TL.EPosition pos, Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool update) {
            return @base.Base.Base.Base.Base.SelectPosition(pos, keyNr, update);
        }
        
        /// <summary>
        /// Takes only a position and forwards it to OMPersAgg, returning that level's short result.
        /// </summary>
        public short SelectStep(Torderel.Pws.Lug.Wrap.TL.EPosition pos) {
            return @base.Base.Base.Base.Base.SelectStep(pos);
        }
        
        public void Detach() {
            @base.Base.Base.Base.Base.Detach();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class BankConnectionBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Typed pointer to the native object, set to null in the constructor.
        /// </summary>
        private unsafe Bankverbindung* nativeInstance;
        /// <summary>
        /// Private teardown path. It calls the same ReleaseNativeInstance as Dispose, so both
        /// routes release the native object the same way.
        /// </summary>
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        /// <summary>
        /// Marked unsafe because it assigns a pointer field. The wrapper starts with no native
        /// instance and disposed set to false.
        /// </summary>
        protected unsafe BankConnectionBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        /// <summary>
        /// The attribute lets catch blocks in this method receive corrupted-state exceptions such
        /// as access violations, which the .NET Framework otherwise keeps from managed handlers.
        /// The disposing flag is not consulted; every call releases the native instance.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        /// <summary>
        /// Standard public dispose. It releases through Dispose(true), then calls SuppressFinalize
        /// so the garbage collector skips finalization for an object already released.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.ZI {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// The native type sits directly under OMAggregate, so the conversion chain has four levels,
    /// against Krankenkasse's nine: OMAggregate, OMOwner, OMAddressable, OMObject.
    /// </summary>
    public class Bankverbindung : BankConnectionBase {
        
        private Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;
        protected Bankverbindung() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Bankverbindung inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base;
            }
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Bankverbindung inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                // One hop up from the OMAggregate wrapper.
                return inst.@base.Base;
            }
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Bankverbindung inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base;
            }
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Bankverbindung inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.OM.OMAggregate Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class ImportSofortmeldungParamBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Native import parameter pointer, null after construction. The lifecycle is the same as
        /// BankConnectionBase: any Dispose call goes to ReleaseNativeInstance.
        /// </summary>
        private unsafe VaParamInImportiereSofortmeldung* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe ImportSofortmeldungParamBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.VANL {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Adds no members. Construction, disposal and release of the native import parameter all come
    /// from ImportSofortmeldungParamBase.
    /// </summary>
    public class VaParamInImportiereSofortmeldung : ImportSofortmeldungParamBase {
        protected VaParamInImportiereSofortmeldung() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class SerializableParameterBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Typed pointer to the native SerAbleObParameterBnrMdt, null after construction.
        /// </summary>
        private unsafe SerAbleObParameterBnrMdt* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe SerializableParameterBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.SADT {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Empty subclass. Its protected constructor restricts construction to derived classes.
    /// </summary>
    public class SerAbleObParameterBnrMdt : SerializableParameterBase {
        protected SerAbleObParameterBnrMdt() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class ParameterBasisOutBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Native output parameter pointer, null after construction and released on Dispose.
        /// </summary>
        private unsafe void* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe ParameterBasisOutBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.SADT {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Adds nothing to ParameterBasisOutBase and has no base level or conversions.
    /// </summary>
    public class VgParameterBasisOut : ParameterBasisOutBase {
        protected VgParameterBasisOut() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class WorkOrderParameterBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Native WorkOrderParameterBasisIn pointer. This wrapper is also used as the base level of
        /// VgParameterBasisIn.
        /// </summary>
        private unsafe void* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe WorkOrderParameterBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.SADT {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class WorkOrderParameterBasisIn : WorkOrderParameterBase {
        protected WorkOrderParameterBasisIn() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class ParameterBasisInBase : WrapperBase, IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe ParameterBasisInBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.SADT {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class VgParameterBasisIn : ParameterBasisInBase {
        
        private Torderel.Pws.Lug.Wrap.SADT.WorkOrderParameterBasisIn @base;
        protected VgParameterBasisIn() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.SADT.WorkOrderParameterBasisIn(VgParameterBasisIn inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.SADT.WorkOrderParameterBasisIn Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class VectorWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Points at the native serializeable vector. OnWrapperCreated in PointerVectorBase reads a
        /// flag byte from this object.
        /// </summary>
        private unsafe NativeSerializeableVector* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe VectorWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.SADT {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class PointerVectorBase : VectorWrapperBase {
        private Torderel.Pws.Lug.Wrap.TL.TLPointerVectorBase @base;
        /// <summary>
        /// Filled once in OnWrapperCreated. Later changes to the native byte are not reflected in
        /// this field.
        /// </summary>
        private bool elementsDeletedByVector;
        protected PointerVectorBase() {
        }
        
        /// <summary>
        /// The TLPointerVectorBase level. The dll file's helper calls ReinterpretCast on this
        /// value.
        /// </summary>
        public Torderel.Pws.Lug.Wrap.TL.TLPointerVectorBase Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        /// <summary>
        /// Casting to byte* first makes the offset a byte count, so the flag is the byte 20 bytes
        /// past the start of the native object. Any non-zero value gives true: 0 gives false, while
        /// 1 or 255 give true.
        /// </summary>
        protected override unsafe void OnWrapperCreated() {
            NativeSerializeableVector* nativeType = this.GetTypedWrappedNativeInstance();
            byte* flagAddress = (nativeType != null) ? ((byte*)nativeType + 20) : null;
            this.elementsDeletedByVector = (flagAddress != null) && (0 != *flagAddress);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.VAST {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Adds nothing to PointerVectorBase. The flag read and disposal of the TL base level are
    /// inherited.
    /// </summary>
    public class XmlSerializeableVector_VaParamInImportiereSofortmeldung : Torderel.Pws.Lug.Wrap.SADT.PointerVectorBase {
        protected XmlSerializeableVector_VaParamInImportiereSofortmeldung() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class TLVectorWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Native TL pointer vector pointer. TLPointerVectorBase reads its first byte when the
        /// wrapper is created.
        /// </summary>
        private unsafe NativeTLPointerVector* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe TLVectorWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.TL {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Root vector wrapper with no base level. Its only state beyond the native pointer is the
    /// captured flag.
    /// </summary>
    public class TLPointerVectorBase : TLVectorWrapperBase {
        
        private bool elementsDeletedByVector;
        /// <summary>
        /// The new modifier hides the inherited parameterless CreateInstance. A call to
        /// TLPointerVectorBase.CreateInstance() therefore reaches this method, which passes true to
        /// the one-argument overload.
        /// </summary>
        public static new Torderel.Pws.Lug.Wrap.TL.TLPointerVectorBase CreateInstance() {
            return CreateInstance(true);
        }
        
        protected TLPointerVectorBase() {
        }
        
        /// <summary>
        /// The flag byte is at offset 0 here, the first byte of the native object, unlike the
        /// offset of 20 in PointerVectorBase. A 0 gives false; anything else gives true.
        /// </summary>
        protected override unsafe void OnWrapperCreated() {
            NativeTLPointerVector* nativeType = this.GetTypedWrappedNativeInstance();
            this.elementsDeletedByVector = (nativeType != null) && (0 != *((byte*)nativeType));
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.VAST {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Adds nothing to TLPointerVectorBase; CreateInstance and the flag read are inherited.
    /// </summary>
    public class TLPointerVector_VaParamInImportiereSofortmeldung : Torderel.Pws.Lug.Wrap.TL.TLPointerVectorBase {
        protected TLPointerVector_VaParamInImportiereSofortmeldung() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class MandantParamBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Pointer to the native client-level import parameter, released on Dispose like the other
        /// parameter bases.
        /// </summary>
        private unsafe VaParamInImportiereSofortmeldungMandant* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe MandantParamBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.VAST {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Empty subclass with a protected constructor; all behaviour comes from MandantParamBase.
    /// </summary>
    public class VaParamInImportiereSofortmeldungMandant : MandantParamBase {
        protected VaParamInImportiereSofortmeldungMandant() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class NeuanlageParamBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Pointer to the native new-employee parameter, null after construction.
        /// </summary>
        private unsafe VaParamInNeuanlageMitarbeiter* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe NeuanlageParamBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.VAST {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Adds nothing to NeuanlageParamBase.
    /// </summary>
    public class VaParamInNeuanlageMitarbeiter : NeuanlageParamBase {
        protected VaParamInNeuanlageMitarbeiter() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.PS {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Has no members and a protected constructor, so it can only be created through a subclass.
    /// </summary>
    public partial class PSDefines {
        protected PSDefines() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class OwnerSetWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Pointer to the native typed owner set, null after construction. Dispose releases it
        /// without looking at the disposing flag.
        /// </summary>
        private unsafe NativeBetriebsstaetteOwnerSet* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe OwnerSetWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class BetriebsstaetteOwnerSetBase : OwnerSetWrapperBase {
        
        /// <summary>
        /// OMOwnerSet wrapper. ConvToSQL and the OMObject conversion both start from it.
        /// </summary>
        private Torderel.Pws.Lug.Wrap.OM.OMOwnerSet @base;
        protected BetriebsstaetteOwnerSetBase() {
        }
        
        /// <summary>
        /// Only OMObject is offered as a conversion; the two levels between OMOwnerSet and OMObject
        /// are reachable through Base chains but have no operator here.
        /// </summary>
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(BetriebsstaetteOwnerSetBase inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                // Three hops: OMOwnerSet, two intermediate levels, then OMObject. A null @base
                // throws NullReferenceException.
                return inst.@base.Base.Base.Base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.OM.OMOwnerSet Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        /// <summary>
        /// Forwarded two hops up from OMOwnerSet, the level directly below OMObject. The SQL string
        /// is returned exactly as that level produces it.
        /// </summary>
        public string ConvToSQL() {
            return @base.Base.Base.ConvToSQL();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.PS {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Adds nothing to BetriebsstaetteOwnerSetBase; ConvToSQL, the conversion and disposal are
    /// inherited.
    /// </summary>
    public class OMTypedOwnerSet_Betriebsstaette : Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase {
        protected OMTypedOwnerSet_Betriebsstaette() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class KostenstelleWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        /// <summary>
        /// Same lifecycle as OwnerSetWrapperBase; only the native pointer type differs.
        /// </summary>
        private unsafe NativeKostenstelleOwnerSet* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe KostenstelleWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Same layout as BetriebsstaetteOwnerSetBase. The seven owner set bases share the same
    /// three-hop conversion and two-hop ConvToSQL, so a change to the chain must be made in all of
    /// them.
    /// </summary>
    public class KostenstelleOwnerSetBase : KostenstelleWrapperBase {
        
        private Torderel.Pws.Lug.Wrap.OM.OMOwnerSet @base;
        protected KostenstelleOwnerSetBase() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(KostenstelleOwnerSetBase inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.OM.OMOwnerSet Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        /// <summary>
        /// Two hops up from OMOwnerSet, as in the other owner sets.
        /// </summary>
        public string ConvToSQL() {
            return @base.Base.Base.ConvToSQL();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.PS {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Empty subclass that inherits everything from KostenstelleOwnerSetBase.
    /// </summary>
    public class OMTypedOwnerSet_Kostenstelle : Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase {
        protected OMTypedOwnerSet_Kostenstelle() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class KostentraegerWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        private unsafe NativeKostentraegerOwnerSet* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe KostentraegerWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Identical structure to the other owner set bases, over NativeKostentraegerOwnerSet.
    /// </summary>
    public class KostentraegerOwnerSetBase : KostentraegerWrapperBase {
        
        private Torderel.Pws.Lug.Wrap.OM.OMOwnerSet @base;
        protected KostentraegerOwnerSetBase() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(KostentraegerOwnerSetBase inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.OM.OMOwnerSet Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        /// <summary>
        /// Same two-hop forward to the level below OMObject.
        /// </summary>
        public string ConvToSQL() {
            return @base.Base.Base.ConvToSQL();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.PS {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class OMTypedOwnerSet_Kostentraeger : Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase {
        protected OMTypedOwnerSet_Kostentraeger() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class MitarbeiterWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        private unsafe NativeMitarbeiterOwnerSet* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe MitarbeiterWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Identical structure, over NativeMitarbeiterOwnerSet; the conversion and ConvToSQL depths
    /// match the other owner sets.
    /// </summary>
    public class MitarbeiterOwnerSetBase : MitarbeiterWrapperBase {
        
        private Torderel.Pws.Lug.Wrap.OM.OMOwnerSet @base;
        protected MitarbeiterOwnerSetBase() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(MitarbeiterOwnerSetBase inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.OM.OMOwnerSet Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        public string ConvToSQL() {
            return @base.Base.Base.ConvToSQL();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.PS {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class OMTypedOwnerSet_Mitarbeiter : Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase {
        protected OMTypedOwnerSet_Mitarbeiter() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class RestApiProtokollWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        private unsafe NativeRestApiProtokollOwnerSet* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe RestApiProtokollWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Identical owner set layout, over NativeRestApiProtokollOwnerSet.
    /// </summary>
    public class RestApiProtokollOwnerSetBase : RestApiProtokollWrapperBase {
        
        private Torderel.Pws.Lug.Wrap.OM.OMOwnerSet @base;
        protected RestApiProtokollOwnerSetBase() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(RestApiProtokollOwnerSetBase inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.OM.OMOwnerSet Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        /// <summary>
        /// Forwarded the same way as the other owner sets.
        /// </summary>
        public string ConvToSQL() {
            return @base.Base.Base.ConvToSQL();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.PS {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class OMTypedOwnerSet_RestApiProtokoll : Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase {
        protected OMTypedOwnerSet_RestApiProtokoll() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class GrundurlaubsanspruchWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        private unsafe NativeGrundurlaubsanspruchOwnerSet* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe GrundurlaubsanspruchWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Identical owner set layout, over NativeGrundurlaubsanspruchOwnerSet.
    /// </summary>
    public class GrundurlaubsanspruchOwnerSetBase : GrundurlaubsanspruchWrapperBase {
        
        private Torderel.Pws.Lug.Wrap.OM.OMOwnerSet @base;
        protected GrundurlaubsanspruchOwnerSetBase() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(GrundurlaubsanspruchOwnerSetBase inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.OM.OMOwnerSet Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        /// <summary>
        /// Same two-hop forward from OMOwnerSet.
        /// </summary>
        public string ConvToSQL() {
            return @base.Base.Base.ConvToSQL();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.PS {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    public class OMTypedOwnerSet_Grundurlaubsanspruch : Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase {
        protected OMTypedOwnerSet_Grundurlaubsanspruch() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    using System;
    
    
    public partial class HistMaKostVerteilungenWrapperBase : WrapperBase, IDisposable {
        private bool disposed;
        private unsafe NativeHistMaKostVerteilungenOwnerSet* nativeInstance;
        private void DestroyWrapper() {
            ReleaseNativeInstance();
        }
        
        protected unsafe HistMaKostVerteilungenWrapperBase() {
            this.nativeInstance = null;
            disposed = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            ReleaseNativeInstance();
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Identical owner set layout, over NativeHistMaKostVerteilungenOwnerSet.
    /// </summary>
    public class HistMaKostVerteilungenOwnerSetBase : HistMaKostVerteilungenWrapperBase {
        
        private Torderel.Pws.Lug.Wrap.OM.OMOwnerSet @base;
        protected HistMaKostVerteilungenOwnerSetBase() {
        }
        
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(HistMaKostVerteilungenOwnerSetBase inst) {
            if (object.ReferenceEquals(null, inst)) {
                return null;
            }
            else {
                return inst.@base.Base.Base.Base;
            }
        }
        
        public Torderel.Pws.Lug.Wrap.OM.OMOwnerSet Base {
            get {
                return @base;
            }
        }
        
        protected override void DisposeBaseTypes() {
            System.IDisposable disposableBase = @base;
            if ((disposableBase != null)) {
                disposableBase.Dispose();
            }
        }
        
        public string ConvToSQL() {
            return @base.Base.Base.ConvToSQL();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.PS {
    using Torderel.Pws.Lug.Wrap;
    using System;
    
    
    /// <summary>
    /// Empty subclass; everything comes from HistMaKostVerteilungenOwnerSetBase.
    /// </summary>
    public class OMTypedOwnerSet_Hist_MA_Kost_Verteilungen : Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase {
        protected OMTypedOwnerSet_Hist_MA_Kost_Verteilungen() {
        }
    }
}
