/*
 * Decrypts a file made of consecutive records, each a 4-byte unsigned length followed by that many
 * cipher bytes. Each record goes separately through IAesEncryptionCppLike.Decrypt with the
 * password. The results are joined in file order with no separator. This is the counterpart of
 * ExportDecryptorLineByLine for the key-based API from AesEncryptionCppLikeApiFactory.
 */
namespace ArchivDecryptNet.Decryption
{
    using System;
    using System.IO;
    using System.Text;

    using ArchivDecryptNet.Interface;
    using ArchivInterface.Encryption;

    internal class ExportDecryptorLineByLineCppLike : IExportDecryptor
    {
        private readonly IAesEncryptionCppLike _aesEncryptionApi;

        public ExportDecryptorLineByLineCppLike(IAesEncryptionCppLike aesEncryptionApi)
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
                // Each pass takes the 4 header bytes plus the record length from the remaining
                // count, and the loop ends once it reaches zero or below.
                while (leftFileLength > 0)
                {
                    // Read cypher string length
                    const int readNextLengthBytesCount = 4;
                    var readNextLength = new byte[readNextLengthBytesCount];
                    fileStream.Read(readNextLength, 0, readNextLengthBytesCount);
                    leftFileLength -= readNextLengthBytesCount;
                    // The UInt32 is cast to int. Example: the bytes 20 00 00 00 give a 32-byte
                    // record.
                    var currentLength = (int)BitConverter.ToUInt32(readNextLength, 0);
                    var byteBuffer = new byte[currentLength];

                    // Read actual cypher string
                    fileStream.Read(byteBuffer, 0, currentLength);
                    leftFileLength -= currentLength;

                    var decryptedString = _aesEncryptionApi.Decrypt(byteBuffer, pwd, null);
                    // Appended as returned, so any line breaks must already be part of the
                    // decrypted record text.
                    decryptCsvString.Append(decryptedString);
                }
            }

            return decryptCsvString.ToString();
        }
    }
}
