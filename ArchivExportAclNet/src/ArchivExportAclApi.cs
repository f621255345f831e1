/*
 * Public entry points that work against an archive disc path. The export builds a key set from the
 * arguments and the disc metadata, creates a communicator from it and runs the export manager,
 * returning its code as an int. The other methods forward to RawExportUtils or to native calls in
 * ExternMethods, so enum results cross the boundary as plain ints or strings. No state is kept
 * between calls.
 */
using System.IO;
using ArchivInterface;
using ArchivInterface.DataExport;
using ArchivInterface.Encryption;
using ArchivInterface.Enums;
using ArchivExportAclNet.Enums;

namespace ArchivExportAclNet
{
    public class ArchivExportAclApi
    {
        // returns DataExportResult
        public int RunRawDataExport(string lacdPath, string pathForExportFiles, string strJahr, string strMandant,
            string strBerater, string filesEncryptPwd, bool dlsExport, bool gdpduExport)
        {
            // The label is the last directory segment of lacdPath, the same value GetCdLabel
            // returns.
            var strCDLabel = new DirectoryInfo(lacdPath).Name;

            // If neither flag is set the DLS format is used, and dlsExport wins when both are set.
            var exportMethod = DataExportMethod.DlsExport;
            if (dlsExport)
                exportMethod = DataExportMethod.DlsExport;
            else if (gdpduExport)
                exportMethod = DataExportMethod.GdpduExport;

            var keySet = RawExportUtils.CreateManagedExportKeySet(strBerater, strMandant, strJahr, lacdPath,
                pathForExportFiles, strCDLabel, filesEncryptPwd, exportMethod);

            var comm = InstanceCreator.GetInstanceOf<ICommunicator>(keySet);

            var exportManager = InstanceCreator.GetInstanceOf<IDataExportManager>();
            var managedResult = exportManager.Run(comm);

            return (int) managedResult.ReturnCode;
        }

        public object EncryptAclString(string plainText, string password)
        {
            // The AES instance is built from a key fetched through the native key replacer.
            var providedKey = ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest010);
            IAesEncryptionCppLike aes = InstanceCreator.GetInstanceOf<IAesEncryptionCppLike>(providedKey);

            var cipher = aes.Encrypt(plainText, password);

            return cipher;
        }

        // combines 'CheckPasswort' and 'getOrdnungsbegriffe'
        public int CheckPassword(byte[] passwortBytes, string lacdPath, ref string ordBegriffe)
        {
            // Only a native result of 1 counts as valid. Any other code is returned at once, and
            // ordBegriffe is left as passed in.
            var validPw = ExternMethods.CallCheckPasswort(passwortBytes, lacdPath);
            if (validPw != 1)
                return validPw;
            ExternMethods.CallGetOrdnungsbegriffe(ref ordBegriffe);
            return validPw;
        }

        // returns RawDataFormat
        public int GetRawDataFormat(string lacdPath, string clientNr, string year)
        {
            return (int) RawExportUtils.GetRawDataFormat(lacdPath, clientNr, year);
        }

        // returns the volume label; directory language independent
        public string GetCdLabel(string lacdPath)
        {
            var info = new DirectoryInfo(lacdPath);
            return info.Name;
        }

        // returns the version of the concerning CD
        public string GetCdVersion()
        {
            return ExternMethods.CallGetProductVersion();
        }

        // Example: unload ArchivAcl.dll before deletion
        public bool UnloadNativeDlls()
        {
            return ExternMethods.UnloadNativeDlls();
        }
    }
}
