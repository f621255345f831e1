/*
 * Lists the native helper libraries, with each value tagged by a Description holding the library's
 * base name.
 */
using System.ComponentModel;

namespace ArchivExportAclNet.Enums
{
    internal enum NativeDllNames
    {
        // ReSharper disable once InconsistentNaming
        [Description("ArchivAcl")]
        ArchivAclDll,
        // ReSharper disable once InconsistentNaming
        [Description("ArchivBase")]
        ArchivBaseDll,
        // ReSharper disable once InconsistentNaming
        [Description("ArchivRes")]
        ArchivResDll
    }
}
