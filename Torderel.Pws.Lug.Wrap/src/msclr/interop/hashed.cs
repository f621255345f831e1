/*
 * Maps native core objects to managed wrapper objects and controls when both are released.
 * WrapperBase keeps at most one wrapper per native address and type name, in a mutex-guarded
 * dictionary. Every new wrapper is handed to the innermost WrapperLifetimeManager on its thread,
 * and that manager disposes its collected wrappers, newest first, when its scope ends. Marshalling
 * handles and each wrapper free native strings and pointers on Dispose. The TL, MELI and OM
 * classes add the native types' enum values and constants, plus a few typed reads of wrapped
 * memory such as a message's type and number.
 */
namespace msclr.interop {
    internal class context_node_base {
        public context_node_base() {
        }
        public static bool _Needs_Context = true;
    }
    /// <summary>
    /// Owns cleanup objects placed in _clean_up_list and disposes them together; entries that are
    /// not IDisposable are skipped.
    /// </summary>
    internal class marshal_context : System.IDisposable {
        internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list = new System.Collections.Generic.LinkedList<object>();
        public marshal_context() {
        }
        /// <summary>
        /// Walks the list in insertion order and does not clear it, so every further Dispose
        /// reaches the same items again.
        /// </summary>
        private void DisposeCleanUpList() {
            foreach (object item in _clean_up_list) {
                System.IDisposable disposable = item as System.IDisposable;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Cleanup runs only for disposing true; a call with false releases nothing.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                DisposeCleanUpList();
            }
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Dispose passes _ptr to Module1.FreeNativePointer whatever the disposing flag says.
    /// </summary>
    internal class NativePointerHandle : context_node_base, System.IDisposable {
        private unsafe sbyte* _ptr;
        private unsafe void FreePointer() {
            Module1.FreeNativePointer(_ptr);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            FreePointer();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    internal class UnicodeStringHandle : context_node_base, System.IDisposable {
        /// <summary>
        /// Address of the UTF-16 copy; IntPtr.Zero once it has been freed.
        /// </summary>
        private System.IntPtr _ip;
        /// <summary>
        /// Copies _from_object into HGlobal memory as UTF-16 and writes that address into the
        /// caller's slot, which stays valid only until this handle is disposed.
        /// </summary>
        public unsafe UnicodeStringHandle(char** _to_object, string _from_object) {
            _ip = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }
        /// <summary>
        /// Zeroing _ip after freeing makes later Dispose calls skip the free instead of releasing
        /// the same block again.
        /// </summary>
        private void FreeString() {
            if (_ip != System.IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
                _ip = System.IntPtr.Zero;
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            FreeString();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    /// <summary>
    /// Defines a lifetime scope. Each instance joins a per-thread stack when constructed and
    /// collects the wrappers created while it is topmost. Instances must be disposed in reverse
    /// creation order and on the thread that created them.
    /// </summary>
    public class WrapperLifetimeManager : System.IDisposable {
        [System.ThreadStatic]
        private static System.Collections.Generic.List<WrapperLifetimeManager> managerStack;
        /// <summary>
        /// Set once Release has popped this manager; every later Dispose call then does nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Wrappers collected while this manager was topmost, newest at index 0.
        /// </summary>
        private System.Collections.Generic.List<WrapperBase> managedInstances;
        /// <summary>
        /// Runs as the very last step of Release, after all collected wrappers have been disposed.
        /// </summary>
        private System.Action shutdownCallback;
        /// <summary>
        /// Chains to the parameterless constructor, which already pushes this manager. If the body
        /// throws, the finally disposes the instance so it is popped again and does not linger on
        /// the stack.
        /// </summary>
        public WrapperLifetimeManager(System.Action cleanupAction) : this() {
            bool succeeded = false;
            try {
                shutdownCallback = cleanupAction;
                succeeded = true;
            } finally {
                if (!succeeded) {
                    ((System.IDisposable)this).Dispose();
                }
            }
        }
        public WrapperLifetimeManager() {
            managedInstances = new System.Collections.Generic.List<WrapperBase>();
            disposed = false;
            ManagerStack.Add(this);
        }
        /// <summary>
        /// The order matters. Popping first means a manager that is not topmost throws before
        /// anything changes, so disposed stays false. Setting the flag before disposing wrappers
        /// makes a re-entrant Dispose of this manager return at once.
        /// </summary>
        private void Release() {
            if (!disposed) {
                Pop(this);
                disposed = true;
                DisposeManagedInstances();
                if (shutdownCallback != null) {
                    shutdownCallback();
                }
            }
        }
        /// <summary>
        /// Inserts at the front of the topmost manager's list so disposal runs newest first; with
        /// no manager on this thread, the instance is tracked by none.
        /// </summary>
        public static void Collect(WrapperBase instance) {
            if (ManagerStack.Count != 0) {
                ManagerStack[ManagerStack.Count - 1].managedInstances.Insert(0, instance);
            }
        }
        private static System.Collections.Generic.List<WrapperLifetimeManager> ManagerStack {
            get {
                if (managerStack == null) {
                    managerStack = new System.Collections.Generic.List<WrapperLifetimeManager>();
                }
                return managerStack;
            }
        }
        private static void Push(WrapperLifetimeManager manager) {
            ManagerStack.Add(manager);
        }
        /// <summary>
        /// Only the topmost manager may leave. Disposing an outer scope before an inner one, or
        /// disposing on another thread whose stack differs, throws InvalidOperationException.
        /// </summary>
        private static void Pop(WrapperLifetimeManager manager) {
            if (ManagerStack.Count == 0) {
                throw new System.InvalidOperationException("Cannot dispose unknown WrapperLifetimeManager instance");
            }
            if (ManagerStack[ManagerStack.Count - 1] != manager) {
                throw new System.InvalidOperationException("Cannot dispose other then topmost WrapperLifetimeManager instance");
            }
            ManagerStack.RemoveAt(ManagerStack.Count - 1);
        }
        private void CollectOnDispose(WrapperBase instance) {
            managedInstances.Insert(0, instance);
        }
        /// <summary>
        /// Wrappers without IDisposable are skipped but still cleared from the list; an exception
        /// from one Dispose ends the loop and skips the Clear.
        /// </summary>
        private void DisposeManagedInstances() {
            foreach (WrapperBase instance in managedInstances) {
                System.IDisposable disposable = instance as System.IDisposable;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
            managedInstances.Clear();
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            Release();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Per-type map from a native address to its wrapper.
    /// </summary>
    internal class InstanceDictionary : System.Collections.Generic.Dictionary<System.IntPtr, WrapperBase> {
        public InstanceDictionary() {
        }
    }
    /// <summary>
    /// Maps a type name to that type's address map, so one address can carry a separate wrapper
    /// under each type name.
    /// </summary>
    internal class TypeDictionary : System.Collections.Generic.Dictionary<string, InstanceDictionary> {
        public TypeDictionary() {
        }
    }
    public abstract partial class WrapperBase {
        /// <summary>
        /// Shared by all threads and wrapper types; the methods below read and change it only while
        /// holding typeDictionaryMutex.
        /// </summary>
        private static TypeDictionary typeDictionary = new TypeDictionary();
        private static System.Threading.Mutex typeDictionaryMutex = new System.Threading.Mutex();
        /// <summary>
        /// True means the wrapper is responsible for the native object's lifetime; the constructor
        /// sets true and GetOrCreateWrapper overrides it only for wrappers it creates.
        /// </summary>
        private bool manageWrappeeLifetime;
        /// <summary>
        /// ANSI strings handed out by AllocateAndRegisterPChar that this wrapper still owns and
        /// must free.
        /// </summary>
        private System.Collections.Generic.IList<System.IntPtr> pCharList;
        public abstract System.IntPtr GetWrappedNativeInstance();
        /// <summary>
        /// GetOrCreateWrapper calls this immediately after construction, before the ownership flag
        /// and OnWrapperCreated.
        /// </summary>
        protected abstract void SetWrappedNativeInstance(System.IntPtr nativeInst);
        public void ManageWrappeeLifetime([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool doManageWrappeeLifetime) {
            manageWrappeeLifetime = doManageWrappeeLifetime;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsManagingWrappeeLifetime() {
            return manageWrappeeLifetime;
        }
        /// <summary>
        /// Every wrapper, including those built through Activator, is collected here by the current
        /// thread's topmost lifetime manager, before any native instance is set.
        /// </summary>
        protected WrapperBase() {
            manageWrappeeLifetime = true;
            pCharList = new System.Collections.Generic.List<System.IntPtr>();
            WrapperLifetimeManager.Collect(this);
        }
        protected virtual void DisposeBaseTypes() {
        }
        protected virtual void OnWrapperCreated() {
        }
        /// <summary>
        /// Returns null for a zero address, the registered wrapper when one exists under typeName,
        /// and otherwise a new TWrapper. An existing wrapper comes back unchanged, so
        /// manageWrappeeLifetime affects only new wrappers. The final cast throws
        /// InvalidCastException if the registered wrapper is not a TWrapper.
        /// </summary>
        public static TWrapper GetOrCreateWrapper<TWrapper>(string typeName, nint nativeInst, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool manageWrappeeLifetime) where TWrapper : WrapperBase {
            if (nativeInst == System.IntPtr.Zero) {
                return null;
            }
            WrapperBase wrapper = GetRegisteredWrapper(typeName, nativeInst);
            if (wrapper == null) {
                // Passing true lets Activator call the protected parameterless constructors that
                // the wrapper classes declare; this method itself never calls RegisterWrapper for
                // the new wrapper.
                wrapper = (WrapperBase)System.Activator.CreateInstance(typeof(TWrapper), true);
                wrapper.SetWrappedNativeInstance(nativeInst);
                wrapper.ManageWrappeeLifetime(manageWrappeeLifetime);
                // OnWrapperCreated runs last, once the native instance and ownership flag are in
                // place.
                wrapper.OnWrapperCreated();
            }
            return (TWrapper)wrapper;
        }
        /// <summary>
        /// Throws when a wrapper is already registered for this typeName and address. The lookup
        /// acquires and releases the mutex, and the insert then acquires it again.
        /// </summary>
        protected static void RegisterWrapper(string typeName, System.IntPtr nativeInst, WrapperBase wrapper) {
            if (GetRegisteredWrapper(typeName, nativeInst) != null) {
                throw new System.Exception("Multiple CLR wrappers for one native instance not allowed!");
            }
            typeDictionaryMutex.WaitOne();
            try {
                GetInstanceDictionary(typeName)[nativeInst] = wrapper;
            } finally {
                typeDictionaryMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Removing an address that was never registered does nothing beyond creating an empty
        /// per-type map for an unseen typeName.
        /// </summary>
        protected static void UnregisterWrapper(string typeName, System.IntPtr nativeInst) {
            typeDictionaryMutex.WaitOne();
            try {
                GetInstanceDictionary(typeName).Remove(nativeInst);
            } finally {
                typeDictionaryMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Returns null when nothing is registered; the lookup also adds an empty per-type map for
        /// a typeName it has not seen.
        /// </summary>
        protected static WrapperBase GetRegisteredWrapper(string typeName, System.IntPtr nativeInst) {
            WrapperBase wrapper = null;
            typeDictionaryMutex.WaitOne();
            try {
                if (!GetInstanceDictionary(typeName).TryGetValue(nativeInst, out wrapper)) {
                    wrapper = null;
                }
            } finally {
                typeDictionaryMutex.ReleaseMutex();
            }
            return wrapper;
        }
        /// <summary>
        /// Null gives IntPtr.Zero with nothing tracked. Any other value yields an ANSI copy kept in
        /// pCharList until FreeRegisteredPChar or FreeAllRegisteredPChars releases it.
        /// </summary>
        protected System.IntPtr AllocateAndRegisterPChar(string value) {
            if (value == null) {
                return new System.IntPtr(0);
            }
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);
            pCharList.Add(ptr);
            return ptr;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected bool FreeRegisteredPChar(System.IntPtr ptr) {
            if (ptr == System.IntPtr.Zero) {
                return false;
            }
            bool removed = pCharList.Remove(ptr);
            if (removed) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }
            return removed;
        }
        /// <summary>
        /// Frees every tracked string and empties the list, so pointers returned earlier must not
        /// be used afterwards.
        /// </summary>
        protected void FreeAllRegisteredPChars() {
            foreach (System.IntPtr ptr in pCharList) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }
            pCharList.Clear();
        }
        /// <summary>
        /// Callers must hold typeDictionaryMutex, because this may add an entry to the shared
        /// typeDictionary.
        /// </summary>
        private static InstanceDictionary GetInstanceDictionary(string typeName) {
            InstanceDictionary instances = null;
            if (!typeDictionary.TryGetValue(typeName, out instances)) {
                instances = new InstanceDictionary();
                typeDictionary[typeName] = instances;
            }
            return instances;
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.TL {
    /// <summary>
    /// The values are static fields set in the static constructor, not constants, so code may
    /// change them at run time.
    /// </summary>
    public class TLDefines {
        public static ushort WRAP_TLOF_ENUMERATION_SHORT;
        public static ushort WRAP_TLOF_ENUMERATION_LONG;
        public static ushort WRAP_TLOF_ORNT_LEFT;
        public static ushort WRAP_TLOF_ORNT_RIGHT;
        protected TLDefines() {
        }
        static TLDefines() {
            WRAP_TLOF_ORNT_RIGHT = 1;
            WRAP_TLOF_ORNT_LEFT = 0;
            WRAP_TLOF_ENUMERATION_LONG = 1;
            WRAP_TLOF_ENUMERATION_SHORT = 0;
        }
    }
    public class TLConstants {
        public const int TLIOk = 0;
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class TLOutputFormatWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        /// <summary>
        /// The native object this wrapper stands for; null until SetWrappedNativeInstance assigns
        /// it.
        /// </summary>
        private unsafe void* nativeInstance;
        protected unsafe TLOutputFormatWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        /// <summary>
        /// Both Dispose() and a direct call with false run ReleaseNativeInstance(); the disposing flag is never
        /// checked.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
    /// <summary>
    /// The protected constructor means instances are created through GetOrCreateWrapper, which can
    /// reach non-public constructors.
    /// </summary>
    public class TLOutputFormat : Torderel.Pws.Lug.Wrap.TLOutputFormatWrapper {
        protected TLOutputFormat() {
        }
        public enum EDevice {
            ePrinter = 0,
            eScreen = 1,
            eLCL = eScreen,
            CS_LEVEL = 2,
        }
        public enum EOutputFormatType {
            eDefault = 0,
            OFT_NATURAL = eDefault,
            WRAP_FORMAT_STANDARD = eDefault,
            eDate = 1,
            eTime = 2,
            eNumeric = 3,
            eAlphaNum = 4,
            eEnumeration = 5,
        }
        public enum EVersal {
            eMixed = 0,
            WRAP_VERSAL_AUTO = eMixed,
            eLower = 1,
            eUpper = 2,
            eFullAscii = 3,
        }
    }
    /// <summary>
    /// Holds only enums and a protected constructor; it does not derive from WrapperBase, so no
    /// lifetime manager ever collects it.
    /// </summary>
    public partial class TLProgVariantenInfo {
        protected TLProgVariantenInfo() {
        }
        public enum EnumBepreisung {
            ePauschal = 0,
            eANBezogen = 1,
        }
        public enum EnumFunktionalitaet {
            eNormallohn = 0,
            eBaulohn = 1,
        }
        public enum EnumVariantenGruppe {
            eGruppeClassic = 0,
            eGruppeComfort = 1,
            eGruppeNichtCompact = 2,
            eGruppeCompact = 3,
            ProgvGrpVollformular = 4,
            ProgvGrpStammdaten = 5,
            ProgvGrpMiniformular = 6,
        }
        public enum EnumWelt {
            eWin32 = 0,
            ePro = 1,
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.MELI {
    public class MELIDefines {
        /// <summary>
        /// Default width for the MELIMessageList overloads that take none; because it is a mutable
        /// static field, changing it changes those defaults everywhere.
        /// </summary>
        public static int cDefaultMessageLineLength = 0;
        protected MELIDefines() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class MELIMessageWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        protected unsafe MELIMessageWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // Same pattern as the other wrappers: ReleaseNativeInstance() runs whatever value disposing has.
            ReleaseNativeInstance();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.MELI {
    public class MELIMessage : Torderel.Pws.Lug.Wrap.MELIMessageWrapper {
        protected MELIMessage() {
        }
        /// <summary>
        /// Reads the first 4 bytes of the native message as an int and casts them to EMsgType, so
        /// values without a named member come back as raw numbers.
        /// </summary>
        public unsafe MELIMessage.EMsgType Type {
            get {
                return (MELIMessage.EMsgType)(*(int*)GetTypedWrappedNativeInstance());
            }
        }
        /// <summary>
        /// Reads the int at byte offset 4 and reinterprets its bits as uint, so a stored -1 comes
        /// back as 4294967295.
        /// </summary>
        public unsafe uint Number {
            get {
                return (uint)(*(int*)((byte*)GetTypedWrappedNativeInstance() + 4));
            }
        }
        public enum EMsgType {
            eStatus = 64,
            eNote = 268435520,
            MsgTypeInformation = eNote,
            eRecoveryNote = 536870960,
            eWarning = 805306416,
            MsgTypeWarning = eWarning,
            melimsgtype_Meldung = eWarning,
            eError = 1073741872,
            melimsgtype_FehlerNormal = eError,
            eMsgType_MB_Mask = 268435455,
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class MELIMessageListWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        protected unsafe MELIMessageListWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // As in the other wrappers, ReleaseNativeInstance() runs whatever value disposing has.
            ReleaseNativeInstance();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.MELI {
    public partial class MELIMessageList : Torderel.Pws.Lug.Wrap.MELIMessageListWrapper {
        protected MELIMessageList() {
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetMultiMessageText(out string ret) {
            string lineSeparator = "\n-----\n";
            // The cast to ushort keeps only the low 16 bits: a default of 70000 would turn into a
            // width of 4464.
            ushort width = (ushort)MELIDefines.cDefaultMessageLineLength;
            // The shorter overloads fill in the dashed separator, the default width, no help id
            // and eAction alone.
            return GetMultiMessageText(out ret, lineSeparator, width, null, EMsgParameter.eAction);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetMultiMessageText(out string ret, string lineSeparator) {
            ushort width = (ushort)MELIDefines.cDefaultMessageLineLength;
            return GetMultiMessageText(out ret, lineSeparator, width, null, EMsgParameter.eAction);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetMultiMessageText(out string ret, string lineSeparator, ushort width) {
            return GetMultiMessageText(out ret, lineSeparator, width, null, EMsgParameter.eAction);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetMultiMessageText(out string ret, string lineSeparator, ushort width, string helpId) {
            return GetMultiMessageText(out ret, lineSeparator, width, helpId, EMsgParameter.eAction);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetText(int index, ref string text) {
            ushort width = (ushort)MELIDefines.cDefaultMessageLineLength;
            // The GetText overloads default to eBlankLines | eAction, which is 1 | 2 = 3, whereas
            // GetMultiMessageText defaults to eAction alone.
            return GetText(index, out text, width, null, EMsgParameter.eBlankLines | EMsgParameter.eAction);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetText(int index, out string text, ushort width) {
            return GetText(index, out text, width, null, EMsgParameter.eBlankLines | EMsgParameter.eAction);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetText(int index, out string text, ushort width, string helpId) {
            return GetText(index, out text, width, helpId, EMsgParameter.eBlankLines | EMsgParameter.eAction);
        }
        /// <summary>
        /// Combined values are unions of the single flags: eFillAndShow is eFill | eShow = 3, and
        /// eFillShowDelete adds eDelete for 7.
        /// </summary>
        public enum EMsgListAction : ushort {
            eNoAction = 0,
            emlSilentIgnore = eNoAction,
            eFill = 1,
            eShow = 2,
            eDelete = 4,
            eFillAndShow = 3,
            eFillShowDelete = 7,
        }
        /// <summary>
        /// Single-bit flags that can be combined, as the GetText defaults do.
        /// </summary>
        public enum EMsgParameter : ushort {
            eNone = 0,
            eBlankLines = 1,
            eAction = 2,
            eStars = 4,
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    public class OMDefines {
        /// <summary>
        /// WRAP_OM_INVALID_DB is 0, but WRAP_OM_INVALID_HDB is -1 and WRAP_OM_DEFAULT_HDB is -2, so
        /// checks on DB and HDB values need different sentinels; the three end-of-file codes all
        /// equal 9.
        /// </summary>
        public const int WRAP_OM_INVALID_DB = 0;
        public const int WRAP_OM_INVALID_HDB = -1;
        public const int WRAP_OM_DEFAULT_HDB = -2;
        public const int WRAP_DB_OK = 0;
        public const int WRAP_DB_EOF = 9;
        public const int WRAP_B_ERR_END_OF_FILE = 9;
        public const int WRAP_B_EOF = 9;
        protected OMDefines() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class OMKeyIdWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        protected unsafe OMKeyIdWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // As in the other wrappers, ReleaseNativeInstance() runs whatever value disposing has.
            ReleaseNativeInstance();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    public class OMKeyId : Torderel.Pws.Lug.Wrap.OMKeyIdWrapper {
        protected OMKeyId() {
        }
    }
    public partial class OMMeta {
        public OMMeta() {
        }
        /// <summary>
        /// Each member is a single bit, so kinds combine with | and are tested with &amp;. The
        /// upper members pass 32 bits (eHistList is 2 to the 34th), which is why the enum is backed
        /// by ulong.
        /// </summary>
        public enum EType : ulong {
            eObject = 1ul,
            eAddressable = 2ul,
            eDataType = 4ul,
            eOwner = 8ul,
            eAggregate = 16ul,
            ePersAgg = 32ul,
            eDynAgg = 64ul,
            eOptPersAgg = 128ul,
            eReference = 256ul,
            eCoPersAgg = 512ul,
            eArray = 1024ul,
            eObjectId = 2048ul,
            eStorableSet = 4096ul,
            eOwnerSet = 8192ul,
            eKeySet = 16384ul,
            eOwnerElement = 32768ul,
            eDataTypeNum = 65536ul,
            eDataTypeAlpha = 131072ul,
            eDataTypeDate = 262144ul,
            eDataTypeTime = 524288ul,
            eDataTypeEnum = 1048576ul,
            eHistArray = 2097152ul,
            eHistPersAgg = 4194304ul,
            eViewPersAgg = 8388608ul,
            eDataTypeBin = 16777216ul,
            eDatenbereichPersAgg = 33554432ul,
            eDataTypeDateTime = 67108864ul,
            eDataTypeXml = 134217728ul,
            ePersistenteAggregate = 268435456ul,
            eProtokollPersistenteAggregate = 536870912ul,
            eAggregateList = 1073741824ul,
            eCollection = 2147483648ul,
            eHistCollection = 4294967296ul,
            eHistCollectionElement = 8589934592ul,
            eHistList = 17179869184ul,
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class OMAttriplexWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        protected unsafe OMAttriplexWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // As in the other wrappers, ReleaseNativeInstance() runs whatever value disposing has.
            ReleaseNativeInstance();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    public class OMAttriplex : Torderel.Pws.Lug.Wrap.OMAttriplexWrapper {
        protected OMAttriplex() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class OMCheckIntensityWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        protected unsafe OMCheckIntensityWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // As in the other wrappers, ReleaseNativeInstance() runs whatever value disposing has.
            ReleaseNativeInstance();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    public class OMCheckIntensity : Torderel.Pws.Lug.Wrap.OMCheckIntensityWrapper {
        protected OMCheckIntensity() {
        }
        /// <summary>
        /// The members are distinct single bits 1, 2, 4 and 8, so they can be combined and tested
        /// with &amp;.
        /// </summary>
        public enum ECheckIntensity {
            eLow = 1,
            eMedium = 2,
            eHigh = 4,
            eMask = 8,
            OM_SAA_QUICKCHECK = eLow,
            eCIntensTruncSloppy = eLow,
            WITH_OBJ_CLASS_SDK_CHECKS = eMedium,
            IntensityNodeCompletenessRelationCheck = eHigh,
            ALL = eLow | eMedium | eHigh | eMask,
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class OMUniqueIdWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        protected unsafe OMUniqueIdWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // As in the other wrappers, ReleaseNativeInstance() runs whatever value disposing has.
            ReleaseNativeInstance();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    public partial class OMUniqueId : Torderel.Pws.Lug.Wrap.OMUniqueIdWrapper {
        protected OMUniqueId() {
        }
        /// <summary>
        /// Converts through Value(); a null OMUniqueId throws NullReferenceException because inst
        /// is dereferenced.
        /// </summary>
        public static implicit operator uint(OMUniqueId inst) {
            return inst.Value();
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class OMObjectWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        protected unsafe OMObjectWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // As in the other wrappers, ReleaseNativeInstance() runs whatever value disposing has.
            ReleaseNativeInstance();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace Torderel.Pws.Lug.Wrap.OM {
    public class OMObject : Torderel.Pws.Lug.Wrap.OMObjectWrapper {
        protected OMObject() {
        }
    }
}
namespace Torderel.Pws.Lug.Wrap {
    public partial class OMAddressableWrapper : WrapperBase, System.IDisposable {
        private bool disposed;
        private unsafe void* nativeInstance;
        protected unsafe OMAddressableWrapper() {
            nativeInstance = null;
            disposed = false;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // As in the other wrappers, ReleaseNativeInstance() runs whatever value disposing has.
            ReleaseNativeInstance();
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
