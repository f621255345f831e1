/*
 * Host commands of the archive export (019): the native program's part, which hands the typed input
 * to ArchivExportAclApi (and ArchivExportTestDvdApi) and prints what comes back.
 */
using System;
using System.Text;
using ArchivExportAclNet;
using ArchivInterface.Enums;

namespace LugW32
{
    internal static partial class Program
    {
        [Command("archiv-password", "<disc folder> <password> - checks the disc password, prints the ordering terms")]
        private static void ArchivPassword(string[] args)
        {
            // The native check reads the password bytes up to a terminating zero.
            var ordBegriffe = string.Empty;
            var result = new ArchivExportAclApi().CheckPassword(Encoding.Default.GetBytes(args[1] + "\0"), args[0], ref ordBegriffe);
            Console.WriteLine("password check: " + result + (result == 1 ? ", ordering terms: " + ordBegriffe : string.Empty));
        }

        [Command("archiv-export", "<disc folder> <export folder> <year> <client> <consultant> <password> dls|gdpdu - exports one client and year")]
        private static void ArchivExport(string[] args)
        {
            var result = new ArchivExportAclApi().RunRawDataExport(args[0], args[1], args[2], args[3], args[4], args[5],
                args[6] == "dls", args[6] == "gdpdu");
            Console.WriteLine("export: " + (DataExportReturnCode)result);
        }

        [Command("archiv-export-disc", "<disc folder> <export folder> - exports every client and year of the disc")]
        private static void ArchivExportDisc(string[] args)
        {
            Console.WriteLine("export: " + (DataExportReturnCode)new ArchivExportTestDvdApi().RunFullDvdRawDataExport(args[0], args[1]));
        }

        [Command("archiv-info", "<disc folder> <client> <year> - raw-data format of client and year, disc label and version")]
        private static void ArchivInfo(string[] args)
        {
            var api = new ArchivExportAclApi();
            Console.WriteLine("raw-data format: " + (RawDataFormat)api.GetRawDataFormat(args[0], args[1], args[2]));
            Console.WriteLine("label: " + api.GetCdLabel(args[0]) + ", version: " + api.GetCdVersion());
        }

        [Command("archiv-encrypt", "<text> <password> - encrypts a text the ACL way, prints it in Base64")]
        private static void ArchivEncrypt(string[] args)
        {
            Console.WriteLine(Convert.ToBase64String((byte[])new ArchivExportAclApi().EncryptAclString(args[0], args[1])));
        }

        [Command("archiv-unload", "- unloads the native archive libraries")]
        private static void ArchivUnload(string[] args)
        {
            Console.WriteLine("unloaded: " + new ArchivExportAclApi().UnloadNativeDlls());
        }
    }
}
