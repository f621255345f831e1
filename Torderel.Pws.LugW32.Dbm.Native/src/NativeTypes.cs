/*
 * The native types of the mixed-mode module (C++ classes, template instances of the C++ standard library,
 * ATL and msclr, the payroll program's BAMI interface types, the module's own handler classes and gcroot
 * slots, and the C++/CLI start-up types) as opaque stand-ins: the decompiled Module1 holds only pointers to
 * them and reaches their fields by byte offsets. The module-load exceptions and the uninitializer, which the
 * start-up code of Module1 uses as managed classes, have their C++/CLI behaviour.
 */
using System;

/// <summary>
/// The members take the implicit values 0, 1 and 2 in declaration order, and a zero-initialized
/// field of this type reads as uninitialized.
/// </summary>
internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized,
}

/// <summary>
/// Declares no fields. C# gives an empty struct a size of one byte, so arithmetic on a pointer to
/// it moves by single bytes, not by the size of any native object.
/// </summary>
internal struct CException
{
}

internal struct CLIPExParamsManaged
{
}

internal struct TLProgress
{
}

internal struct TLZipManager
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _GUID
{
}

internal struct __std_exception_data
{
}

internal struct _s__ThrowInfo
{
}

internal struct GcRootProductivityInfoHandler
{
}

internal struct GcRootBackupEntryDataHandler
{
}

internal struct GcRootBackupEntryInfoHandler
{
}

internal struct GcRootCCDataManagementDialogParameters
{
}

internal struct GcRootCCDataManagementDialogResult
{
}

internal struct GcRootDatapathDialogParameters
{
}

internal struct GcRootDatapathDialogResult
{
}

internal struct GcRootStreamDatabaseParameters
{
}

internal struct GcRootShowImportDialogParameters
{
}

internal struct GcRootShowImportDialogResult
{
}

internal struct GcRootImportParameters
{
}

internal struct GcRootShowExportDialogParameters
{
}

internal struct GcRootShowExportDialogResult
{
}

internal struct GcRootExportParameters
{
}

internal struct GcRootString
{
}

internal struct type_info
{
}

namespace ATL
{
    internal struct IAtlStringMgr
    {
    }

    internal struct CStringT
    {
    }

    internal struct CSimpleStringT
    {
    }
}

namespace BAMI
{
    internal struct CCBackupEntry
    {
    }

    internal struct CallbackHandlerStatusCode
    {
    }

    internal struct Client
    {
    }

    internal struct DatapathDialogParameters
    {
    }

    internal struct DatapathDialogResult
    {
    }

    internal struct ExportParameters
    {
    }

    internal struct ImportParameters
    {
    }

    internal struct PackageDescription
    {
    }

    internal struct PackageDescriptionContainer
    {
    }

    internal struct PasswordContainer
    {
    }

    internal struct Productivity
    {
    }

    internal struct ProductivityContainer
    {
    }

    internal struct ProgressUpdateContainer
    {
    }

    internal struct QueryFileMetadataResult
    {
    }

    internal struct RequestCCHistHandler
    {
    }

    internal struct RequestProductivityHandler
    {
    }

    internal struct ShowCCImportDialogParameters
    {
    }

    internal struct ShowCCImportDialogResult
    {
    }

    internal struct ShowExportDialogParameters
    {
    }

    internal struct ShowExportDialogResult
    {
    }

    internal struct ShowImportDialogParameters
    {
    }

    internal struct ShowImportDialogResult
    {
    }

    internal struct StreamDatabaseParameters
    {
    }

    internal struct TechnicalEntity
    {
    }
}

namespace BAMI.TechnicalEntityType
{
    /// <summary>
    /// Declares no members, so its underlying type is int and its default is 0. Any value of it can
    /// only come from an integer cast to it, and the compiler checks none of them.
    /// </summary>
    internal enum E
    {
    }
}

namespace TL.Collections
{
    internal struct at
    {
    }

    internal struct fw
    {
    }
}

namespace TL.Collections.e.__l2
{
    internal struct im
    {
    }
}

namespace TL.Collections.f.__l2
{
    internal struct il
    {
    }
}

namespace TL.Collections.g.__l2
{
    internal struct ad
    {
    }
}

namespace TL.Collections.h.__l2
{
    internal struct ac
    {
    }
}

namespace TL.Logging
{
    internal struct TLLogDistributor
    {
    }

    /// <summary>
    /// Like the other member-less enums here, it has int as its underlying type, and every level
    /// value is an int cast to it.
    /// </summary>
    internal enum TLLogLevel
    {
    }

    internal struct TLLogMessage
    {
    }

    internal struct TLLogTopic
    {
    }
}

namespace TLThrowTec
{
    internal struct CTLThrowExceptionTechnical
    {
    }
}

namespace Thema
{
    internal struct Subthema
    {
    }
}

namespace b
{
    internal struct LanguageSupport
    {
    }

    internal enum Progress
    {
    }

    /// <summary>
    /// Has no members beyond those of object, so an instance carries no state of its own.
    /// </summary>
    internal class ThisModule
    {
    }

    /// <summary>
    /// Only passes its arguments to Exception. Message and InnerException behave as they do for any
    /// exception, and the type adds no state of its own.
    /// </summary>
    internal class ModuleLoadException : Exception
    {
        /// <summary>
        /// Leaves InnerException null. The two-argument overload is for failures that wrap a cause.
        /// </summary>
        public ModuleLoadException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the given cause as InnerException, so a handler can reach the failure that started
        /// the load error.
        /// </summary>
        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Derives from ModuleLoadException, so a catch for that type also catches this one.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Takes two exceptions. The inner one goes to the base class as InnerException, and the
        /// nested one is held by this class alone.
        /// </summary>
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            // Set only here. The auto-property has no setter, so it cannot change once the
            // exception exists.
            this.NestedException = nestedException;
        }

        /// <summary>
        /// May be null if the constructor was given null. Callers must test it before reading its
        /// members.
        /// </summary>
        public Exception NestedException { get; }
    }

    /// <summary>Runs the module's uninitializers when the application domain unloads or the process ends.</summary>
    internal sealed class ModuleUninitializer
    {
        /// <summary>
        /// Created once, when the class is first used. Every caller of AddHandler reaches this one
        /// instance, and static readonly prevents replacing it.
        /// </summary>
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        /// <summary>
        /// Subscribes the same handler to two events and never removes it. A handler passed twice
        /// is subscribed twice, and a handler may be invoked from either event, so it should cope
        /// with being called more than once.
        /// </summary>
        internal void AddHandler(EventHandler handler)
        {
            // Fires when the current application domain is about to unload. The handler gets the
            // domain as sender.
            AppDomain.CurrentDomain.DomainUnload += handler;
            // Fires when the process is about to exit. A handler that throws or blocks here delays
            // or disturbs the exit of the process.
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }
}

namespace c
{
    internal struct RequestCCDataHandlerInternal
    {
    }

    internal struct RequestCCHistHandlerInternal
    {
    }

    internal struct RequestProductivityHandlerInternal
    {
    }

    internal struct ba
    {
    }

    internal struct bc
    {
    }

    internal struct be
    {
    }
}

namespace c.d.__l2
{
    internal struct am
    {
    }
}

namespace msclr.interop.details
{
    internal struct fd
    {
    }

    internal struct jh
    {
    }
}

namespace std
{
    internal struct _Ref_count_base
    {
    }

    internal struct aa
    {
    }

    internal struct ab
    {
    }

    internal struct an
    {
    }

    internal struct ao
    {
    }

    internal struct basic_string
    {
    }

    internal struct aq
    {
    }

    internal struct ar
    {
    }

    internal struct au
    {
    }

    internal struct av
    {
    }

    internal struct aw
    {
    }

    internal struct ax
    {
    }

    internal struct ay
    {
    }

    internal struct az
    {
    }

    internal struct bg
    {
    }

    internal struct bj
    {
    }

    internal struct bk
    {
    }

    internal struct bn
    {
    }

    internal struct bo
    {
    }

    internal struct bp
    {
    }

    internal struct bq
    {
    }

    internal struct br
    {
    }

    internal struct bs
    {
    }

    internal struct bt
    {
    }

    internal struct bu
    {
    }

    internal struct bv
    {
    }

    internal struct bw
    {
    }

    internal struct eu
    {
    }

    internal struct fa
    {
    }

    internal struct fb
    {
    }

    internal struct fg
    {
    }

    internal struct fh
    {
    }

    internal struct fi
    {
    }

    internal struct fj
    {
    }

    internal struct forward_iterator_tag
    {
    }

    internal struct fv
    {
    }

    internal struct fx
    {
    }

    internal struct fy
    {
    }

    internal struct fz
    {
    }

    internal struct ga
    {
    }

    internal struct gc
    {
    }

    internal struct gd
    {
    }

    internal struct ge
    {
    }

    internal struct gf
    {
    }

    internal struct gg
    {
    }

    internal struct gh
    {
    }

    internal struct gi
    {
    }

    internal struct gj
    {
    }

    internal struct gk
    {
    }

    internal struct gm
    {
    }

    internal struct go
    {
    }

    internal struct gw
    {
    }

    internal struct gx
    {
    }

    internal struct gz
    {
    }

    internal struct ha
    {
    }

    internal struct hb
    {
    }

    internal struct hg
    {
    }

    internal struct hh
    {
    }

    internal struct hi
    {
    }

    internal struct hj
    {
    }

    internal struct basic_streambuf
    {
    }

    internal struct hn
    {
    }

    internal struct ho
    {
    }

    internal struct basic_ios
    {
    }

    internal struct basic_ostream
    {
    }

    internal struct hw
    {
    }

    internal struct ii
    {
    }

    internal struct ij
    {
    }

    internal struct io
    {
    }

    internal struct ios_base
    {
    }

    internal struct ip
    {
    }

    internal struct ir
    {
    }

    internal struct it
    {
    }

    internal struct iu
    {
    }

    internal struct iv
    {
    }

    internal struct ja
    {
    }

    internal struct jg
    {
    }

    internal struct ji
    {
    }

    internal struct jj
    {
    }

    internal struct y
    {
    }

    internal struct z
    {
    }
}

namespace std.ev
{
    internal struct _Bxty
    {
    }
}
