/*
 * Decrypts a file made of consecutive records. Each record is a 4-byte unsigned length in
 * BitConverter order, which is little-endian on x86, followed by that many cipher bytes. Every
 * record is decrypted on its own with IAesEncryption.DecryptText and the password. The plain texts
 * are joined in file order with no separator. The instance holds only the API reference, so the
 * factory can share it across parallel callers.
 */
namespace ArchivDecryptNet.Decryption
{
    using System;
    using System.IO;
    using System.Text;

    using ArchivDecryptNet.Interface;
    using ArchivInterface.Encryption;

    internal class ExportDecryptorLineByLine : IExportDecryptor
    {
        private readonly IAesEncryption _aesEncryptionApi;

        public ExportDecryptorLineByLine(IAesEncryption aesEncryptionApi)
        {
            _aesEncryptionApi = aesEncryptionApi;
        }

        public string DecryptCsvFile(string path, string pwd)
        {
            var decryptCsvString = new StringBuilder();
            using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // Read Uint32 bytes that contain the next length of encrypted bytes
                var leftFileLength = fileStream.Length;
                fileStream.Position = 0;
                // leftFileLength drops by the 4 header bytes plus the record length on each pass,
                // and the loop ends once it reaches zero or below.
                while (leftFileLength > 0)
                {
                    // Read cypher string length
                    const int readNextLengthBytesCount = 4;
                    var readNextLength = new byte[readNextLengthBytesCount];
                    fileStream.Read(readNextLength, 0, readNextLengthBytesCount);
                    leftFileLength -= readNextLengthBytesCount;
                    // The UInt32 is cast to int. Example: the bytes 10 00 00 00 give a 16-byte
                    // record.
                    var currentLength = (int)BitConverter.ToUInt32(readNextLength, 0);
                    var byteBuffer = new byte[currentLength];

                    // Read actual cypher string
                    fileStream.Read(byteBuffer, 0, currentLength);
                    leftFileLength -= currentLength;

                    var decryptedString = _aesEncryptionApi.DecryptText(byteBuffer, pwd, null);
                    // Appended as returned, so any line breaks must already be part of the
                    // decrypted record text.
                    decryptCsvString.Append(decryptedString);
                }
            }

            return decryptCsvString.ToString();
        }
    }
}
