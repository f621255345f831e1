/*
 * Lets native handler and dialog objects reach managed handler interfaces and parameter objects
 * through GCHandle slots stored inside native memory. It supports that bridge with unmanaged entry
 * points, field-by-field copies of native records at fixed byte offsets, narrow-to-managed string
 * conversion, growable native buffers and list nodes. A native callback arrives with a pointer
 * into a native object, steps back to the slot holding a GCHandle, and calls the managed target.
 * Startup runs Initialize, which counts the domain and records a failure message before each
 * stage, while DomainUnload and Cleanup undo that work. Exit callbacks are kept in an HGlobal
 * array whose begin and end pointers are stored encoded and are only changed while holding a
 * reference-counted lock.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    #region Imports
    /// <summary>
    /// Reverses EncodePointer. _atexit_helper decodes the stored begin and end of an exit list
    /// before growing or appending to it, so a stored bound only makes sense if it came from
    /// EncodePointer in the same process.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// The exit-list setup and _atexit_helper store list bounds only in encoded form, so every
    /// reader has to decode them before use.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* _Ptr);
    #endregion

    #region Pinvoke Stubs
    /// <summary>
    /// Declared with MethodImplOptions.Unmanaged and no DllImport, so the implementation is native
    /// code and no library is named here; the other stubs declared this way follow the same
    /// pattern.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe c.RequestCCHistHandlerInternal* InitRequestCCHistHandlerInternal(c.RequestCCHistHandlerInternal* handler);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe c.RequestCCDataHandlerInternal* InitRequestCCDataHandlerInternal(c.RequestCCDataHandlerInternal* handler);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe c.RequestProductivityHandlerInternal* InitRequestProductivityHandlerInternal(c.RequestProductivityHandlerInternal* handler);

    /// <summary>
    /// Every caller in this class passes a byte count computed as last minus first, never an
    /// element count.
    /// </summary>
    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* memArea, void* userInput, uint numBytes);

    [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* pExceptionObj, int rethrow);

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* pExceptionObj);

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* pExceptionObj, void* pExcContext);

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* ppExcept, void* pType, int adjectives, void* pfnCapture);

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void raiseError(sbyte* message);

    /// <summary>
    /// Used by every Allocate overload for requests under 4096 bytes and by AllocateAligned for the
    /// padded block; only AllocateAligned checks the result for zero.
    /// </summary>
    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* new_(uint _Size);

    [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint codePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void deleteArray(void* t, uint _Deallocate);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int compareEqual(byte* l, byte* r, byte n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int compareLessEqual(byte* l, byte* r, byte n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int compareLess(byte* l, byte* r, byte n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int compareGreaterEqual(byte* l, byte* r, byte n);

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void reportFatalError();

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* newArray(uint fsz);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void deleteArray(void* _ExceptionObject);

    /// <summary>
    /// Called twice per conversion. GetWideCharCount passes a null destination and zero length to
    /// learn the required size, and ConvertToWide then passes the real buffer. Both callers reject
    /// counts above int.MaxValue first, because the counts here are int.
    /// </summary>
    [DllImport("KERNEL32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MultiByteToWideChar(uint codePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar);

    /// <summary>
    /// AllocateAligned calls this when the padded allocation returns zero; the code after the call
    /// still returns null.
    /// </summary>
    [DllImport("MSVCR110", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// Takes the byte size of the block being freed. Callers pass 8, 12 or 16 to match the object
    /// or node size they handed out.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* block, uint size);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void queryStringLength(std.basic_string* text, uint* length);

    [DllImport("LugW32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool isTopicActive(int dsb, uint dsb2);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool zipManagerRun(TLZipManager* t, sbyte* FileName, TLProgress* progressFunc);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void zipManagerDestroy(TLZipManager* _t);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TLZipManager* zipManagerConstruct(TLZipManager* t, sbyte* FileName);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CStringT* constructCString(ATL.CStringT* t);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* getCStringBuffer(ATL.CSimpleStringT* t);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void destroyCString(ATL.CStringT* t);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TLThrowTec.CTLThrowExceptionTechnical* constructTechnicalException(TLThrowTec.CTLThrowExceptionTechnical* t, CLIPExParamsManaged* parameters);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void destroyTechnicalException(TLThrowTec.CTLThrowExceptionTechnical* t);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TLThrowTec.CTLThrowExceptionTechnical* constructTechnicalException(TLThrowTec.CTLThrowExceptionTechnical* t, sbyte* message);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void distributeLogMessage(TL.Logging.TLLogDistributor* t, TL.Logging.TLLogMessage* message);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TL.Logging.TLLogMessage* constructLogMessage(TL.Logging.TLLogMessage* t, std.basic_string* topic, TL.Logging.TLLogLevel level, std.basic_string* file, int line, std.basic_string* function, std.basic_string* text);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* egptr(std.basic_streambuf* t);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void destroyLogMessage(TL.Logging.TLLogMessage* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ios* constructIos(std.basic_ios* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.hw* constructOutputStream(std.hw* t, std.basic_streambuf* buffer, int mode);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_streambuf* constructStreamBuffer(std.basic_streambuf* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void destroyOutputStream(std.hw* t);

    /// <summary>
    /// PutBack calls this with -1 to move the read position back by one character before it may
    /// overwrite that character.
    /// </summary>
    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gbump(std.basic_streambuf* t, int offset);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* gptr(std.basic_streambuf* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void setp(std.basic_streambuf* t, sbyte* first, sbyte* next, sbyte* last);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void initStreamBuffer(std.basic_streambuf* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* pbase(std.basic_streambuf* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* pptr(std.basic_streambuf* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* eback(std.basic_streambuf* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void setg(std.basic_streambuf* t, sbyte* first, sbyte* next, sbyte* last);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void setp(std.basic_streambuf* t, sbyte* first, sbyte* last);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void destroyIos(std.basic_ios* t);

    /// <summary>
    /// IsLoggingEnabled chains getLogDistributor, getTopicName and this call, passing the default
    /// log level.
    /// </summary>
    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool isLogEnabled(TL.Logging.TLLogDistributor* t, std.basic_string* topic, TL.Logging.TLLogLevel level);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TL.Logging.TLLogDistributor* getLogDistributor();

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_string* getTopicName(TL.Logging.TLLogTopic* t, uint theme, uint subTheme);

    [DllImport("LugW32", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TL.Logging.TLLogTopic* getLogTopic();

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long width(std.ios_base* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream* flush(std.basic_ostream* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream* tie(std.basic_ios* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool uncaught_exception();

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool good(std.ios_base* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void osfx(std.basic_ostream* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flags(std.ios_base* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* epptr(std.basic_streambuf* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long sputn(std.basic_streambuf* t, sbyte* text, long count);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* nextPutPointer(std.basic_streambuf* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int sputc(std.basic_streambuf* t, sbyte character);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_streambuf* rdbuf(std.basic_ios* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte fill(std.basic_ios* t);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long width(std.ios_base* t, long newWidth);

    [DllImport("MSVCR110", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* data);

    [DllImport("MSVCR110", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

    [DllImport("MSVCP110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void setstate(std.basic_ios* t, int state, [MarshalAs(UnmanagedType.U1)] bool reraise);

    [DllImport("CLIPSQRC", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CStringT* assignCString(ATL.CStringT* t, char* pszSrc);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CStringT* constructCString(ATL.CStringT* t, sbyte* pszSrc);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CStringT* assignCString(ATL.CStringT* t, ATL.CStringT* str);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CStringT* assignCString(ATL.CStringT* t, sbyte* pszSrc);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CSimpleStringT* constructSimpleString(ATL.CSimpleStringT* t, ATL.IAtlStringMgr* manager);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void destroySimpleString(ATL.CSimpleStringT* t);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CStringT* constructCString(ATL.CStringT* t, ATL.CStringT* str);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* _Block);

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [DllImport("CLIPSQRC", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* _ExceptionPointers);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("MSVCR110", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint _Milliseconds);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();
    #endregion

    #region Methods
    /// <summary>
    /// Native history-handler callback. The GCHandle slot sits 12 bytes before the handler pointer,
    /// so t minus 12 is read as the slot. ToManagedBackupEntry turns the native entry into a managed
    /// CommunicationCenterBackupEntry, and the slot's target receives it. If the target is still
    /// null, as right after GcRootInit, the call throws NullReferenceException, because unlike
    /// DataHandlerAddUpdates it does not check for null.
    /// </summary>
    internal static unsafe void HistHandlerAddBackupEntry(c.RequestCCHistHandlerInternal* t, std.ao* entry)
    {
        Torderel.Pws.Lug.Bazi.CommunicationCenterBackupEntry backupEntry = ToManagedBackupEntry(entry);
        GcRootTarget((GcRootBackupEntryInfoHandler*)((byte*)t - 12)).AddBackupEntry(backupEntry);
    }

    /// <summary>
    /// Reads the RequestAllBackups property of the same slot target that HistHandlerAddBackupEntry
    /// uses, 12 bytes before t; the result goes back to native code as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HistHandlerRequestAllBackups(c.RequestCCHistHandlerInternal* t)
    {
        return GcRootTarget((GcRootBackupEntryInfoHandler*)((byte*)t - 12)).RequestAllBackups;
    }

    /// <summary>
    /// The report-status overloads only reinterpret t and forward it to HistHandlerBaseReportStatus. The three variants
    /// carry a status code, a native exception pointer, or a code plus narrow error text.
    /// </summary>
    internal static unsafe void HistHandlerReportStatus(c.RequestCCHistHandlerInternal* t, BAMI.CallbackHandlerStatusCode* statusCode)
    {
        HistHandlerBaseReportStatus((c.be*)t, statusCode);
    }

    internal static unsafe void HistHandlerReportStatus(c.RequestCCHistHandlerInternal* t, CException* pException)
    {
        HistHandlerBaseReportStatus((c.be*)t, pException);
    }

    internal static unsafe void HistHandlerReportStatus(c.RequestCCHistHandlerInternal* t, int* statusCode, sbyte* errorText)
    {
        HistHandlerBaseReportStatus((c.be*)t, statusCode, errorText);
    }

    /// <summary>
    /// Walks the native entry collection and hands each element to the managed data handler one at
    /// a time. The collection's first word points at a block whose first two words are the begin
    /// and end of the entries. Elements are 8 bytes apart, so with end 24 bytes past begin the loop
    /// converts three entries. A null handler, or begin equal to end, makes the call do nothing.
    /// </summary>
    internal static unsafe void DataHandlerAddUpdates(c.RequestCCDataHandlerInternal* t, std.aq* entryCollection)
    {
        Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler handler = GcRootTarget((GcRootBackupEntryDataHandler*)((byte*)t - 12));
        if (handler != null)
        {
            std.bg* entries = *(std.bg**)entryCollection;
            std.ao* entry = *(std.ao**)entries;
            std.ao* entryLast = *(std.ao**)((byte*)entries + 4);
            if (entry != entryLast)
            {
                do
                {
                    Torderel.Pws.Lug.Bazi.CommunicationCenterBackupEntry backupEntry = ToManagedBackupEntry(entry);
                    handler.AddUpdate(backupEntry);
                    // Advances by the 8-byte element stride. The loop stops only when it lands
                    // exactly on end, so end must be a whole number of strides past begin.
                    entry = (std.ao*)((byte*)entry + 8);
                }
                while (entry != entryLast);
            }
        }
    }

    /// <summary>
    /// Same forwarding pattern as the history handler, but to DataHandlerBaseReportStatus.
    /// </summary>
    internal static unsafe void DataHandlerReportStatus(c.RequestCCDataHandlerInternal* t, BAMI.CallbackHandlerStatusCode* statusCode)
    {
        DataHandlerBaseReportStatus((c.bc*)t, statusCode);
    }

    internal static unsafe void DataHandlerReportStatus(c.RequestCCDataHandlerInternal* t, CException* pException)
    {
        DataHandlerBaseReportStatus((c.bc*)t, pException);
    }

    internal static unsafe void DataHandlerReportStatus(c.RequestCCDataHandlerInternal* t, int* statusCode, sbyte* errorText)
    {
        DataHandlerBaseReportStatus((c.bc*)t, statusCode, errorText);
    }

    /// <summary>
    /// Forwarded to ProductivityHandlerBaseReportStatus; the productivity handler has only status reports here and no entry-adding
    /// callback.
    /// </summary>
    internal static unsafe void ProductivityHandlerReportStatus(c.RequestProductivityHandlerInternal* t, BAMI.CallbackHandlerStatusCode* statusCode)
    {
        ProductivityHandlerBaseReportStatus((c.ba*)t, statusCode);
    }

    internal static unsafe void ProductivityHandlerReportStatus(c.RequestProductivityHandlerInternal* t, CException* pException)
    {
        ProductivityHandlerBaseReportStatus((c.ba*)t, pException);
    }

    internal static unsafe void ProductivityHandlerReportStatus(c.RequestProductivityHandlerInternal* t, int* statusCode, sbyte* errorText)
    {
        ProductivityHandlerBaseReportStatus((c.ba*)t, statusCode, errorText);
    }

    /// <summary>
    /// Every ReleaseShared overload reads the word at offset 4 and passes it to ReleaseReference only when it is
    /// nonzero. An object whose second word is zero, such as an std.aq source after MoveConstruct,
    /// releases nothing, and the first word is never touched.
    /// </summary>
    internal static unsafe void ReleaseShared(std.ax* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    internal static unsafe void ReleaseShared(std.ay* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    internal static unsafe void ReleaseShared(std.az* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    /// <summary>
    /// Capacity is the word at offset 8 minus the word at offset 0, shifted right by 3 for 8-byte
    /// elements. For example, 80 bytes of storage is capacity 10, so a request for 12 reaches Reallocate
    /// while a request of 10 or less returns at once. Counts above 536870911, the largest whose
    /// byte size fits in 32 bits, go through baj first.
    /// </summary>
    internal static unsafe void Reserve(std.bg* t, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)((*(int*)((byte*)t + 8) - *(int*)t) >> 3))
        {
            if (_Newcapacity > 536870911u)
            {
                baj();
            }
            Reallocate(t, _Newcapacity);
        }
    }

    /// <summary>
    /// Compares the end-of-storage word at offset 8 with the end word at offset 4. When they differ
    /// there is spare room and EmplaceBackWithUnusedCapacity appends; otherwise EmplaceReallocate receives the current end as the insertion
    /// point.
    /// </summary>
    internal static unsafe void PushBackEntry(std.bg* t, std.ao* _Arg)
    {
        uint entryLast = *(uint*)((byte*)t + 4);
        if (*(uint*)((byte*)t + 8) != entryLast)
        {
            EmplaceBackWithUnusedCapacity(t, _Arg);
        }
        else
        {
            EmplaceReallocate(t, (std.ao*)entryLast, _Arg);
        }
    }

    internal static unsafe void ReleaseShared(std.ao* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    /// <summary>
    /// Same rule as the 8-byte Reserve, but for 4-byte elements: capacity is the byte span shifted
    /// right by 2, and the count limit is 1073741823.
    /// </summary>
    internal static unsafe void Reserve(std.an* t, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)((*(int*)((byte*)t + 8) - *(int*)t) >> 2))
        {
            if (_Newcapacity > 1073741823u)
            {
                bam();
            }
            Reallocate(t, _Newcapacity);
        }
    }

    /// <summary>
    /// GcRootValue and GcRootTarget behave the same: the slot's first 32-bit word is turned back
    /// into a GCHandle and its target is cast to the handler interface. A null target returns null,
    /// and a target of another type makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestProductivityInfoHandler GcRootValue(GcRootProductivityInfoHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.IRequestProductivityInfoHandler)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestProductivityInfoHandler GcRootTarget(GcRootProductivityInfoHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.IRequestProductivityInfoHandler)handleframe.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle without allocating a new one, so the slot must
    /// already hold a handle from GcRootInit. The same pointer is returned so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcRootProductivityInfoHandler* GcRootAssign(GcRootProductivityInfoHandler* root, Torderel.Pws.Lug.Bazi.IRequestProductivityInfoHandler t)
    {
        IntPtr handle = new IntPtr(*(int*)root);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so later reads find 0 instead of the released handle
    /// value. Each slot should be freed once.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void GcRootFree(GcRootProductivityInfoHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Only reinterprets the pointer; no allocator state is read or created.
    /// </summary>
    internal static unsafe std.bk* AsAllocator(std.bj* _Al)
    {
        return (std.bk*)_Al;
    }

    /// <summary>
    /// Reads the data-handler slot that DataHandlerAddUpdates finds 12 bytes before its native
    /// handler pointer.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler GcRootValue(GcRootBackupEntryDataHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler GcRootTarget(GcRootBackupEntryDataHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcRootBackupEntryDataHandler* GcRootAssign(GcRootBackupEntryDataHandler* root, Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler t)
    {
        IntPtr handle = new IntPtr(*(int*)root);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Target = t;
        return root;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootBackupEntryDataHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Backup-entry-info slot, the one that HistHandlerAddBackupEntry and
    /// HistHandlerRequestAllBackups resolve from t minus 12.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler GcRootValue(GcRootBackupEntryInfoHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler GcRootTarget(GcRootBackupEntryInfoHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcRootBackupEntryInfoHandler* GcRootAssign(GcRootBackupEntryInfoHandler* root, Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler t)
    {
        IntPtr handle = new IntPtr(*(int*)root);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Target = t;
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void GcRootFree(GcRootBackupEntryInfoHandler* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    internal static unsafe std.bo* AsAllocator(std.bn* _Al)
    {
        return (std.bo*)_Al;
    }

    /// <summary>
    /// Turns a count of 8-byte elements into a byte size. Counts above 536870911 would overflow the
    /// shift, so the size saturates to uint.MaxValue, and AllocateAligned keeps it saturated.
    /// Requests of 4096 bytes or more use AllocateAligned, smaller nonzero ones use new_, and zero
    /// returns null. Count 600 gives 4800 bytes and the aligned path; count 10 gives 80 bytes and
    /// new_.
    /// </summary>
    internal static unsafe std.ao* Allocate(std.bk* t, uint _Count)
    {
        uint bytes = _Count << 3;
        if (536870911u < _Count)
        {
            bytes = uint.MaxValue;
        }
        void* memory;
        if (bytes >= 4096u)
        {
            memory = AllocateAligned(bytes);
        }
        else if (bytes != 0u)
        {
            memory = new_(bytes);
        }
        else
        {
            memory = null;
        }
        return (std.ao*)memory;
    }

    /// <summary>
    /// Delegates to CopyInts, so the range is copied as raw bytes with no per-element handling.
    /// </summary>
    internal static unsafe void MoveRange(std.an* t, int* _First, int* _Last, int* _Dest)
    {
        CopyInts(_First, _Last, _Dest, (std.bo*)t);
    }

    /// <summary>
    /// 4-byte version of the 8-byte Allocate. Count 1024 gives exactly 4096 bytes and takes the
    /// aligned path; count 1023 gives 4092 bytes and uses new_.
    /// </summary>
    internal static unsafe int* Allocate(std.bo* t, uint _Count)
    {
        uint bytes = _Count << 2;
        if (1073741823u < _Count)
        {
            bytes = uint.MaxValue;
        }
        void* memory;
        if (bytes >= 4096u)
        {
            memory = AllocateAligned(bytes);
        }
        else if (bytes != 0u)
        {
            memory = new_(bytes);
        }
        else
        {
            memory = null;
        }
        return (int*)memory;
    }

    /// <summary>
    /// Delegates to DestroyEntries, reinterpreting the container as its allocator.
    /// </summary>
    internal static unsafe void DestroyRange(std.bg* t, std.ao* _First, std.ao* _Last)
    {
        DestroyEntries(_First, _Last, (std.bk*)t);
    }

    /// <summary>
    /// Left empty: int elements need no per-element cleanup.
    /// </summary>
    internal static unsafe void DestroyRange(std.an* t, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// Visits each 8-byte entry from first to last and releases the word at offset 4 of each
    /// through ReleaseReference when it is nonzero; the memory itself stays allocated. The cursor starts at
    /// offset 4, so the loop test subtracts 4 before comparing with the boundary. With three
    /// entries it reads offsets 4, 12 and 20 and stops when the cursor reaches 28. An empty range
    /// does nothing.
    /// </summary>
    internal static unsafe void DestroyEntries(std.ao* _First, std.ao* _Last, std.bk* _Al)
    {
        if (_First != _Last)
        {
            byte* _Next = (byte*)_First + 4;
            do
            {
                uint Bytes = *(uint*)_Next;
                if (Bytes != 0u)
                {
                    ReleaseReference(Bytes);
                }
                _Next = _Next + 8;
            }
            while (_Next - 4 != (byte*)_Last);
        }
    }

    /// <summary>
    /// Copies last minus first bytes to the destination and returns the position just past the
    /// copied block, so the caller can keep appending from there; the allocator argument is not
    /// used.
    /// </summary>
    internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest, std.bo* _Al)
    {
        uint Count = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, Count);
        return (int*)((byte*)_Dest + Count);
    }

    /// <summary>
    /// The entry vector starts 12 bytes into the object, and bbq receives that inner vector.
    /// </summary>
    internal static unsafe void DestroyEntryVector(std.bt* t)
    {
        bbq((std.bg*)((byte*)t + 12));
    }

    /// <summary>
    /// Grows capacity by half. The current capacity comes from the byte span shifted right by 3,
    /// although the local is named Size, and the requested size wins when it is larger. Capacity 10
    /// gives 15, so a request for 12 gets 15 and a request for 20 gets 20. If adding the half would
    /// pass 536870911, the request is returned unchanged.
    /// </summary>
    internal static unsafe uint GrowCapacity(std.bg* t, uint _Newsize)
    {
        uint Size = (uint)((*(int*)((byte*)t + 8) - *(int*)t) >> 3);
        uint _Capacity0 = Size >> 1;
        if (Size > 536870911u - _Capacity0)
        {
            return _Newsize;
        }
        uint _Capacity1 = _Capacity0 + Size;
        return (_Capacity1 >= _Newsize) ? _Capacity1 : _Newsize;
    }

    /// <summary>
    /// Same growth rule for 4-byte elements, with the guard at 1073741823; capacity 8 grows to 12.
    /// </summary>
    internal static unsafe uint GrowCapacity(std.an* t, uint _Newsize)
    {
        uint Size = (uint)((*(int*)((byte*)t + 8) - *(int*)t) >> 2);
        uint _Capacity0 = Size >> 1;
        if (Size > 1073741823u - _Capacity0)
        {
            return _Newsize;
        }
        uint _Capacity1 = _Capacity0 + Size;
        return (_Capacity1 >= _Newsize) ? _Capacity1 : _Newsize;
    }

    /// <summary>
    /// These Destruct overloads are empty, so destroying such an object through them releases
    /// nothing.
    /// </summary>
    internal static unsafe void Destruct(std.bt* t)
    {
    }

    internal static unsafe void Destruct(std.bs* t)
    {
    }

    internal static unsafe void Destruct(std.br* t)
    {
    }

    internal static unsafe void Destruct(std.bq* t)
    {
    }

    /// <summary>
    /// Passes the buffer's first three words to DestroyEntries as first, last and allocator, so
    /// only entries between the first two pointers are released.
    /// </summary>
    internal static unsafe void DestroyBuffer(std.bv* t)
    {
        DestroyEntries(*(std.ao**)t, *(std.ao**)((byte*)t + 4), *(std.bk**)((byte*)t + 8));
    }

    /// <summary>
    /// Frees the 8-byte object only when _Dealloc is true; with false the call has no effect.
    /// </summary>
    internal static unsafe void DeleteThis(std.bw* t, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(t, 8u);
        }
    }

    /// <summary>
    /// The payload starts after a 4-byte header, and InvokePayload uses the same offset.
    /// </summary>
    internal static unsafe void* GetPayload(std.bw* t)
    {
        return (byte*)t + 4;
    }

    /// <summary>
    /// Allocates a GCHandle with a null target and stores it in the slot's first word through
    /// ToInt32. GcRootAssign later fills in the target, and GcRootFree has to release the handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GcRootProductivityInfoHandler* GcRootInit(GcRootProductivityInfoHandler* t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)t = handle.ToInt32();
        return t;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GcRootBackupEntryDataHandler* GcRootInit(GcRootBackupEntryDataHandler* t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)t = handle.ToInt32();
        return t;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe GcRootBackupEntryInfoHandler* GcRootInit(GcRootBackupEntryInfoHandler* t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)t = handle.ToInt32();
        return t;
    }

    /// <summary>
    /// bdd receives the payload 4 bytes past the object, with the length argument unchanged.
    /// </summary>
    internal static unsafe void InvokePayload(std.bw* t, std.ar* _Xlen)
    {
        bdd((c.d.__l2.am*)((byte*)t + 4), _Xlen);
    }

    /// <summary>
    /// Moves one 8-byte entry into the slot at the current end. Both words are copied from the
    /// argument, the argument's words are then zeroed so it no longer releases anything, and end
    /// advances by 8. Spare capacity must already exist, because the end-of-storage word at offset
    /// 8 is never checked.
    /// </summary>
    internal static unsafe void EmplaceEntry(std.bv* t, std.ao* _Arg)
    {
        int* _Last = *(int**)((byte*)t + 4);
        _Last[0] = 0;
        _Last[1] = 0;
        _Last[0] = *(int*)_Arg;
        _Last[1] = *(int*)((byte*)_Arg + 4);
        *(int*)_Arg = 0;
        *(int*)((byte*)_Arg + 4) = 0;
        *(int*)((byte*)t + 4) = *(int*)((byte*)t + 4) + 8;
    }

    internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest)
    {
        uint Count = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, Count);
        return (int*)((byte*)_Dest + Count);
    }

    /// <summary>
    /// Always returns null, whatever type is asked for.
    /// </summary>
    internal static unsafe void* GetDeleter(std._Ref_count_base* t, type_info* type)
    {
        return null;
    }

    internal static unsafe void Destruct(std._Ref_count_base* t)
    {
    }

    /// <summary>
    /// Records the new length at offset 16 and writes a terminating zero at that index. The
    /// characters are inline at offset 0 while the capacity word at offset 20 is below 16, and
    /// behind the pointer at offset 0 otherwise. With capacity 15 and new size 5, byte 5 of the
    /// inline area becomes zero. The new size must not exceed the capacity.
    /// </summary>
    internal static unsafe void SetStringSize(std.basic_string* t, uint _Newsize)
    {
        *(int*)((byte*)t + 16) = (int)_Newsize;
        sbyte* pitem = (sbyte*)t;
        if (*(uint*)((byte*)t + 20) >= 16u)
        {
            pitem = *(sbyte**)t;
        }
        pitem[_Newsize] = 0;
    }

    /// <summary>
    /// A fixed limit that does not depend on the string.
    /// </summary>
    internal static unsafe uint MaxSize(std.basic_string* t)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Over-allocates by 35 bytes so that a 32-byte-aligned address can be cut from the block with
    /// room before it to store the block's address. For a block at 1000, 1000 plus 35 is 1035,
    /// clearing the low five bits gives 1024, and 1000 is written at 1020. The aligned address is
    /// always at least 4 bytes past the block start, and the requested size still ends before the
    /// padded end.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint Size)
    {
        uint total = Size + 35u;
        // If adding 35 wraps around, the total saturates to uint.MaxValue instead of requesting a
        // tiny block.
        if (total <= Size)
        {
            total = uint.MaxValue;
        }

        uint block = (uint)new_(total);
        if (block != 0u)
        {
            // 4294967264 is uint.MaxValue with the low five bits cleared, so the mask rounds down
            // to a multiple of 32.
            void* aligned = (void*)((block + 35u) & 4294967264u);
            *(int*)((byte*)aligned - 4) = (int)block;
            return aligned;
        }

        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    /// <summary>
    /// Counts bytes up to the terminating zero and passes the pointer and count to ToManagedString(sbyte*, uint). Null input
    /// returns null, an empty string passes a count of 0, and "abc" passes 3.
    /// </summary>
    internal static unsafe string ToManagedString(sbyte* _from_object)
    {
        if (_from_object == null)
        {
            return null;
        }
        sbyte* s = _from_object;
        if (*_from_object != 0)
        {
            do
            {
                s = s + 1;
            }
            while (*s != 0);
        }
        int count = (int)(s - _from_object);
        return ToManagedString(_from_object, (uint)count);
    }

    internal static unsafe void ReleaseShared(std.aw* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    internal static unsafe void ReleaseShared(std.av* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    internal static unsafe void ReleaseShared(std.au* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    internal static unsafe void DestroyException(std.bu* t)
    {
        bfo(t);
    }

    internal static unsafe void DestroyException(std.bp* t)
    {
        bfo((std.bu*)t);
    }

    internal static unsafe uint GetWideCharCount(sbyte* _str, uint _count)
    {
        // MultiByteToWideChar takes an int count, so larger counts are rejected before the call.
        if (_count > 2147483647u)
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");

        // A null destination with zero length asks MultiByteToWideChar for the required number of
        // wide characters without writing anything.
        uint bufferSize = (uint)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);

        // Empty input also yields zero, so zero counts as failure only when at least one byte was
        // supplied.
        if (bufferSize == 0u && _count != 0u)
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");

        // The extra slot leaves room for the terminator that ConvertToWide writes, so empty input
        // still needs 1.
        return bufferSize + 1u;
    }

    /// <summary>
    /// Releases the buffer whose pointer is the first word, through deleteArray; the object holding
    /// that pointer is not freed.
    /// </summary>
    internal static unsafe void FreeBuffer(msclr.interop.details.fd* t)
    {
        deleteArray(*(void**)t);
    }

    /// <summary>
    /// Converts into a buffer of a size the caller chose and terminates it. Success needs the
    /// written count to be below the buffer size so the terminator fits. With size 5, four
    /// converted characters end with dest[4] set to zero, while five fill the buffer and throw. A
    /// result of zero is accepted only when size is 1, which is what GetWideCharCount returns for
    /// empty input.
    /// </summary>
    internal static unsafe void ConvertToWide(char* _dest, uint _size, sbyte* _src, uint _count)
    {
        if (_size <= 2147483647u && _count <= 2147483647u)
        {
            uint bufferSize = (uint)MultiByteToWideChar(3u, 0u, _src, (int)_count, _dest, (int)_size);

            if (bufferSize < _size && (bufferSize != 0u || _size == 1u))
            {
                _dest[bufferSize] = '\0';
                return;
            }
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
    }

    /// <summary>
    /// Uses the stored length at offset 16 instead of scanning for a terminator, so embedded zero
    /// bytes are kept. The inline-or-pointer choice follows the capacity word at offset 20, as in
    /// SetStringSize.
    /// </summary>
    internal static unsafe string ToManagedString(std.basic_string* _from_obj)
    {
        uint length_prim = *(uint*)((byte*)_from_obj + 16);
        sbyte* bytes = (sbyte*)_from_obj;
        if (*(uint*)((byte*)_from_obj + 20) >= 16u)
        {
            bytes = *(sbyte**)_from_obj;
        }
        return ToManagedString(bytes, length_prim);
    }

    internal static unsafe string MarshalString(std.basic_string* value)
    {
        return ToManagedString(value);
    }

    internal static unsafe void ReleaseShared(std.ar* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    /// <summary>
    /// Takes both words from _Right and zeroes them, so ReleaseShared on the moved-from object
    /// finds 0 at offset 4 and does nothing.
    /// </summary>
    internal static unsafe std.aq* MoveConstruct(std.aq* t, std.aq* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return t;
    }

    internal static unsafe void ReleaseShared(std.aq* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    internal static unsafe void Destruct(std.ev._Bxty* t)
    {
    }

    internal static unsafe void Destruct(std.eu* t)
    {
    }

    /// <summary>
    /// Dialog-parameter slot. Unlike the handler slots, it is created by GcRootInit with the target
    /// already set in one step.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters GcRootValue(GcRootCCDataManagementDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters GcRootTarget(GcRootCCDataManagementDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootCCDataManagementDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Allocates a handle that already points at t, which keeps the object reachable for the
    /// garbage collector until GcRootFree releases the handle. The slot's previous word is
    /// overwritten, not freed.
    /// </summary>
    internal static unsafe GcRootCCDataManagementDialogParameters* GcRootInit(GcRootCCDataManagementDialogParameters* root, Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    /// <summary>
    /// Result slots also have a GcRootAssign, so a different result object can be placed behind the
    /// same handle after the slot is created.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult GcRootValue(GcRootCCDataManagementDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult GcRootTarget(GcRootCCDataManagementDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcRootCCDataManagementDialogResult* GcRootAssign(GcRootCCDataManagementDialogResult* root, Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult t)
    {
        IntPtr handle = new IntPtr(*(int*)root);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Target = t;
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void GcRootFree(GcRootCCDataManagementDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    internal static unsafe GcRootCCDataManagementDialogResult* GcRootInit(GcRootCCDataManagementDialogResult* root, Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.DatapathDialogParameters GcRootValue(GcRootDatapathDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.DatapathDialogParameters)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.DatapathDialogParameters GcRootTarget(GcRootDatapathDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.DatapathDialogParameters)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootDatapathDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Same one-step creation as the other parameter slots; the datapath parameters object stays
    /// fixed for the life of the handle.
    /// </summary>
    internal static unsafe GcRootDatapathDialogParameters* GcRootInit(GcRootDatapathDialogParameters* root, Torderel.Pws.Lug.Bazi.DatapathDialogParameters t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.DatapathDialogResult GcRootValue(GcRootDatapathDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.DatapathDialogResult)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.DatapathDialogResult GcRootTarget(GcRootDatapathDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.DatapathDialogResult)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcRootDatapathDialogResult* GcRootAssign(GcRootDatapathDialogResult* root, Torderel.Pws.Lug.Bazi.DatapathDialogResult t)
    {
        IntPtr handle = new IntPtr(*(int*)root);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Target = t;
        return root;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootDatapathDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    internal static unsafe GcRootDatapathDialogResult* GcRootInit(GcRootDatapathDialogResult* root, Torderel.Pws.Lug.Bazi.DatapathDialogResult t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.StreamDatabaseParameters GcRootValue(GcRootStreamDatabaseParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.StreamDatabaseParameters)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.StreamDatabaseParameters GcRootTarget(GcRootStreamDatabaseParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.StreamDatabaseParameters)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootStreamDatabaseParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Stream-database parameters follow the same init, read and free cycle, with no reassignment
    /// in between.
    /// </summary>
    internal static unsafe GcRootStreamDatabaseParameters* GcRootInit(GcRootStreamDatabaseParameters* root, Torderel.Pws.Lug.Bazi.StreamDatabaseParameters t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowImportDialogParameters GcRootValue(GcRootShowImportDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ShowImportDialogParameters)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowImportDialogParameters GcRootTarget(GcRootShowImportDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ShowImportDialogParameters)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootShowImportDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    internal static unsafe GcRootShowImportDialogParameters* GcRootInit(GcRootShowImportDialogParameters* root, Torderel.Pws.Lug.Bazi.ShowImportDialogParameters t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowImportDialogResult GcRootValue(GcRootShowImportDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ShowImportDialogResult)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowImportDialogResult GcRootTarget(GcRootShowImportDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ShowImportDialogResult)handleframe.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GcRootShowImportDialogResult* GcRootAssign(GcRootShowImportDialogResult* root, Torderel.Pws.Lug.Bazi.ShowImportDialogResult t)
    {
        IntPtr handle = new IntPtr(*(int*)root);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Target = t;
        return root;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootShowImportDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// The import-dialog result slot starts with the given object, and GcRootAssign may swap it
    /// later.
    /// </summary>
    internal static unsafe GcRootShowImportDialogResult* GcRootInit(GcRootShowImportDialogResult* root, Torderel.Pws.Lug.Bazi.ShowImportDialogResult t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ImportParameters GcRootValue(GcRootImportParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ImportParameters)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ImportParameters GcRootTarget(GcRootImportParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ImportParameters)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootImportParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    internal static unsafe GcRootImportParameters* GcRootInit(GcRootImportParameters* root, Torderel.Pws.Lug.Bazi.ImportParameters t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowExportDialogParameters GcRootValue(GcRootShowExportDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ShowExportDialogParameters)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowExportDialogParameters GcRootTarget(GcRootShowExportDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ShowExportDialogParameters)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootShowExportDialogParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    internal static unsafe GcRootShowExportDialogParameters* GcRootInit(GcRootShowExportDialogParameters* root, Torderel.Pws.Lug.Bazi.ShowExportDialogParameters t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowExportDialogResult GcRootValue(GcRootShowExportDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ShowExportDialogResult)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowExportDialogResult GcRootTarget(GcRootShowExportDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ShowExportDialogResult)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcRootShowExportDialogResult* GcRootAssign(GcRootShowExportDialogResult* root, Torderel.Pws.Lug.Bazi.ShowExportDialogResult t)
    {
        IntPtr handle = new IntPtr(*(int*)root);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Target = t;
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void GcRootFree(GcRootShowExportDialogResult* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    internal static unsafe GcRootShowExportDialogResult* GcRootInit(GcRootShowExportDialogResult* root, Torderel.Pws.Lug.Bazi.ShowExportDialogResult t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ExportParameters GcRootValue(GcRootExportParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ExportParameters)handleframe.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ExportParameters GcRootTarget(GcRootExportParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (Torderel.Pws.Lug.Bazi.ExportParameters)handleframe.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(GcRootExportParameters* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    internal static unsafe GcRootExportParameters* GcRootInit(GcRootExportParameters* root, Torderel.Pws.Lug.Bazi.ExportParameters t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)root = handle.ToInt32();
        return root;
    }

    internal static unsafe void ReleaseShared(std.fx* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    internal static unsafe void Destruct(std.fy* t)
    {
    }

    /// <summary>
    /// Copies only the list's first word into dest.
    /// </summary>
    internal static unsafe std.fg* GetHead(std.fj* _Right, std.fg* dest)
    {
        *(int*)dest = *(int*)_Right;
        return dest;
    }

    /// <summary>
    /// Stores the list object itself, not a node, into the node-pointer holder.
    /// </summary>
    internal static unsafe std.ga* GetListPointer(std.fj* t, std.ga* _Nodeptr)
    {
        *(void**)_Nodeptr = t;
        return _Nodeptr;
    }

    /// <summary>
    /// Detaches the head before freeing, so the list reads as empty while its nodes are being
    /// released. Each node's first word links to the next node, and the loop ends after the node
    /// whose link is null. An empty list only has its head word rewritten to zero.
    /// </summary>
    internal static unsafe void ClearList(std.fj* t)
    {
        std.ge* head_prim = *(std.ge**)t;
        *(int*)t = 0;
        if (head_prim != null)
        {
            std.ge* next;
            do
            {
                next = *(std.ge**)head_prim;
                FreeNode((std.fy*)t, head_prim);
                head_prim = next;
            }
            while (next != null);
        }
    }

    internal static unsafe std.fh* InitIterator(std.fh* _0, std.ge* _Pnode, std.gf* _Plist)
    {
        *(std.ge**)_0 = _Pnode;
        return _0;
    }

    /// <summary>
    /// Releases the word at offset 8 through ReleaseReference when it is nonzero, then frees the 12-byte node;
    /// Allocate for std.gk hands out nodes of that size.
    /// </summary>
    internal static unsafe void FreeNode(std.fy* t, std.ge* _Pnode)
    {
        uint Bytes = *(uint*)((byte*)_Pnode + 8);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
        delete(_Pnode, 12u);
    }

    internal static unsafe void Destruct(std.gm* t)
    {
    }

    /// <summary>
    /// 357913941 is the largest count whose product with 12 fits in 32 bits. 341 nodes give 4092
    /// bytes and use new_; 342 give 4104 bytes and take the aligned path.
    /// </summary>
    internal static unsafe std.ge* Allocate(std.gk* t, uint _Count)
    {
        uint bytes = _Count * 12u;
        if (357913941u < _Count)
        {
            bytes = uint.MaxValue;
        }
        void* memory;
        if (bytes >= 4096u)
        {
            memory = AllocateAligned(bytes);
        }
        else if (bytes != 0u)
        {
            memory = new_(bytes);
        }
        else
        {
            memory = null;
        }
        return (std.ge*)memory;
    }

    /// <summary>
    /// Zeroes all three words first, so a zero request leaves an empty vector and returns false.
    /// Otherwise begin and end both point at the new block, and end of storage lies count times 8
    /// bytes further on; capacity 5 puts it 40 bytes past begin.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateStorage(std.bg* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;

        if (_Newcapacity == 0u)
        {
            return false;
        }

        if (_Newcapacity > 536870911u)
        {
            baj();
        }

        std.ao* _Tptr = Allocate((std.bk*)t, _Newcapacity);
        *(std.ao**)t = _Tptr;
        *(std.ao**)((byte*)t + 4) = _Tptr;
        *(byte**)((byte*)t + 8) = (byte*)_Tptr + _Newcapacity * 8;
        return true;
    }

    internal static unsafe void DestroyContainer(std.go* t)
    {
        bkh(t);
    }

    internal static unsafe uint MaxSize(std.gz* t)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Byte-element growth uses the byte span directly as capacity, so 100 bytes grow to 150 unless
    /// the request is larger; 2147483647 is the overflow guard.
    /// </summary>
    internal static unsafe uint GrowCapacity(std.gz* t, uint _Newsize)
    {
        uint Size = (uint)(*(int*)((byte*)t + 8) - *(int*)t);
        uint _Capacity0 = Size >> 1;
        if (Size > 2147483647u - _Capacity0)
        {
            return _Newsize;
        }
        uint _Capacity1 = _Capacity0 + Size;
        return (_Capacity1 >= _Newsize) ? _Capacity1 : _Newsize;
    }

    /// <summary>
    /// Same byte-copy pattern as CopyInts, for byte elements; the allocator is ignored.
    /// </summary>
    internal static unsafe byte* MoveBytes(byte* _First, byte* _Last, byte* _Dest, std.ha* _Al)
    {
        uint Count = (uint)(_Last - _First);
        memmove(_Dest, _First, Count);
        return _Dest + Count;
    }

    internal static unsafe std.ha* AsAllocator(std.hb* _Al)
    {
        return (std.ha*)_Al;
    }

    internal static unsafe void DestroyRange(std.gz* t, byte* _First, byte* _Last)
    {
    }

    /// <summary>
    /// The progress callback pointer is the word at offset 4, the same word SetProgressCallback
    /// writes.
    /// </summary>
    internal static unsafe std.ab* GetProgressCallback(BAMI.ProgressUpdateContainer* t)
    {
        return *(std.ab**)((byte*)t + 4);
    }

    internal static unsafe void ReleaseShared(std.fi* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    internal static unsafe void ReleaseShared(std.gx* t)
    {
        uint Bytes = *(uint*)((byte*)t + 4);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
    }

    /// <summary>
    /// Transfers a single pointer and clears the source word, so the moved-from object holds null.
    /// </summary>
    internal static unsafe std.fv* MoveConstruct(std.fv* dest, std.fv* right)
    {
        TL.Collections.at* ptr_prim = *(TL.Collections.at**)right;
        *(int*)right = 0;
        *(TL.Collections.at**)dest = ptr_prim;
        return dest;
    }

    /// <summary>
    /// For 16-byte elements, 268435455 is the count limit whose byte size fits in 32 bits. 256
    /// elements, exactly 4096 bytes, already take the aligned path.
    /// </summary>
    internal static unsafe std.fa* Allocate(std.hg* t, uint _Count)
    {
        uint bytes = _Count * 16u;
        if (268435455u < _Count)
        {
            bytes = uint.MaxValue;
        }
        void* memory;
        if (bytes >= 4096u)
        {
            memory = AllocateAligned(bytes);
        }
        else if (bytes != 0u)
        {
            memory = new_(bytes);
        }
        else
        {
            memory = null;
        }
        return (std.fa*)memory;
    }

    internal static unsafe void DestroyContainer(std.hi* t)
    {
        bma((std.gw*)t);
    }

    internal static unsafe void DestroyContainer(std.hj* t)
    {
        bma((std.gw*)t);
    }

    /// <summary>
    /// Frees the block that the first word points to as a 16-byte allocation; the container object
    /// itself stays.
    /// </summary>
    internal static unsafe void FreeHead(std.fb* t)
    {
        delete(*(void**)t, 16u);
    }

    internal static unsafe void FreeHead(std.hh* t)
    {
        FreeHead((std.fb*)t);
    }

    /// <summary>
    /// 16-byte node version of FreeNode: the word at offset 12 goes to ReleaseReference before the node is
    /// freed.
    /// </summary>
    internal static unsafe void FreeNode(std.hh* t, std.fa* _Pnode)
    {
        uint Bytes = *(uint*)((byte*)_Pnode + 12);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
        delete(_Pnode, 16u);
    }

    /// <summary>
    /// Maps one set of mode bits to another by fixed rules: start with 4 unless bit 1 is set, add 2
    /// unless bit 2 is set, add 8 for bit 8 and 16 for bit 4. Mode 0 gives 6, mode 1 gives 2, mode
    /// 3 gives 0, and mode 9 gives 10.
    /// </summary>
    internal static int TranslateOpenMode(int _Mode)
    {
        int bits = (_Mode & 1) != 0 ? 0 : 4;
        if ((_Mode & 2) == 0)
        {
            bits = bits | 2;
        }
        if ((_Mode & 8) != 0)
        {
            bits = bits | 8;
        }
        if ((_Mode & 4) != 0)
        {
            bits = bits | 16;
        }

        return bits;
    }

    /// <summary>
    /// Steps the read position back one character when there is an earlier character in the current
    /// read area. With -1 the step is always allowed and 0 is returned. With a real character the
    /// step is allowed when it matches the earlier byte or when bit 2 of the word at offset 60 is
    /// clear; the character then overwrites that byte and is returned. Every other case, including
    /// a null read pointer or one at the start of the buffer, returns -1.
    /// </summary>
    internal static unsafe int PutBack(std.hn* t, int _Meta)
    {
        sbyte* p = gptr((std.basic_streambuf*)t);
        if (p != null && p > eback((std.basic_streambuf*)t))
        {
            if (-1 == _Meta || (sbyte)_Meta == p[-1] || (*(int*)((byte*)t + 60) & 2) == 0)
            {
                gbump((std.basic_streambuf*)t, -1);
                if (-1 != _Meta)
                    *gptr((std.basic_streambuf*)t) = (sbyte)_Meta;
                return (_Meta == -1) ? 0 : _Meta;
            }
        }

        return -1;
    }

    /// <summary>
    /// The part at offset 104 goes to bmy first, and destroyIos then runs on the same address.
    /// </summary>
    internal static unsafe void DestroyStream(std.ho* t)
    {
        std.ho* _Mycoll = (std.ho*)((byte*)t + 104);
        bmy(_Mycoll);
        destroyIos((std.basic_ios*)_Mycoll);
    }

    /// <summary>
    /// Turns the theme pair into a topic name through the global topic object and asks the global
    /// distributor whether that topic is enabled at the default level, the zero value of
    /// TLLogLevel.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLoggingEnabled(int iTheme, uint iSubTheme)
    {
        return isLogEnabled(getLogDistributor(), getTopicName(getLogTopic(), (uint)iTheme, iSubTheme), default(TL.Logging.TLLogLevel));
    }

    /// <summary>
    /// Writes exactly the stored length from offset 16, so embedded zeros are written too. The
    /// characters come from the inline area or from the pointer at offset 0, depending on the
    /// capacity word at offset 20.
    /// </summary>
    internal static unsafe std.basic_ostream* WriteString(std.basic_ostream* _Ostr, std.basic_string* _Str)
    {
        uint _Size0 = *(uint*)((byte*)_Str + 16);
        sbyte* _Ptr0 = (sbyte*)_Str;
        if (*(uint*)((byte*)_Str + 20) >= 16u)
        {
            _Ptr0 = *(sbyte**)_Str;
        }
        return WriteString(_Ostr, _Ptr0, _Size0);
    }

    /// <summary>
    /// The entry inside starts 12 bytes in and is handed to Destruct.
    /// </summary>
    internal static unsafe void DestroyBackupEntry(std.ij* t)
    {
        Destruct((BAMI.CCBackupEntry*)((byte*)t + 12));
    }

    internal static unsafe void Destruct(std.ij* t)
    {
    }

    /// <summary>
    /// Compares a stored string with a zero-terminated one, by length first and then byte by byte.
    /// For a stored "abc" and the argument "abd", the lengths match at 3 and the loop returns false
    /// at index 2. An empty stored string equals only an empty argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(std.basic_string* t, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end = end + 1;
            }
            while (*end != 0);
        }
        int _Ptr_size = (int)(end - _Ptr);

        sbyte* p = (sbyte*)t;
        if (*(uint*)((byte*)t + 20) >= 16u)
            p = *(sbyte**)t;

        uint size = *(uint*)((byte*)t + 16);
        if ((int)size != _Ptr_size)
            return false;

        for (uint i = 0; i < size; ++i)
            if ((byte)p[i] != (byte)_Ptr[i])
                return false;

        return true;
    }

    /// <summary>
    /// The entity container pointer is the word at offset 8; SetTechnicalEntityNames walks the same
    /// container.
    /// </summary>
    internal static unsafe std.ii* GetTechnicalEntities(BAMI.PackageDescription* t)
    {
        return *(std.ii**)((byte*)t + 8);
    }

    /// <summary>
    /// Scans the 12-byte entities between the container's first two words and updates only the
    /// first one whose type word at offset 8 matches. It assigns schema to the string at offset 0
    /// and tableName to the string at offset 4. If no entity has that type, nothing changes and no
    /// entity is added.
    /// </summary>
    internal static unsafe void SetTechnicalEntityNames(BAMI.PackageDescription* t, BAMI.TechnicalEntityType.E type, ATL.CStringT* schema, ATL.CStringT* tableName)
    {
        std.ii* _Mycont = *(std.ii**)((byte*)t + 8);
        byte* _Ptr = *(byte**)_Mycont;
        byte* _Last = *(byte**)((byte*)_Mycont + 4);
        for (; _Ptr != _Last; _Ptr = _Ptr + 12)
        {
            if (*(int*)(_Ptr + 8) == (int)type)
            {
                assignCString((ATL.CStringT*)_Ptr, schema);
                assignCString((ATL.CStringT*)(_Ptr + 4), tableName);
                return;
            }
        }
    }

    /// <summary>
    /// Passes the object behind the pointer at offset 4 to the void* overload of GetPackageDescriptions, not the container itself.
    /// </summary>
    internal static unsafe void GetPackageDescriptions(BAMI.PackageDescriptionContainer* t, TL.Collections.fw* pckgDescCollection)
    {
        GetPackageDescriptions(*(void**)((byte*)t + 4), pckgDescCollection);
    }

    internal static unsafe void DestroyContainer(std.io* t)
    {
        bpk((std.ip*)t);
    }

    internal static unsafe void DestroyContainer(std.fz* t)
    {
        bpo((std.gi*)t);
    }

    internal static unsafe void DestroyContainer(std.ip* t)
    {
        bpk(t);
    }

    internal static unsafe void DestroyContainer(std.gc* t)
    {
        bpo((std.gi*)t);
    }

    /// <summary>
    /// Both FreeHead overloads end in the same 16-byte delete of the block referenced by the first
    /// word.
    /// </summary>
    internal static unsafe void FreeHead(std.gd* t)
    {
        FreeHead((std.gg*)t);
    }

    internal static unsafe void FreeHead(std.gg* t)
    {
        delete(*(void**)t, 16u);
    }

    internal static unsafe void FreeNode(std.gd* t, std.gh* _Pnode)
    {
        uint Bytes = *(uint*)((byte*)_Pnode + 12);
        if (Bytes != 0u)
        {
            ReleaseReference(Bytes);
        }
        delete(_Pnode, 16u);
    }

    internal static unsafe void Destruct(std.ir* t)
    {
    }

    /// <summary>
    /// Same 8-byte rule as the std.bw overload; nothing is freed when _Dealloc is false.
    /// </summary>
    internal static unsafe void DeleteThis(std.iu* t, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(t, 8u);
        }
    }

    internal static unsafe void* GetPayload(std.iu* t)
    {
        return (byte*)t + 4;
    }

    internal static unsafe void DeleteThis(std.iv* t, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(t, 8u);
        }
    }

    internal static unsafe void* GetPayload(std.iv* t)
    {
        return (byte*)t + 4;
    }

    internal static unsafe std.gh* Allocate(std.gj* t, uint _Count)
    {
        uint bytes = _Count * 16u;
        if (268435455u < _Count)
        {
            bytes = uint.MaxValue;
        }
        void* memory;
        if (bytes >= 4096u)
        {
            memory = AllocateAligned(bytes);
        }
        else if (bytes != 0u)
        {
            memory = new_(bytes);
        }
        else
        {
            memory = null;
        }
        return (std.gh*)memory;
    }

    /// <summary>
    /// box receives the payload 4 bytes into the object, together with _Al.
    /// </summary>
    internal static unsafe void ForwardCopy(std.iv* t, std.fx* _Al)
    {
        box((TL.Collections.f.__l2.il*)((byte*)t + 4), _Al);
    }

    internal static unsafe void ForwardCopy(std.iu* t, std.fx* _Al)
    {
        boy((TL.Collections.e.__l2.im*)((byte*)t + 4), _Al);
    }

    /// <summary>
    /// 12-byte element growth divides the byte span by 12 instead of shifting. A span of 120 bytes
    /// is capacity 10, which grows to 15.
    /// </summary>
    internal static unsafe uint GrowCapacity(std.ii* t, uint _Newsize)
    {
        uint Size = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 12);
        uint _Capacity0 = Size >> 1;
        if (Size > 357913941u - _Capacity0)
        {
            return _Newsize;
        }
        uint _Capacity1 = _Capacity0 + Size;
        return (_Capacity1 >= _Newsize) ? _Capacity1 : _Newsize;
    }

    /// <summary>
    /// Same 12-byte sizing and the same 357913941 limit as the std.gk node allocator, but returning
    /// entity storage.
    /// </summary>
    internal static unsafe BAMI.TechnicalEntity* Allocate(std.it* t, uint _Count)
    {
        uint bytes = _Count * 12u;
        if (357913941u < _Count)
        {
            bytes = uint.MaxValue;
        }
        void* memory;
        if (bytes >= 4096u)
        {
            memory = AllocateAligned(bytes);
        }
        else if (bytes != 0u)
        {
            memory = new_(bytes);
        }
        else
        {
            memory = null;
        }
        return (BAMI.TechnicalEntity*)memory;
    }

    /// <summary>
    /// Passes begin, end and the allocator pointer from the first three words to DestroyEntities.
    /// </summary>
    internal static unsafe void DestroyContainer(std.ja* t)
    {
        DestroyEntities(*(BAMI.TechnicalEntity**)t, *(BAMI.TechnicalEntity**)((byte*)t + 4), *(std.it**)((byte*)t + 8));
    }

    internal static unsafe void DestroyRange(std.ii* t, BAMI.TechnicalEntity* _First, BAMI.TechnicalEntity* _Last)
    {
        DestroyEntities(_First, _Last, (std.it*)t);
    }

    /// <summary>
    /// Appends one 12-byte entity. With spare room, CopyConstruct builds it at the old end and the end word
    /// advances by 12; otherwise EmplaceReallocate receives the old end and handles the full case.
    /// </summary>
    internal static unsafe void PushBackEntity(std.ii* t, BAMI.TechnicalEntity* _Val)
    {
        byte* _Old_last = *(byte**)((byte*)t + 4);
        if (*(byte**)((byte*)t + 8) != _Old_last)
        {
            CopyConstruct((BAMI.TechnicalEntity*)_Old_last, _Val);
            *(int*)((byte*)t + 4) = *(int*)((byte*)t + 4) + 12;
            return;
        }

        EmplaceReallocate(t, (BAMI.TechnicalEntity*)_Old_last, _Val);
    }

    /// <summary>
    /// The callback getters and setters read and write fixed words of the parameters object:
    /// approve-file at 4, success at 8, create-file at 12, progress at 16 and error at 20.
    /// CopyAssign copies these same words.
    /// </summary>
    internal static unsafe std.z* GetOnApproveFileCallback(BAMI.ShowCCImportDialogParameters* t)
    {
        return *(std.z**)((byte*)t + 4);
    }

    internal static unsafe void SetOnApproveFileCallback(BAMI.ShowCCImportDialogParameters* t, std.z* pCallback)
    {
        *(std.z**)((byte*)t + 4) = pCallback;
    }

    internal static unsafe std.y* GetOnSuccessCallback(BAMI.ShowCCImportDialogParameters* t)
    {
        return *(std.y**)((byte*)t + 8);
    }

    internal static unsafe void SetOnSuccessCallback(BAMI.ShowCCImportDialogParameters* t, std.y* pCallback)
    {
        *(std.y**)((byte*)t + 8) = pCallback;
    }

    internal static unsafe std.z* GetOnCreateFileCallback(BAMI.ShowCCImportDialogParameters* t)
    {
        return *(std.z**)((byte*)t + 12);
    }

    internal static unsafe void SetOnCreateFileCallback(BAMI.ShowCCImportDialogParameters* t, std.z* pCallback)
    {
        *(std.z**)((byte*)t + 12) = pCallback;
    }

    internal static unsafe std.aa* GetOnUpdateProgressCallback(BAMI.ShowCCImportDialogParameters* t)
    {
        return *(std.aa**)((byte*)t + 16);
    }

    internal static unsafe void SetOnUpdateProgressCallback(BAMI.ShowCCImportDialogParameters* t, std.aa* pCallback)
    {
        *(std.aa**)((byte*)t + 16) = pCallback;
    }

    internal static unsafe std.y* GetOnErrorCallback(BAMI.ShowCCImportDialogParameters* t)
    {
        return *(std.y**)((byte*)t + 20);
    }

    internal static unsafe void SetOnErrorCallback(BAMI.ShowCCImportDialogParameters* t, std.y* pCallback)
    {
        *(std.y**)((byte*)t + 20) = pCallback;
    }

    /// <summary>
    /// Zeroes the first word and sets the end word at offset 8 equal to the begin word at offset 4.
    /// The byte buffer then reads as empty, but its storage stays allocated.
    /// </summary>
    internal static unsafe void ClearPassword(BAMI.PasswordContainer* t)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 8) = *(int*)((byte*)t + 4);
    }

    /// <summary>
    /// Only the byte vector 4 bytes in is destroyed; the first word needs no cleanup.
    /// </summary>
    internal static unsafe void DestroyPassword(BAMI.PasswordContainer* t)
    {
        FreeStorage((std.gz*)((byte*)t + 4));
    }

    /// <summary>
    /// A zero first word plus a three-word byte vector of nulls is the empty state; MoveAssign on
    /// the vector leaves its source in that same all-zero form.
    /// </summary>
    internal static unsafe BAMI.PasswordContainer* ConstructPassword(BAMI.PasswordContainer* t)
    {
        *(int*)t = 0;
        std.gz* _Dest = (std.gz*)((byte*)t + 4);
        *(int*)_Dest = 0;
        *(int*)((byte*)_Dest + 4) = 0;
        *(int*)((byte*)_Dest + 8) = 0;
        return t;
    }

    internal static unsafe void Destruct(std.jg* t)
    {
    }

    internal static unsafe void Destruct(Thema.Subthema* t)
    {
    }

    /// <summary>
    /// Copies the int at 4, the 24-byte strings at 8, 36 and 60, and the int at 32. The offsets
    /// step by 24 because each string takes 24 bytes; for example, 8 plus 24 is 32. The word at
    /// offset 0 is never copied.
    /// </summary>
    internal static unsafe BAMI.Productivity* CopyAssign(BAMI.Productivity* t, BAMI.Productivity* source)
    {
        *(int*)((byte*)t + 4) = *(int*)((byte*)source + 4);
        CopyAssign((std.basic_string*)((byte*)t + 8), (std.basic_string*)((byte*)source + 8));
        *(int*)((byte*)t + 32) = *(int*)((byte*)source + 32);
        CopyAssign((std.basic_string*)((byte*)t + 36), (std.basic_string*)((byte*)source + 36));
        CopyAssign((std.basic_string*)((byte*)t + 60), (std.basic_string*)((byte*)source + 60));
        return t;
    }

    internal static unsafe void GetProductivities(BAMI.ProductivityContainer* t, TL.Collections.at* pCollection)
    {
        GetProductivities(*(void**)((byte*)t + 4), pCollection);
    }

    /// <summary>
    /// Only the part at offset 4 is assigned, through CopyAssign.
    /// </summary>
    internal static unsafe BAMI.ProductivityContainer* CopyAssign(BAMI.ProductivityContainer* t, BAMI.ProductivityContainer* source)
    {
        CopyAssign((std.gx*)((byte*)t + 4), (std.gx*)((byte*)source + 4));
        return t;
    }

    /// <summary>
    /// Copies every field of a backup entry. Plain words are copied directly, while the strings at
    /// offsets 4, 16, 24 and 28 go through assignCString, so the destination keeps its own string
    /// objects. Unlike most CopyAssign overloads here, the word at offset 0 is copied too.
    /// </summary>
    internal static unsafe BAMI.CCBackupEntry* CopyAssign(BAMI.CCBackupEntry* t, BAMI.CCBackupEntry* source)
    {
        *(int*)t = *(int*)source;
        assignCString((ATL.CStringT*)((byte*)t + 4), (ATL.CStringT*)((byte*)source + 4));
        *(int*)((byte*)t + 8) = *(int*)((byte*)source + 8);
        *(int*)((byte*)t + 12) = *(int*)((byte*)source + 12);
        assignCString((ATL.CStringT*)((byte*)t + 16), (ATL.CStringT*)((byte*)source + 16));
        *(int*)((byte*)t + 20) = *(int*)((byte*)source + 20);
        assignCString((ATL.CStringT*)((byte*)t + 24), (ATL.CStringT*)((byte*)source + 24));
        assignCString((ATL.CStringT*)((byte*)t + 28), (ATL.CStringT*)((byte*)source + 28));
        *(int*)((byte*)t + 32) = *(int*)((byte*)source + 32);
        *(int*)((byte*)t + 36) = *(int*)((byte*)source + 36);
        *(int*)((byte*)t + 40) = *(int*)((byte*)source + 40);
        *(int*)((byte*)t + 44) = *(int*)((byte*)source + 44);
        *(int*)((byte*)t + 48) = *(int*)((byte*)source + 48);
        *(int*)((byte*)t + 52) = *(int*)((byte*)source + 52);
        return t;
    }

    /// <summary>
    /// Runs the same field sequence as CopyAssign, using constructCString for the strings rather
    /// than assignCString.
    /// </summary>
    internal static unsafe BAMI.CCBackupEntry* CopyConstruct(BAMI.CCBackupEntry* t, BAMI.CCBackupEntry* source)
    {
        *(int*)t = *(int*)source;
        constructCString((ATL.CStringT*)((byte*)t + 4), (ATL.CStringT*)((byte*)source + 4));
        *(int*)((byte*)t + 8) = *(int*)((byte*)source + 8);
        *(int*)((byte*)t + 12) = *(int*)((byte*)source + 12);
        constructCString((ATL.CStringT*)((byte*)t + 16), (ATL.CStringT*)((byte*)source + 16));
        *(int*)((byte*)t + 20) = *(int*)((byte*)source + 20);
        constructCString((ATL.CStringT*)((byte*)t + 24), (ATL.CStringT*)((byte*)source + 24));
        constructCString((ATL.CStringT*)((byte*)t + 28), (ATL.CStringT*)((byte*)source + 28));
        *(int*)((byte*)t + 32) = *(int*)((byte*)source + 32);
        *(int*)((byte*)t + 36) = *(int*)((byte*)source + 36);
        *(int*)((byte*)t + 40) = *(int*)((byte*)source + 40);
        *(int*)((byte*)t + 44) = *(int*)((byte*)source + 44);
        *(int*)((byte*)t + 48) = *(int*)((byte*)source + 48);
        *(int*)((byte*)t + 52) = *(int*)((byte*)source + 52);
        return t;
    }

    /// <summary>
    /// Copies only the string at 4 and the word at 8. The word at 8 is the entity-container pointer
    /// that GetTechnicalEntities reads, so after the copy both descriptions refer to the same
    /// container.
    /// </summary>
    internal static unsafe BAMI.PackageDescription* CopyAssign(BAMI.PackageDescription* t, BAMI.PackageDescription* source)
    {
        assignCString((ATL.CStringT*)((byte*)t + 4), (ATL.CStringT*)((byte*)source + 4));
        *(int*)((byte*)t + 8) = *(int*)((byte*)source + 8);
        return t;
    }

    internal static unsafe BAMI.PackageDescriptionContainer* CopyAssign(BAMI.PackageDescriptionContainer* t, BAMI.PackageDescriptionContainer* source)
    {
        CopyAssign((std.fi*)((byte*)t + 4), (std.fi*)((byte*)source + 4));
        return t;
    }

    /// <summary>
    /// Copying a history or productivity handler copies nothing and returns t, so the destination
    /// keeps its own state.
    /// </summary>
    internal static unsafe BAMI.RequestCCHistHandler* CopyAssign(BAMI.RequestCCHistHandler* t, BAMI.RequestCCHistHandler* source)
    {
        return t;
    }

    internal static unsafe BAMI.RequestCCHistHandler* CopyConstruct(BAMI.RequestCCHistHandler* t, BAMI.RequestCCHistHandler* source)
    {
        return t;
    }

    internal static unsafe BAMI.RequestProductivityHandler* CopyAssign(BAMI.RequestProductivityHandler* t, BAMI.RequestProductivityHandler* source)
    {
        return t;
    }

    internal static unsafe BAMI.RequestProductivityHandler* CopyConstruct(BAMI.RequestProductivityHandler* t, BAMI.RequestProductivityHandler* source)
    {
        return t;
    }

    internal static unsafe void SetProgressCallback(BAMI.ProgressUpdateContainer* t, std.ab* pFunc)
    {
        *(std.ab**)((byte*)t + 4) = pFunc;
    }

    /// <summary>
    /// Copies the callback pointer at offset 4, so both containers then share one callback.
    /// </summary>
    internal static unsafe BAMI.ProgressUpdateContainer* CopyAssign(BAMI.ProgressUpdateContainer* t, BAMI.ProgressUpdateContainer* source)
    {
        *(int*)((byte*)t + 4) = *(int*)((byte*)source + 4);
        return t;
    }

    /// <summary>
    /// Copies the first word and copy-constructs the byte vector through CopyConstruct. The move overloads
    /// below transfer the vector instead and leave the source empty.
    /// </summary>
    internal static unsafe BAMI.PasswordContainer* CopyConstruct(BAMI.PasswordContainer* t, BAMI.PasswordContainer* _Right)
    {
        *(int*)t = *(int*)_Right;
        CopyConstruct((std.gz*)((byte*)t + 4), (std.gz*)((byte*)_Right + 4));
        return t;
    }

    internal static unsafe BAMI.PasswordContainer* MoveConstruct(BAMI.PasswordContainer* t, BAMI.PasswordContainer* _Right)
    {
        *(int*)t = *(int*)_Right;
        MoveConstruct((std.gz*)((byte*)t + 4), (std.gz*)((byte*)_Right + 4));
        return t;
    }

    internal static unsafe BAMI.PasswordContainer* CopyAssign(BAMI.PasswordContainer* t, BAMI.PasswordContainer* _Right)
    {
        *(int*)t = *(int*)_Right;
        CopyAssign((std.gz*)((byte*)t + 4), (std.gz*)((byte*)_Right + 4));
        return t;
    }

    internal static unsafe BAMI.PasswordContainer* MoveAssign(BAMI.PasswordContainer* t, BAMI.PasswordContainer* _Right)
    {
        *(int*)t = *(int*)_Right;
        MoveAssign((std.gz*)((byte*)t + 4), (std.gz*)((byte*)_Right + 4));
        return t;
    }

    /// <summary>
    /// Field order: strings at 4, 28 and 52, a 16-byte password at 76, then strings at 92 and 116.
    /// 52 plus 24 is 76, and 76 plus 16 is 92.
    /// </summary>
    internal static unsafe BAMI.ShowExportDialogResult* CopyAssign(BAMI.ShowExportDialogResult* t, BAMI.ShowExportDialogResult* source)
    {
        CopyAssign((std.basic_string*)((byte*)t + 4), (std.basic_string*)((byte*)source + 4));
        CopyAssign((std.basic_string*)((byte*)t + 28), (std.basic_string*)((byte*)source + 28));
        CopyAssign((std.basic_string*)((byte*)t + 52), (std.basic_string*)((byte*)source + 52));
        CopyAssign((BAMI.PasswordContainer*)((byte*)t + 76), (BAMI.PasswordContainer*)((byte*)source + 76));
        CopyAssign((std.basic_string*)((byte*)t + 92), (std.basic_string*)((byte*)source + 92));
        CopyAssign((std.basic_string*)((byte*)t + 116), (std.basic_string*)((byte*)source + 116));
        return t;
    }

    /// <summary>
    /// The parts at 4 and 16 are assigned first through CopyAssign, then the strings and the password at
    /// 72 in the same stride pattern.
    /// </summary>
    internal static unsafe BAMI.ShowImportDialogResult* CopyAssign(BAMI.ShowImportDialogResult* t, BAMI.ShowImportDialogResult* source)
    {
        CopyAssign((std.gx*)((byte*)t + 4), (std.gx*)((byte*)source + 4));
        CopyAssign((std.fi*)((byte*)t + 16), (std.fi*)((byte*)source + 16));
        CopyAssign((std.basic_string*)((byte*)t + 24), (std.basic_string*)((byte*)source + 24));
        CopyAssign((std.basic_string*)((byte*)t + 48), (std.basic_string*)((byte*)source + 48));
        CopyAssign((BAMI.PasswordContainer*)((byte*)t + 72), (BAMI.PasswordContainer*)((byte*)source + 72));
        CopyAssign((std.basic_string*)((byte*)t + 88), (std.basic_string*)((byte*)source + 88));
        CopyAssign((std.basic_string*)((byte*)t + 112), (std.basic_string*)((byte*)source + 112));
        return t;
    }

    /// <summary>
    /// Moves field by field through MoveAssign: the string at 0 and the part at 24.
    /// </summary>
    internal static unsafe void MoveFrom(BAMI.ShowCCImportDialogResult* t, BAMI.ShowCCImportDialogResult* other)
    {
        MoveAssign((std.basic_string*)t, (std.basic_string*)other);
        MoveAssign((std.aq*)((byte*)t + 24), (std.aq*)((byte*)other + 24));
    }

    internal static unsafe BAMI.DatapathDialogResult* CopyAssign(BAMI.DatapathDialogResult* t, BAMI.DatapathDialogResult* source)
    {
        CopyAssign((std.basic_string*)((byte*)t + 4), (std.basic_string*)((byte*)source + 4));
        return t;
    }

    internal static unsafe void MoveFrom(BAMI.QueryFileMetadataResult* t, BAMI.QueryFileMetadataResult* other)
    {
        MoveAssign((std.basic_string*)t, (std.basic_string*)other);
        MoveAssign((std.fv*)((byte*)t + 24), (std.fv*)((byte*)other + 24));
    }

    /// <summary>
    /// Deep-assigns the nested parts and strings and copies the words at 28 and 72 directly. The
    /// password is copied inline: its first word directly and its byte vector, at password offset
    /// 4, through CopyAssign.
    /// </summary>
    internal static unsafe BAMI.ExportParameters* CopyAssign(BAMI.ExportParameters* t, BAMI.ExportParameters* source)
    {
        CopyAssign((std.gx*)((byte*)t + 4), (std.gx*)((byte*)source + 4));
        CopyAssign((std.fi*)((byte*)t + 16), (std.fi*)((byte*)source + 16));
        *(int*)((byte*)t + 28) = *(int*)((byte*)source + 28);
        assignCString((ATL.CStringT*)((byte*)t + 32), (ATL.CStringT*)((byte*)source + 32));
        assignCString((ATL.CStringT*)((byte*)t + 36), (ATL.CStringT*)((byte*)source + 36));
        BAMI.PasswordContainer* sourcePassword = (BAMI.PasswordContainer*)((byte*)source + 40);
        BAMI.PasswordContainer* password = (BAMI.PasswordContainer*)((byte*)t + 40);
        *(int*)password = *(int*)sourcePassword;
        CopyAssign((std.gz*)((byte*)password + 4), (std.gz*)((byte*)sourcePassword + 4));
        assignCString((ATL.CStringT*)((byte*)t + 56), (ATL.CStringT*)((byte*)source + 56));
        assignCString((ATL.CStringT*)((byte*)t + 60), (ATL.CStringT*)((byte*)source + 60));
        assignCString((ATL.CStringT*)((byte*)t + 64), (ATL.CStringT*)((byte*)source + 64));
        assignCString((ATL.CStringT*)((byte*)t + 68), (ATL.CStringT*)((byte*)source + 68));
        *(int*)((byte*)t + 72) = *(int*)((byte*)source + 72);
        return t;
    }

    internal static unsafe BAMI.ShowExportDialogParameters* CopyAssign(BAMI.ShowExportDialogParameters* t, BAMI.ShowExportDialogParameters* source)
    {
        CopyAssign((std.gx*)((byte*)t + 4), (std.gx*)((byte*)source + 4));
        return t;
    }

    /// <summary>
    /// Same pattern as ExportParameters, with a single byte at 60 copied between the strings and
    /// the trailing words at 64 and 68.
    /// </summary>
    internal static unsafe BAMI.ImportParameters* CopyAssign(BAMI.ImportParameters* t, BAMI.ImportParameters* source)
    {
        CopyAssign((std.gx*)((byte*)t + 4), (std.gx*)((byte*)source + 4));
        *(int*)((byte*)t + 16) = *(int*)((byte*)source + 16);
        CopyAssign((std.fi*)((byte*)t + 24), (std.fi*)((byte*)source + 24));
        assignCString((ATL.CStringT*)((byte*)t + 32), (ATL.CStringT*)((byte*)source + 32));
        BAMI.PasswordContainer* sourcePassword = (BAMI.PasswordContainer*)((byte*)source + 36);
        BAMI.PasswordContainer* password = (BAMI.PasswordContainer*)((byte*)t + 36);
        *(int*)password = *(int*)sourcePassword;
        CopyAssign((std.gz*)((byte*)password + 4), (std.gz*)((byte*)sourcePassword + 4));
        assignCString((ATL.CStringT*)((byte*)t + 52), (ATL.CStringT*)((byte*)source + 52));
        assignCString((ATL.CStringT*)((byte*)t + 56), (ATL.CStringT*)((byte*)source + 56));
        *((byte*)t + 60) = *((byte*)source + 60);
        *(int*)((byte*)t + 64) = *(int*)((byte*)source + 64);
        *(int*)((byte*)t + 68) = *(int*)((byte*)source + 68);
        return t;
    }

    /// <summary>
    /// Only the first byte is set, to 1; the other bytes keep whatever they held.
    /// </summary>
    internal static unsafe BAMI.ShowImportDialogParameters* InitDefaults(BAMI.ShowImportDialogParameters* t)
    {
        *(sbyte*)t = 1;
        return t;
    }

    internal static unsafe BAMI.ShowImportDialogParameters* CopyAssign(BAMI.ShowImportDialogParameters* t, BAMI.ShowImportDialogParameters* source)
    {
        *(byte*)t = *(byte*)source;
        return t;
    }

    /// <summary>
    /// Copies the five callback words, the word at 24 and the byte at 28. The callbacks are pointer
    /// copies, so both objects then refer to the same callback objects.
    /// </summary>
    internal static unsafe BAMI.ShowCCImportDialogParameters* CopyAssign(BAMI.ShowCCImportDialogParameters* t, BAMI.ShowCCImportDialogParameters* source)
    {
        *(int*)((byte*)t + 4) = *(int*)((byte*)source + 4);
        *(int*)((byte*)t + 8) = *(int*)((byte*)source + 8);
        *(int*)((byte*)t + 12) = *(int*)((byte*)source + 12);
        *(int*)((byte*)t + 16) = *(int*)((byte*)source + 16);
        *(int*)((byte*)t + 20) = *(int*)((byte*)source + 20);
        *(int*)((byte*)t + 24) = *(int*)((byte*)source + 24);
        *((byte*)t + 28) = *((byte*)source + 28);
        return t;
    }

    internal static unsafe BAMI.DatapathDialogParameters* CopyAssign(BAMI.DatapathDialogParameters* t, BAMI.DatapathDialogParameters* source)
    {
        CopyAssign((std.gx*)((byte*)t + 4), (std.gx*)((byte*)source + 4));
        *(int*)((byte*)t + 12) = *(int*)((byte*)source + 12);
        return t;
    }

    internal static unsafe BAMI.StreamDatabaseParameters* CopyAssign(BAMI.StreamDatabaseParameters* t, BAMI.StreamDatabaseParameters* source)
    {
        CopyAssign((std.gx*)((byte*)t + 4), (std.gx*)((byte*)source + 4));
        CopyAssign((std.fi*)((byte*)t + 16), (std.fi*)((byte*)source + 16));
        *(int*)((byte*)t + 28) = *(int*)((byte*)source + 28);
        assignCString((ATL.CStringT*)((byte*)t + 32), (ATL.CStringT*)((byte*)source + 32));
        assignCString((ATL.CStringT*)((byte*)t + 36), (ATL.CStringT*)((byte*)source + 36));
        *(int*)((byte*)t + 40) = *(int*)((byte*)source + 40);
        *(int*)((byte*)t + 44) = *(int*)((byte*)source + 44);
        return t;
    }

    /// <summary>
    /// Client copies carry no fields and return t unchanged.
    /// </summary>
    internal static unsafe BAMI.Client* CopyAssign(BAMI.Client* t, BAMI.Client* source)
    {
        return t;
    }

    internal static unsafe BAMI.Client* CopyConstruct(BAMI.Client* t, BAMI.Client* source)
    {
        return t;
    }

    internal static unsafe void FreeBuffer(msclr.interop.details.jh* t)
    {
        deleteArray(*(void**)t);
    }

    /// <summary>
    /// Self-assignment is skipped; otherwise AssignRange receives the source's begin and end bytes and a
    /// forward-iterator tag.
    /// </summary>
    internal static unsafe std.gz* CopyAssign(std.gz* t, std.gz* _Right)
    {
        if (t != _Right)
        {
            std.forward_iterator_tag forward_iterator_tag2 = default(std.forward_iterator_tag);
            AssignRange(t, *(byte**)_Right, *(byte**)((byte*)_Right + 4), forward_iterator_tag2);
        }

        return t;
    }

    /// <summary>
    /// Releases t's own storage through FreeStorage first, then takes all three words from _Right and
    /// zeroes them, so exactly one vector owns the block afterwards. Self-assignment does nothing.
    /// </summary>
    internal static unsafe std.gz* MoveAssign(std.gz* t, std.gz* _Right)
    {
        if (t != _Right)
        {
            FreeStorage(t);
            *(int*)t = *(int*)_Right;
            *(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
            *(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((byte*)_Right + 4) = 0;
            *(int*)((byte*)_Right + 8) = 0;
        }

        return t;
    }

    internal static unsafe std.gz* MoveConstruct(std.gz* t, std.gz* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
        return t;
    }

    internal static unsafe std.basic_string* CopyAssign(std.basic_string* t, std.basic_string* _Right)
    {
        if (t != _Right)
        {
            sbyte* _Ptr0 = (sbyte*)_Right;
            if (*(uint*)((byte*)_Right + 20) >= 16u)
            {
                _Ptr0 = *(sbyte**)_Right;
            }
            Assign(t, _Ptr0, *(uint*)((byte*)_Right + 16));
        }

        return t;
    }

    /// <summary>
    /// One byte per element, so the count is the byte size. Requests of 4096 or more use
    /// AllocateAligned, smaller ones use new_, and counts above 2147483647 go through bky first. A
    /// zero request leaves all three words zero and returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateStorage(std.gz* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;

        if (_Newcapacity == 0u)
        {
            return false;
        }

        if (_Newcapacity > 2147483647u)
        {
            bky();
        }

        void* _Ptr_prim;
        if (_Newcapacity >= 4096u)
        {
            _Ptr_prim = AllocateAligned(_Newcapacity);
        }
        else
        {
            _Ptr_prim = new_(_Newcapacity);
        }

        *(void**)t = _Ptr_prim;
        *(void**)((byte*)t + 4) = _Ptr_prim;
        *(byte**)((byte*)t + 8) = (byte*)_Ptr_prim + _Newcapacity;
        return true;
    }

    internal static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest, std.ha* _Al)
    {
        uint Count = (uint)(_Last - _First);
        memmove(_Dest, _First, Count);
        return _Dest + Count;
    }

    internal static unsafe void DeleteThis(std.ji* t, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(t, 8u);
        }
    }

    internal static unsafe void* GetPayload(std.ji* t)
    {
        return (byte*)t + 4;
    }

    internal static unsafe void DeleteThis(std.jj* t, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(t, 8u);
        }
    }

    internal static unsafe void* GetPayload(std.jj* t)
    {
        return (byte*)t + 4;
    }

    /// <summary>
    /// cbq receives the payload 4 bytes into the object, with the length argument unchanged.
    /// </summary>
    internal static unsafe void InvokePayload(std.jj* t, std.ar* _Xlen)
    {
        cbq((TL.Collections.h.__l2.ac*)((byte*)t + 4), _Xlen);
    }

    internal static unsafe void InvokePayload(std.ji* t, std.ar* _Xlen)
    {
        cbr((TL.Collections.g.__l2.ad*)((byte*)t + 4), _Xlen);
    }

    /// <summary>
    /// Keeps both the original load failure and the later one in a single exception; Cleanup uses
    /// it.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to b.ModuleUninitializer._ModuleUninitializer; InitializeUninitializer uses
    /// it to hook DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Builds the managed Guid from the standard native GUID layout: a 32-bit value at 0, 16-bit
    /// values at 4 and 6, and eight single bytes from 8 to 15, read in machine byte order.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ToManagedGuid(_GUID* guid)
    {
        byte* bytes = (byte*)guid;
        return new Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
    }

    /// <summary>
    /// True only when __scrt_native_dllmain_reason is above 1; the values 0 and 1 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        return __scrt_native_dllmain_reason > 1u;
    }

    /// <summary>
    /// The cookie is not read, and the method always returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Initialization is required when ccs() is true and axk is false, or when cct() is true, axr
    /// is false and the native startup state still has its default value.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitializationRequired()
    {
        return (ccs() && !axk) || (cct() && !axr && __scrt_current_native_startup_state == default(__scrt_native_startup_state));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetInitializedFlag()
    {
        return axi;
    }

    /// <summary>
    /// Each Reset method returns one field to its zero value: 0, false, or a default b.Progress.
    /// </summary>
    internal static void ResetInitialized()
    {
        initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        uninitialized = 0;
    }

    internal static void ResetDefaultDomainFlag()
    {
        isDefaultDomain = false;
    }

    internal static void ResetPerAppDomainProgress()
    {
        initializedPerAppDomain = default(b.Progress);
    }

    internal static void ResetPerProcessProgress()
    {
        initializedPerProcess = default(b.Progress);
    }

    internal static void ResetVtablesProgress()
    {
        initializedVtables = default(b.Progress);
    }

    internal static void ResetNativeProgress()
    {
        initializedNative = default(b.Progress);
    }

    /// <summary>
    /// Stores the message that is reported if the following call, ccw, throws; the message slot is
    /// overwritten stage by stage.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* t)
    {
        GcRootAssign((GcRootString*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        ccw();
    }

    /// <summary>
    /// Sets the unload-registration failure message and then registers DomainUnload, so a failure
    /// after this point is described by this message when the slot is read.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* t)
    {
        GcRootAssign((GcRootString*)t, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    /// <summary>
    /// Runs the app-domain exit callbacks through _app_exit_callback.
    /// </summary>
    [SecurityCritical]
    internal static void UninitializeAppDomain()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears axk. Only when axo is set does it also run _cexit and reset
    /// the native startup state before clearing axo. axr is cleared in every case, and the result
    /// is always 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        axk = false;
        if (axo)
        {
            _cexit();
            __scrt_current_native_startup_state = default(__scrt_native_startup_state);
            axo = false;
        }
        axr = false;
        return 0;
    }

    /// <summary>
    /// Acts at most once: initialized must be nonzero, and Interlocked.Exchange lets only the first
    /// caller switch uninitialized from 0 to 1.
    /// </summary>
    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
        {
            // With two Initialize calls counted, the first unload leaves domainCount at 1 and skips cdn;
            // only the call that brings domainCount to 0 runs cdn after the exit callbacks.
            bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
            UninitializeAppDomain();
            if (lastDomain)
            {
                cdn();
            }
        }
    }

    /// <summary>
    /// Undoes the count Initialize took after a failure: decrements domainCount, runs the app-domain exit
    /// callbacks, and calls cdn when the count reaches zero. Any error here is wrapped by
    /// ThrowNestedModuleLoadException together with the original failure, so the first exception is
    /// kept.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void Cleanup(b.LanguageSupport* t, Exception innerException)
    {
        try
        {
            bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
            UninitializeAppDomain();
            if (lastDomain)
            {
                cdn();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Gives the language-support object a GCHandle with a null target. Initialize and the stage
    /// helpers store failure messages in it, and DestroyLanguageSupport frees it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* t)
    {
        GcRootInit((GcRootString*)t);
        return t;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(b.LanguageSupport* t)
    {
        GcRootFree((GcRootString*)t);
    }

    /// <summary>
    /// Runs module startup. The failure message is set first. domainCount is then incremented inside the
    /// finally block of a constrained region, so the increment and domainCounted change together
    /// and a thread abort cannot separate them. cdk does the remaining work. On any failure,
    /// Cleanup reverses the count only if it was taken, and a ModuleLoadException is thrown
    /// carrying whatever message the slot holds at that moment.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Initialize(b.LanguageSupport* t)
    {
        bool domainCounted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            GcRootAssign((GcRootString*)t, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref domainCount);
                domainCounted = true;
            }
            cdk(t);
        }
        catch (Exception exception)
        {
            if (domainCounted)
            {
                Cleanup(t, exception);
            }
            ThrowModuleLoadException(GcRootValue((GcRootString*)t), exception);
        }
        catch
        {
            if (domainCounted)
            {
                Cleanup(t, null);
            }
            // Throws of objects that are not Exception end up here; they are reported with a null
            // inner exception.
            ThrowModuleLoadException(GcRootValue((GcRootString*)t), (Exception)null);
        }
    }

    /// <summary>
    /// Message-slot read: a null target gives null, and a target that is not a string makes the
    /// cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GcRootValue(GcRootString* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        return (string)handleframe.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GcRootString* GcRootAssign(GcRootString* root, string t)
    {
        IntPtr handle = new IntPtr(*(int*)root);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Target = t;
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void GcRootFree(GcRootString* t)
    {
        IntPtr handle = new IntPtr(*(int*)t);
        GCHandle handleframe = (GCHandle)handle;
        handleframe.Free();
        *(int*)t = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe GcRootString* GcRootInit(GcRootString* t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)t = handle.ToInt32();
        return t;
    }

    /// <summary>
    /// Returns the stored handle boxed as a GCHandle value, or null when lockHandle is null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockHandle()
    {
        if (lockHandle != null)
        {
            IntPtr handle = new IntPtr(lockHandle);
            return GCHandle.FromIntPtr(handle);
        }
        return null;
    }

    /// <summary>
    /// Clears lockHandle before passing the object to StoreLockObject, so GetLockHandle returns null until a
    /// new handle is stored.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value)
    {
        lockHandle = null;
        StoreLockObject(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return GetLockObject() != null;
    }

    /// <summary>
    /// Creates the lock object on first use, detected by GetLockObject() returning null, and resets the count
    /// to 0 at that moment. Each call then adds one, so after three calls the count is 3.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
        if (!IsLockInitialized())
        {
            SetLockObject(new object());
            lockRefCount = 0;
        }
        lockRefCount = lockRefCount + 1;
    }

    /// <summary>
    /// Drops one reference and calls DestroyLockObject when the count reaches exactly 0. A count already at 0
    /// goes to -1, and DestroyLockObject is not called.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockReference()
    {
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0)
        {
            DestroyLockObject();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        Monitor.Enter(GetLockObject());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters the monitor only when the lock object exists and reports whether it did.
    /// _atexit_helper uses the result to skip registration entirely when there is no lock.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool entered = false;
        if (IsLockInitialized())
        {
            EnterLock();
            entered = true;
        }
        return entered;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool exited = false;
        if (IsLockInitialized())
        {
            ExitLock();
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Adds a reference, creating the lock object if needed, and reports whether the lock exists;
    /// the exit-list initializers allocate their lists only when this is true.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return IsLockInitialized();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLock()
    {
        ReleaseLockReference();
    }

    /// <summary>
    /// Appends func to an exit list whose begin and end are stored encoded and whose capacity in
    /// entries is *__pexit_list_size. It returns -1 for a null func or when the lock is not
    /// initialized, and 0 only after func has been stored and the new bounds encoded back.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        delegate*<void> registered = null;
        if (func == null)
        {
            return -1;
        }

        if (TryEnterLock())
        {
            try
            {
                try
                {
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                    delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
                    // usedBytes divided by 4 is the number of stored entries; the list grows once
                    // that number reaches capacity minus 1.
                    int usedBytes = (int)((byte*)end - (byte*)begin);
                    if (*__pexit_list_size - 1u < (uint)usedBytes >> 2)
                    {
                        try
                        {
                            // Grows by the current byte size, capped at 2048 bytes, and adds at
                            // most 512 entries. A 32-entry list of 128 bytes becomes 256 bytes and
                            // 64 entries, while a 1024-entry list grows by 2048 bytes and 512
                            // entries.
                            uint currentBytes = *__pexit_list_size * 4u;
                            uint growBytes = currentBytes < 2048u ? currentBytes : 2048u;
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + growBytes)));
                            end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)grown.ToPointer();
                            uint listSize = *__pexit_list_size;
                            uint growCount = 512u < listSize ? 512u : listSize;
                            *__pexit_list_size = listSize + growCount;
                        }
                        catch (OutOfMemoryException)
                        {
                            // If the larger reallocation runs out of memory, a smaller one is
                            // tried and the recorded size grows by 4. A second
                            // OutOfMemoryException reaches the outer catch, which leaves the
                            // stored bounds unchanged and leads to a result of -1.
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4u + 16u)));
                            end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)grown.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 4u;
                        }
                    }
                    *end = func;
                    end = end + 1;
                    // registered marks success. The new bounds are encoded back only after func
                    // has been written, and the lock is released in the finally block before the
                    // result is returned.
                    registered = func;
                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                TryExitLock();
            }

            if (registered != null)
            {
                return 0;
            }
        }

        return -1;
    }

    /// <summary>
    /// Sets up the module exit list: 128 bytes of HGlobal memory hold 32 four-byte entries, begin
    /// and end start equal and are stored encoded, and __exit_list_size_m records the capacity. It returns 1 only
    /// when the lock exists; otherwise nothing is allocated and 0 is returned.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (InitializeLock())
        {
            IntPtr memory = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(memory.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the app-domain list, except that it returns 1 whether or not the lock
    /// existed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (InitializeLock())
        {
            IntPtr memory = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(memory.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// ResolveFunctionPointer resolves tokens against the metadata of the module that contains
    /// b.ThisModule.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata method token of this module, resolves it to a
    /// RuntimeMethodHandle, and returns that method's native entry point.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
    #endregion

    #region Fields
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for the life of the
    /// domain, so native code can hold pointers to them.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress initializedVtables;

    /// <summary>
    /// Set atomically to 1 by the first DomainUnload call that does work; later calls find 1 and
    /// return.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;

    [FixedAddressValueType]
    internal static b.Progress initializedNative;

    /// <summary>
    /// DomainUnload acts only when this is nonzero; ResetInitialized sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int initialized;

    [FixedAddressValueType]
    internal static b.Progress initializedPerProcess;

    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    [FixedAddressValueType]
    internal static b.Progress initializedPerAppDomain;

    /// <summary>
    /// Current end of the app-domain exit list, stored encoded like its begin pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value read by GetLockHandle; null means no handle has been recorded.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Number of outstanding lock references; ReleaseLockReference calls DestroyLockObject when it falls to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Capacity of the app-domain exit list in entries, 32 after _initatexit_app_domain.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Encoded start of the app-domain exit list allocated with Marshal.AllocHGlobal.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    #endregion
}
