/*
 * Names the keys fetched through ExternMethods.CallGetLaKeyReplacerKey, with each value carrying
 * its own Description string.
 */
using System.ComponentModel;

namespace ArchivExportAclNet.Enums
{
    internal enum KeyReplacerMethodNames
    {
        [Description("GetTEST004")]
        GetTest004,
        [Description("GetTEST006")]
        GetTest006,
        [Description("GetTEST008")]
        GetTest008,
        [Description("GetTEST010")]
        GetTest010
    }
}
