/*
 * Decrypts a file as one block: all its bytes go with the password to IAesEncryption.DecryptText,
 * and the text is returned unchanged.
 */
namespace ArchivDecryptNet.Decryption
{
    using System.IO;

    using ArchivDecryptNet.Interface;
    using ArchivInterface.Encryption;

    internal class ExportDecryptorNormal : IExportDecryptor
    {
        private readonly IAesEncryption _aesEncryptionApi;

        public ExportDecryptorNormal(IAesEncryption aesEncryptionApi)
        {
            _aesEncryptionApi = aesEncryptionApi;
        }

        public string DecryptCsvFile(string path, string pwd)
        {
            // The whole file is held in memory, so memory use grows with file size.
            var byteBuffer = File.ReadAllBytes(path);

            return _aesEncryptionApi.DecryptText(byteBuffer, pwd, null);
        }
    }
}
