/*
 * Runs test operations against one archive disc folder: a full raw-data export, a password check
 * and a probe of the C++-style AES encryption. The export walks every year and obg reported by
 * RawExportUtils. It builds a key set for each managed obg, wraps that in a communicator and hands
 * it to a data export manager from InstanceCreator. The other two calls go straight to
 * ExternMethods.
 */
using System.IO;
using ArchivExportAclNet.Enums;
using ArchivInterface;
using ArchivInterface.DataExport;
using ArchivInterface.Enums;
using ArchivInterface.Encryption;

namespace ArchivExportAclNet
{
    public class ArchivExportTestDvdApi
    {
        /// <summary>
        ///     Iterate years and their obgs and export every obg, which has raw data format
        /// </summary>
        /// <param name="lacdPath">Path to lacd</param>
        /// <param name="pathForExportFiles">Path where export is saved. Shell be empty folder</param>
        /// <returns></returns>
        public int RunFullDvdRawDataExport(string lacdPath, string pathForExportFiles)
        {
            // The disc label is the last folder name of the given path, e.g. a path ending in
            // \LA01 gives LA01.
            var label = new DirectoryInfo(lacdPath).Name;
            var consultant = RawExportUtils.GetBerater(lacdPath);

            var obgsByYear = RawExportUtils.GetAllObgs(lacdPath);

            // All years are exported with Standard before OnlyJson starts, so each managed obg
            // is exported once per method.
            DataExportMethod[] exportMethods = {DataExportMethod.Standard, DataExportMethod.OnlyJson};
            // Every run after the first adds its tables to the folder's index.
            var append = false;

            foreach (var method in exportMethods)
            {
                foreach (var year in obgsByYear.Keys)
                {
                    foreach (var clientNr in obgsByYear[year])
                    {
                        var rawDataFormat = RawExportUtils.GetRawDataFormat(lacdPath, clientNr, year);

                        if (rawDataFormat != RawDataFormat.Managed) continue;

                        var exportKeySet = RawExportUtils.CreateManagedExportKeySet(consultant, clientNr,
                            year, lacdPath, pathForExportFiles, label, "", method);
                        ((DataExportKeySet) exportKeySet).AppendExport |= append;
                        append = true;

                        var apiCommunicator = InstanceCreator.GetInstanceOf<ICommunicator>(exportKeySet);

                        var exportInstance = InstanceCreator.GetInstanceOf<IDataExportManager>();

                        var exportResult = exportInstance.Run(apiCommunicator);

                        // The first result other than OK ends all loops and is returned as an int,
                        // so no later obg is exported.
                        if (exportResult.ReturnCode != DataExportReturnCode.OK) return (int) exportResult.ReturnCode;
                    }
                }
            }

            // Zero means every managed obg passed with both methods, or there was none.
            return 0;
        }

        /// <summary>
        ///     Run test for password check with provided lacd and password
        /// </summary>
        /// <param name="pwdBytes">Password</param>
        /// <param name="lacdPath">Path to lacd</param>
        /// <returns></returns>
        public static int RunTestDvdCheckPassword(byte[] pwdBytes, string lacdPath)
        {
            // Passes through the native check's own code, or -1 when the ACL library cannot load.
            return ExternMethods.CallCheckPasswort(pwdBytes, lacdPath);
        }

        /// <summary>
        ///     Only for checking of available modern encryption
        /// </summary>
        /// <param name="plainText"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public object EncryptPwdAclWay(string plainText, string password)
        {
            var providedKey = ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest010);
            IAesEncryptionCppLike iAesEncryption = InstanceCreator.GetInstanceOf<IAesEncryptionCppLike>(providedKey);
            return iAesEncryption.Encrypt(plainText, password, null);
        }
    }
}
