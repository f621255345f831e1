/*
 * Picks the decryptor for a file from its name. Names starting with LuG, and every name whose
 * extension is not .cs_, get the whole-file decryptor; .cs_ files get the length-prefixed one.
 * Each factory keeps one instance per kind in static fields, built with the AES API passed on
 * first use, and later calls ignore their own API argument. ExportDecryptorFactory works with
 * IAesEncryption, ExportDecryptorCppLikeFactory with IAesEncryptionCppLike.
 */
namespace ArchivDecryptNet.Decryption
{
    using System;
    using System.IO;
    using System.Linq;

    using ArchivDecryptNet.Interface;
    using ArchivInterface.Encryption;

    internal class ExportDecryptorFactory
    {
        private static IExportDecryptor _decryptorLineByLine;
        private static IExportDecryptor _decryptorNormal;

        public static IExportDecryptor GetInstance(string path, IAesEncryption aesEncryptionApi)
        {
            var info = new FileInfo(path);

            // Only the first three characters are checked, case-sensitively, and a name shorter
            // than three throws from Substring. Example: LuG_data.cs_ gets the normal decryptor
            // despite its extension.
            if (info.Name
                    .Substring(0, 3)
                    .Contains("LuG"))
            {
                return _decryptorNormal ?? (_decryptorNormal = new ExportDecryptorNormal(aesEncryptionApi));
            }

            // The extension comparison is case-sensitive, so .CS_ falls through to the normal
            // decryptor.
            if (info.Extension.Equals(".cs_"))
            {
                return _decryptorLineByLine ?? (_decryptorLineByLine = new ExportDecryptorLineByLine(aesEncryptionApi));
            }

            return _decryptorNormal ?? (_decryptorNormal = new ExportDecryptorNormal(aesEncryptionApi));
        }
    }

    internal class ExportDecryptorCppLikeFactory
    {
        private static IExportDecryptor _decryptorLineByLine;
        private static IExportDecryptor _decryptorNormal;

        public static IExportDecryptor GetInstance(string path, IAesEncryptionCppLike aesEncryptionApi)
        {
            var info = new FileInfo(path);

            if (info.Name
                    .Substring(0, 3)
                    .Contains("LuG"))
            {
                return _decryptorNormal ?? (_decryptorNormal = new ExportDecryptorNormalCppLike(aesEncryptionApi));
            }

            if (info.Extension.Equals(".cs_"))
            {
                return _decryptorLineByLine ?? (_decryptorLineByLine = new ExportDecryptorLineByLineCppLike(aesEncryptionApi));
            }

            return _decryptorNormal ?? (_decryptorNormal = new ExportDecryptorNormalCppLike(aesEncryptionApi));
        }
    }
}
