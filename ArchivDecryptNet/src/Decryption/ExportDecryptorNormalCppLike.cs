/*
 * Decrypts a file as one block: all its bytes go with the password to
 * IAesEncryptionCppLike.Decrypt, and the result is returned unchanged.
 */
namespace ArchivDecryptNet.Decryption
{
    using System.IO;

    using ArchivDecryptNet.Interface;
    using ArchivInterface.Encryption;

    internal class ExportDecryptorNormalCppLike : IExportDecryptor
    {
        private readonly IAesEncryptionCppLike _aesEncryptionApi;

        public ExportDecryptorNormalCppLike(IAesEncryptionCppLike aesEncryptionApi)
        {
            _aesEncryptionApi = aesEncryptionApi;
        }

        public string DecryptCsvFile(string path, string pwd)
        {
            // The whole file is held in memory, so memory use grows with file size.
            var byteBuffer = File.ReadAllBytes(path);

            return _aesEncryptionApi.Decrypt(byteBuffer, pwd, null);
        }
    }
}
