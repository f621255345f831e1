/*
 * The other half of the module's global functions and variables: the C++ functions that the decompiled
 * Module1 calls but does not hold (vector, string and allocator internals, the conversion of a native backup
 * entry into a managed one, the status forwarding of the three handler classes, the C++/CLI start-up and
 * lock helpers) and the start-up state. Only native code calls into the module; the functions are declared
 * as the file's other native functions are, their bodies being native code.
 */
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    #region Variables
    /// <summary>
    /// These statics start as false and 0, as every static field does, until native code sets them.
    /// </summary>
    internal static bool axi;

    internal static bool axk;

    internal static int domainCount;

    internal static bool axo;

    internal static bool axr;

    /// <summary>
    /// The onexit begin and end fields share the type delegate*&lt;void&gt;*, a pointer to pointers
    /// to functions that take and return nothing.
    /// </summary>
    internal static unsafe delegate*<void>* __onexitbegin_m;

    internal static uint __exit_list_size_m;

    internal static unsafe delegate*<void>* __onexitend_m;

    /// <summary>
    /// A uint matches the 32-bit DWORD reason code that Windows passes to DllMain.
    /// </summary>
    internal static uint __scrt_native_dllmain_reason;

    /// <summary>
    /// Starts as the enum value 0 until native start-up code assigns it.
    /// </summary>
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    #endregion

    #region Native functions
    /// <summary>
    /// None of these externs has a managed body or a DllImport. MethodImplOptions.Unmanaged marks
    /// the body as native code within this image, PreserveSig keeps the signature exactly as
    /// declared with no HRESULT rewriting, and SuppressUnmanagedCodeSecurity skips the
    /// unmanaged-code permission check on each call. Each handler kind has three ReportStatus
    /// overloads, which take the handler as t and the status as a CallbackHandlerStatusCode
    /// pointer, a CException pointer, or an int pointer with error text.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ProductivityHandlerBaseReportStatus(c.ba* t, BAMI.CallbackHandlerStatusCode* statusCode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ProductivityHandlerBaseReportStatus(c.ba* t, CException* pException);

    /// <summary>
    /// sbyte* is how a C++ char* appears in C#, so errorText is native narrow text, not a managed
    /// string; statusCode is passed by pointer as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ProductivityHandlerBaseReportStatus(c.ba* t, int* statusCode, sbyte* errorText);

    /// <summary>
    /// The same three status forms as ProductivityHandlerBaseReportStatus, here for a c.bc*
    /// handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DataHandlerBaseReportStatus(c.bc* t, BAMI.CallbackHandlerStatusCode* statusCode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DataHandlerBaseReportStatus(c.bc* t, CException* pException);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DataHandlerBaseReportStatus(c.bc* t, int* statusCode, sbyte* errorText);

    /// <summary>
    /// The same three forms again, for a c.be* handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void HistHandlerBaseReportStatus(c.be* t, BAMI.CallbackHandlerStatusCode* statusCode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void HistHandlerBaseReportStatus(c.be* t, CException* pException);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void HistHandlerBaseReportStatus(c.be* t, int* statusCode, sbyte* errorText);

    /// <summary>
    /// EmplaceBackWithUnusedCapacity and the first EmplaceReallocate both take a std.bg* and a
    /// std.ao* argument, the same pointer type that ToManagedBackupEntry converts; only
    /// EmplaceReallocate also takes a _Where position.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EmplaceBackWithUnusedCapacity(std.bg* t, std.ao* _Arg);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void baj();

    /// <summary>
    /// Capacities and counts in this class are uint, so sizes here are 32-bit and no value above
    /// uint.MaxValue can be passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Reallocate(std.bg* t, uint _Newcapacity);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void bam();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Reallocate(std.an* t, uint _Newcapacity);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EmplaceReallocate(std.bg* t, std.ao* _Where, std.ao* _Arg);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bbq(std.bg* t);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdd(c.d.__l2.am* t, std.ar* _Xlen);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfo(std.bu* t);

    /// <summary>
    /// The length comes from _Count, not from a terminating zero byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe string ToManagedString(sbyte* _from_object, uint _Count);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseReference(uint _Bytes);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bkh(std.go* t);

    /// <summary>
    /// The MoveAssign and CopyAssign overloads all take the target first and the source second,
    /// both by pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MoveAssign(std.aq* t, std.aq* other);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void bky();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MoveAssign(std.basic_string* t, std.basic_string* other);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bma(std.gw* t);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bmy(std.ho* t);

    /// <summary>
    /// Assign and WriteString both take a pointer and a count and return a pointer of the type they
    /// act on, so the result can feed the next call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_string* Assign(std.basic_string* t, sbyte* _Ptr, uint _Count);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream* WriteString(std.basic_ostream* _Ostr, sbyte* _Data, uint _Size);

    /// <summary>
    /// Returns a managed CommunicationCenterBackupEntry built from the entry argument; Destruct
    /// below takes the separate BAMI.CCBackupEntry type.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterBackupEntry ToManagedBackupEntry(std.ao* entry);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Destruct(BAMI.CCBackupEntry* t);

    /// <summary>
    /// container is an untyped void*, so nothing at the call checks what it points to;
    /// GetProductivities has the same shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GetPackageDescriptions(void* container, TL.Collections.fw* pckgDescCollection);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void box(TL.Collections.f.__l2.il* t, std.fx* _Al);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void boy(TL.Collections.e.__l2.im* t, std.fx* _Al);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bpk(std.ip* t);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bpo(std.gi* t);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyConstruct(BAMI.TechnicalEntity* _Ptr, BAMI.TechnicalEntity* _Val);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyEntities(BAMI.TechnicalEntity* _First, BAMI.TechnicalEntity* _Last, std.it* _Al);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EmplaceReallocate(std.ii* t, BAMI.TechnicalEntity* _Where, BAMI.TechnicalEntity* _Val);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeStorage(std.gz* t);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MoveAssign(std.fv* t, std.fv* other);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GetProductivities(void* container, TL.Collections.at* pCollection);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cbq(TL.Collections.h.__l2.ac* t, std.ar* _Xlen);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cbr(TL.Collections.g.__l2.ad* t, std.ar* _Xlen);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyConstruct(std.gz* t, std.gz* _Right);

    /// <summary>
    /// The forward_iterator_tag is passed by value only to select this overload form and carries no
    /// data; the range itself is given by the byte pointers _First and _Last.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignRange(std.gz* t, byte* _First, byte* _Last, std.forward_iterator_tag tag);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern bool ccs();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern bool cct();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ccw();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cdk(b.LanguageSupport* t);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cdn();

    /// <summary>
    /// StoreLockObject and GetLockObject are the only members here typed with object;
    /// DestroyLockObject takes no argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void StoreLockObject(object value);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern object GetLockObject();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DestroyLockObject();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyAssign(std.fi* t, std.fi* source);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyAssign(std.gx* t, std.gx* source);

    /// <summary>
    /// Both exit callbacks take and return nothing, which is the same signature as the entries that
    /// the onexit fields point to.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _app_exit_callback();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _exit_callback();
    #endregion
}
