/*
 * Loads the native archive helper libraries on first use and calls their exported functions
 * through delegates built from GetProcAddress. Each library handle is cached in _dllAddresses,
 * keyed by NativeDllNames. Every Call method first runs LoadNativeDll, which reuses a cached
 * handle, adopts a module already in the process or loads the file from the application folder.
 * Returned native strings are copied with PtrToStringAnsi, and UnloadNativeDlls frees every
 * matching module of the current process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ArchivExportAclNet.Enums;
using ArchivInterface.Extensions;

namespace ArchivExportAclNet
{
    internal static class ExternMethods
    {
        /// <summary>
        /// Handle per library; IntPtr.Zero means not yet loaded or found.
        /// </summary>
        private static readonly Dictionary<NativeDllNames, IntPtr> _dllAddresses;
        /// <summary>
        /// Counts the remaining unload retries; it is static and never reset, so all
        /// UnloadNativeDlls calls of a process together recurse at most nine times.
        /// </summary>
        private static int DLL_UNLOAD_TRY_NUMBER = 10;

        /// <summary>
        /// Every enum value gets a Zero entry up front, so lookups by NativeDllNames never throw
        /// KeyNotFoundException.
        /// </summary>
        static ExternMethods()
        {
            if (_dllAddresses == null)
            {
                _dllAddresses = new Dictionary<NativeDllNames, IntPtr>();

                foreach (var dllName in (NativeDllNames[])Enum.GetValues(typeof(NativeDllNames)))
                {
                    _dllAddresses.Add(dllName, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Mirrors the Win32 LoadLibraryEx flag values; only LOAD_WITH_ALTERED_SEARCH_PATH is used
        /// here.
        /// </summary>
        [Flags]
        public enum LoadLibraryFlags : uint
        {
            None = 0,
            DONT_RESOLVE_DLL_REFERENCES = 0x00000001,
            LOAD_LIBRARY_AS_DATAFILE = 0x00000002,
            LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
            LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x00000010,
            LOAD_LIBRARY_AS_IMAGE_RESOURCE = 0x00000020,
            LOAD_LIBRARY_AS_DATAFILE_EXCLUSIVE = 0x00000040,
            LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR = 0x00000100,
            LOAD_LIBRARY_SEARCH_APPLICATION_DIR = 0x00000200,
            LOAD_LIBRARY_SEARCH_USER_DIRS = 0x00000400,
            LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800,
            LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000,
        }

        [DllImport(@"kernel32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr LoadLibraryEx(
            string lpFileName,
            IntPtr hReservedNull,
            LoadLibraryFlags dwFlags);


        [DllImport(@"kernel32.dll", CharSet = CharSet.Ansi)]
        public static extern bool FreeLibrary(
            IntPtr hModule
        );

        [DllImport(@"kernel32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr GetProcAddress(
            IntPtr hModule,
            string functionName
        );

        #region Delegates

        /// <summary>
        /// Delegate shapes for the native exports; all use cdecl, and their string parameters
        /// marshal as ANSI by default.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int CheckLacdPassword(byte[] pPasswort, string pcDatenpfad);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetOrdnungsbegriffe();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr CreateCabZipLibInstance(string pathToZipFile, string passwd = "");

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void DeleteCabZipLibInstance(IntPtr zipLibInstance);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetZipFileContent(IntPtr zipLibInstance, out ulong contentLength, string filename);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetEncryptedZipFileContent(IntPtr zipLibInstance, string filename, IntPtr cipher, out ulong contentLength);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetLaKeyReplacerKey();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetLacdFileName();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetProductVersion();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetCipher(string cdLabel, string sMdtNr);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr GetUserInputKey(string cdLabel, string sMdtNr);

        #endregion

        /// <summary>
        /// Returns the native result, or -1 when the ACL library cannot load.
        /// </summary>
        public static int CallCheckPasswort(byte[] pPasswort, string pcDatenpfad)
        {
            if (!LoadNativeDll(NativeDllNames.ArchivAclDll))
            {
                return -1;
            }

            return ((CheckLacdPassword) Marshal.GetDelegateForFunctionPointer(
                    GetProcAddress(_dllAddresses[NativeDllNames.ArchivAclDll], "CheckLacdPassword"),
                    typeof(CheckLacdPassword)))
                .Invoke(pPasswort, pcDatenpfad);
        }


        /// <summary>
        /// pcOrdBegriffe keeps its incoming value when the library cannot load or the native call
        /// returns a null pointer.
        /// </summary>
        public static void CallGetOrdnungsbegriffe(ref string pcOrdBegriffe)
        {
            if (!LoadNativeDll(NativeDllNames.ArchivAclDll))
            {
                return;
            }

            var returnPtr = ((GetOrdnungsbegriffe) Marshal.GetDelegateForFunctionPointer(
                    GetProcAddress(_dllAddresses[NativeDllNames.ArchivAclDll], "GetOrdnungsbegriffe"),
                    typeof(GetOrdnungsbegriffe)))
                .Invoke();

            if (returnPtr != IntPtr.Zero)
            {
                pcOrdBegriffe = Marshal.PtrToStringAnsi(returnPtr);
            }
        }

        /// <summary>
        /// Returns IntPtr.Zero when the base library cannot load; otherwise a native instance
        /// handle that the zip content and delete calls take as zipLibInstance.
        /// </summary>
        public static IntPtr CallCreateCabZipLibInstance(string pathToZipFile, string passwd = "")
        {
            if (!LoadNativeDll(NativeDllNames.ArchivBaseDll))
            {
                return IntPtr.Zero;
            }

            return ((CreateCabZipLibInstance) Marshal.GetDelegateForFunctionPointer(
                    GetProcAddress(_dllAddresses[NativeDllNames.ArchivBaseDll], "CreateCabZipLibInstance"),
                    typeof(CreateCabZipLibInstance)))
                .Invoke(pathToZipFile, passwd);
        }

        public static void CallDeleteCabZipLibInstance(IntPtr zipLibInstance)
        {
            if (!LoadNativeDll(NativeDllNames.ArchivBaseDll))
            {
                return;
            }

            ((DeleteCabZipLibInstance) Marshal.GetDelegateForFunctionPointer(
                    GetProcAddress(_dllAddresses[NativeDllNames.ArchivBaseDll], "DeleteCabZipLibInstance"),
                    typeof(DeleteCabZipLibInstance)))
                .Invoke(zipLibInstance);
        }

        public static IntPtr CallGetZipFileContent(IntPtr zipLibInstance, out ulong contentLength, string filename)
        {
            // contentLength is set before the load check because an out parameter must be assigned
            // on every path, including the early return.
            contentLength = 0;

            if (!LoadNativeDll(NativeDllNames.ArchivBaseDll))
            {
                return IntPtr.Zero;
            }

            return ((GetZipFileContent) Marshal.GetDelegateForFunctionPointer(
                    GetProcAddress(_dllAddresses[NativeDllNames.ArchivBaseDll], "GetZipFileContent"),
                    typeof(GetZipFileContent)))
                .Invoke(zipLibInstance, out contentLength, filename);
        }

        public static IntPtr CallGetEncryptedZipFileContent(IntPtr zipLibInstance, string filename, IntPtr cipher,
            out ulong contentLength)
        {
            contentLength = 0;

            if (!LoadNativeDll(NativeDllNames.ArchivBaseDll))
            {
                return IntPtr.Zero;
            }

            return ((GetEncryptedZipFileContent) Marshal.GetDelegateForFunctionPointer(
                    GetProcAddress(_dllAddresses[NativeDllNames.ArchivBaseDll], "GetEncryptedZipFileContent"),
                    typeof(GetEncryptedZipFileContent)))
                .Invoke(zipLibInstance, filename, cipher, out contentLength);
        }

        /// <summary>
        /// The export to call is named by the enum value's Description attribute, so each
        /// KeyReplacerMethodNames member maps to one entry point; null is returned when the
        /// resource library cannot load.
        /// </summary>
        public static string CallGetLaKeyReplacerKey(KeyReplacerMethodNames methodName)
        {
            if (!LoadNativeDll(NativeDllNames.ArchivResDll))
            {
                return null;
            }

            var bufferPtr = ((GetLaKeyReplacerKey) Marshal.GetDelegateForFunctionPointer(
                GetProcAddress(_dllAddresses[NativeDllNames.ArchivResDll],
                        methodName.GetDescription())
                , typeof(GetLaKeyReplacerKey))).Invoke();

            return Marshal.PtrToStringAnsi(bufferPtr);
        }

        /// <summary>
        /// Uses the same lookup by Description as CallGetLaKeyReplacerKey, but against the base
        /// library and for file names.
        /// </summary>
        public static string CallGetLacdFileName(LacdFileNames lacdFile)
        {
            if (!LoadNativeDll(NativeDllNames.ArchivBaseDll))
            {
                return null;
            }

            var bufferPtr = ((GetLacdFileName) Marshal.GetDelegateForFunctionPointer(
                GetProcAddress(_dllAddresses[NativeDllNames.ArchivBaseDll],
                        lacdFile.GetDescription())
                , typeof(GetLacdFileName))).Invoke();

            return Marshal.PtrToStringAnsi(bufferPtr);
        }

        public static string CallGetProductVersion()
        {
            if (!LoadNativeDll(NativeDllNames.ArchivBaseDll))
            {
                return null;
            }

            var bufferPtr = ((GetProductVersion) Marshal.GetDelegateForFunctionPointer(
                GetProcAddress(_dllAddresses[NativeDllNames.ArchivBaseDll],
                    "CallGetProductVersion")
                , typeof(GetProductVersion))).Invoke();

            return Marshal.PtrToStringAnsi(bufferPtr);
        }

        /// <summary>
        /// Returns IntPtr.Zero when the base library cannot load; otherwise an opaque native
        /// pointer that is only passed on, never read here.
        /// </summary>
        public static IntPtr CallGetCipher(string cdLabel, string sMdtNr)
        {
            if (!LoadNativeDll(NativeDllNames.ArchivBaseDll))
            {
                return IntPtr.Zero;
            }

            return ((GetCipher) Marshal.GetDelegateForFunctionPointer(
                GetProcAddress(_dllAddresses[NativeDllNames.ArchivBaseDll],
                    "CallGetCipher")
                , typeof(GetCipher))).Invoke(cdLabel, sMdtNr);
        }

        /// <summary>
        /// On a failed load this returns string.Empty, while the other string wrappers return null.
        /// </summary>
        public static string CallGetUserInputKey(string cdLabel, string sMdtNr)
        {
            if (!LoadNativeDll(NativeDllNames.ArchivBaseDll))
            {
                return string.Empty;
            }

            var bufferPtr = ((GetUserInputKey) Marshal.GetDelegateForFunctionPointer(
                GetProcAddress(_dllAddresses[NativeDllNames.ArchivBaseDll],
                    "CallGetUserInputKey")
                , typeof(GetUserInputKey))).Invoke(cdLabel, sMdtNr);

            return Marshal.PtrToStringAnsi(bufferPtr);
        }

        /// <summary>
        /// Resolves a library handle in three steps: the cached entry, then a module already loaded
        /// in the process under the same file name, then LoadLibraryEx of the file found in the
        /// application folder. Returns false only when the last step fails; a missing file makes
        /// GetDllFullPath throw instead.
        /// </summary>
        private static bool LoadNativeDll(NativeDllNames dllName)
        {
            if (_dllAddresses[dllName] != IntPtr.Zero)
            {
                return true;
            }

            var dllFullPath = GetDllFullPath(dllName);
            var dllFileName = new FileInfo(dllFullPath).Name;

            // The assignment inside the condition caches the found base address; a Zero result
            // falls through to loading from disk.
            if ((_dllAddresses[dllName] = GetLoadedDllAddress(dllFileName)) != IntPtr.Zero)
            {
                return true;
            }

            // With an absolute path, LOAD_WITH_ALTERED_SEARCH_PATH makes Windows resolve the
            // library's own dependencies from its folder first.
            _dllAddresses[dllName] =
                LoadLibraryEx(dllFullPath, IntPtr.Zero, LoadLibraryFlags.LOAD_WITH_ALTERED_SEARCH_PATH);


            return _dllAddresses[dllName] != IntPtr.Zero;
        }

        /// <summary>
        /// Frees every process module whose name contains an ACL library name, then repeats while
        /// such modules remain and retries are left, because one FreeLibrary only lowers the
        /// module's reference count. Exceptions from walking the module list are swallowed. The
        /// return value covers only this call's own pass, since the recursive result is dropped.
        /// </summary>
        public static bool UnloadNativeDlls()
        {
            var loadedModuleNames = GetLoadedAclModules(_dllAddresses.Keys.ToList());
            var resultForAll = true;

            try
            {
                foreach (var loadedModuleName in loadedModuleNames)
                {
                    foreach (ProcessModule module in Process.GetCurrentProcess().Modules)
                    {
                        // Matching is by substring, and only the first module containing each name
                        // is freed per pass.
                        if (!module.ModuleName.Contains(loadedModuleName)) continue;

                        // Once a FreeLibrary fails, the && skips FreeLibrary for the rest of this
                        // pass, so the result stays false.
                        resultForAll = resultForAll && FreeLibrary(module.BaseAddress);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            // The freed handles must not be reused: the next call loads the library again.
            foreach (var dllName in _dllAddresses.Keys.ToList())
            {
                _dllAddresses[dllName] = IntPtr.Zero;
            }

            if (loadedModuleNames.Length != 0)
            {
                // Example: starting at 10, a process whose modules never unload runs the first
                // pass plus nine recursive passes; later calls run one pass each.
                if (--DLL_UNLOAD_TRY_NUMBER > 0)
                {
                    UnloadNativeDlls();
                }
            }

            return resultForAll;
        }

        /// <summary>
        /// Collects full module names for every process module containing an enum Description; a
        /// module matching two descriptions appears twice.
        /// </summary>
        private static string[] GetLoadedAclModules(IEnumerable<NativeDllNames> moduleNames)
        {
            var loadedModuleNames = new List<string>();

            foreach (var moduleName in moduleNames)
            {
                foreach (ProcessModule module in Process.GetCurrentProcess().Modules)
                {
                    if (module.ModuleName.Contains(moduleName.GetDescription()))
                    {
                        loadedModuleNames.Add(module.ModuleName);
                    }
                }
            }

            // Sorting gives a stable order for freeing but does not remove duplicates.
            loadedModuleNames.Sort();

            return loadedModuleNames.ToArray();
        }

        /// <summary>
        /// Returns the base address of the first module whose name contains moduleName, which
        /// Windows also uses as its module handle, or Zero when none matches.
        /// </summary>
        private static IntPtr GetLoadedDllAddress(string moduleName)
        {
            foreach (ProcessModule module in Process.GetCurrentProcess().Modules)
            {
                if (module.ModuleName.Contains(moduleName))
                {
                    return module.BaseAddress;
                }
            }

            return IntPtr.Zero;
        }

        private static string GetDllFullPath(NativeDllNames dllName)
        {
            // Picks the first DLL in the application folder whose name starts with the
            // Description, e.g. a description Foo matches Foo.dll or Foo64.dll; First throws
            // InvalidOperationException when none exists.
            return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, dllName.GetDescription() + "*.dll")
                .Select(file => Path.GetFullPath(file)).First();
        }
    }
}
