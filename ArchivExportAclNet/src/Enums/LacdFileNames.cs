/*
 * Names the disc files whose actual names are fetched through ExternMethods.CallGetLacdFileName,
 * with each value carrying a Description string.
 */
using System.ComponentModel;

namespace ArchivExportAclNet.Enums
{
    internal enum LacdFileNames
    {
        [Description("CallGetNameBaumZip")]
        BaumZip,
        [Description("CallGetNameRohdatBaum")]
        RohdatBaum,
        [Description("CallGetNameMetaFile")]
        MetaFile,
        [Description("CallGetNameVolumeTxt")]
        VolumeTxt,
        [Description("CallGetNameAuswertXml")]
        AuswertXml,
        [Description("CallGetNameInhaltsverzeichnis")]
        Inhaltsverzeichnis
    }
}
