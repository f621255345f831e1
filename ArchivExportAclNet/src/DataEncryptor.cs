/*
 * Encrypts and decrypts export text with the managed IAesEncryption implementation and the key
 * set's password. Index XML is handled in chained chunks. Each chunk's IV is the last 16 bytes of
 * the previous chunk's ciphertext, so chunks must be processed in order, and the first one uses a
 * null IV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ArchivInterface;
using ArchivInterface.Encryption;
using ArchivInterface.DataExport;

namespace ArchivExportAclNet
{
    internal class DataEncryptor : IDataEncryptor
    {
        private readonly IAesEncryption _encryptorInstance;
        private readonly IAesEncryption _decryptorInstance;
        /// <summary>
        /// Plain chunks are 128 characters and encrypted chunks are read back as 144 bytes, so
        /// decryption only lines up when each full plain chunk encrypts to exactly 144 bytes.
        /// </summary>
        private const int INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES = 128;
        private const int INDEX_XML_DECRYPT_BLOCK_SIZE_BYTES = 144;
        private const int IV_SIZE = 16;

        public IDataExportKeySet KeySet { get; }

        public DataEncryptor(IDataExportKeySet keySet)
        {
            KeySet = keySet;
            _encryptorInstance = InstanceCreator.GetInstanceOf<IAesEncryption>();
            _decryptorInstance = InstanceCreator.GetInstanceOf<IAesEncryption>();
        }

        public string Encrypt(string data)
        {
            var encData = _encryptorInstance
                .EncryptText(data, KeySet.EncryptionPassword);

            // Ciphertext bytes are turned into a string with the ANSI code page of German Windows
            // (1252), so the caller gets text rather than raw bytes, and every byte turns back.
            return Encoding.GetEncoding(1252)
                .GetString(encData);
        }

        public string Decrypt(byte[] data, string pwd = null)
        {
            // A null or empty pwd falls back to the key set's password.
            return _decryptorInstance
                .DecryptText(data, string.IsNullOrEmpty(pwd) ? KeySet.EncryptionPassword : pwd);
        }

        public byte[] EncryptIndexXmlBlock(string data)
        {
            // Chunks are counted in string characters, since Substring cuts by character. Example:
            // 300 characters give ceil(300/128) = 3 chunks of 128, 128 and 44; an empty string
            // gives no chunks and an empty array.
            var numberOfBlocks = (int) Math.Ceiling(data.Length / (decimal) INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES);
            IEnumerable<byte> buffer = new List<byte>();
            byte[] firstIvInBlock = null;

            for (var i = 0; i < numberOfBlocks; i++)
            {
                var currentBlockSize = i < numberOfBlocks - 1
                    ? INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES
                    : data.Length - INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES * i;

                var encData = _encryptorInstance
                    .EncryptText(data.Substring(i * INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES, currentBlockSize),
                        KeySet.EncryptionPassword, firstIvInBlock);

                // The tail of this chunk's ciphertext seeds the next chunk, matching how
                // DecryptIndexXmlBlock takes its IV from its input.
                firstIvInBlock = new byte[IV_SIZE];
                Array.Copy(encData, encData.Length - IV_SIZE, firstIvInBlock, 0, IV_SIZE);

                buffer = buffer.Concat(encData);
            }

            return buffer.ToArray();
        }

        public string DecryptIndexXmlBlock(byte[] data)
        {
            // Example: 300 bytes give 3 chunks of 144, 144 and 12 bytes; empty input returns an
            // empty string.
            var numberOfBlocks = (int) Math.Ceiling(data.Length / (decimal) INDEX_XML_DECRYPT_BLOCK_SIZE_BYTES);
            byte[] firstIvInBlock = null;
            var strData = new StringBuilder();

            for (var i = 0; i < numberOfBlocks; i++)
            {
                var currentBlockSize = i < numberOfBlocks - 1
                    ? INDEX_XML_DECRYPT_BLOCK_SIZE_BYTES
                    : data.Length - INDEX_XML_DECRYPT_BLOCK_SIZE_BYTES * i;

                var block = data
                    .Skip(INDEX_XML_DECRYPT_BLOCK_SIZE_BYTES * i)
                    .Take(currentBlockSize)
                    .ToArray();

                var decData = _decryptorInstance
                    .DecryptText(block, KeySet.EncryptionPassword, firstIvInBlock);

                strData.Append(decData);

                firstIvInBlock = new byte[IV_SIZE];
                // The IV comes from the ciphertext chunk just decrypted, not from the plain
                // output, mirroring the encryption side.
                Array.Copy(block, block.Length - IV_SIZE, firstIvInBlock, 0, IV_SIZE);
            }

            return strData.ToString();
        }
        #region For testing with real Aes

        public byte[] EncryptIndexXml(string data)
        {
            return _encryptorInstance
                .EncryptText(data, KeySet.EncryptionPassword);
        }

        public string DecryptIndexXml(byte[] data)
        {
            return _decryptorInstance
                .DecryptText(data, KeySet.EncryptionPassword);
        }

        #endregion
    }
}
