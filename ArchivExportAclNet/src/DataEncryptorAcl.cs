/*
 * Encrypts and decrypts ACL export text with the C++-style AES implementation, whose keys come
 * from the native resource library. The encryptor and decryptor are built from different
 * key-replacer entries. Index XML chunking and IV chaining follow the same scheme as
 * DataEncryptor, so chunks must be handled in order, starting from a null IV.
 */
using ArchivExportAclNet.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ArchivInterface;
using ArchivInterface.DataExport;
using ArchivInterface.Encryption;

namespace ArchivExportAclNet
{
    internal class DataEncryptorAcl : IDataEncryptor
    {
        private readonly IAesEncryptionCppLike _encryptorInstance;
        private readonly IAesEncryptionCppLike _decryptorInstance;
        private const int INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES = 128;
        private const int INDEX_XML_DECRYPT_BLOCK_SIZE_BYTES = 144;
        private const int IV_SIZE = 16;

        public IDataExportKeySet KeySet { get; }

        public DataEncryptorAcl(IDataExportKeySet keySet)
        {
            KeySet = keySet;

            // DataEncryptorFactory only creates this class when IsAclExport is true, so an
            // instance from the factory always gets the GetTest010 key here, and the GetTest006
            // branches are not reached through it.
            var providedKey = KeySet.IsAclExport
                ? ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest010)
                : ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest006);

            _encryptorInstance = InstanceCreator.GetInstanceOf<IAesEncryptionCppLike>(providedKey);


            // The decryptor gets its own key entry, distinct from the encryptor's in the ACL case,
            // so the two directions are configured independently.
            providedKey = KeySet.IsAclExport
                ? ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest008)
                : ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest006);

            _decryptorInstance = InstanceCreator.GetInstanceOf<IAesEncryptionCppLike>(providedKey);
        }

        public string Encrypt(string data)
        {
            var encData = _encryptorInstance
                .Encrypt(data, KeySet.EncryptionPassword);

            // Ciphertext is returned as text decoded with the ANSI code page of German Windows
            // (1252), in which every byte turns back.
            return Encoding.GetEncoding(1252)
                .GetString(encData);
        }

        public string Decrypt(byte[] data, string pwd = null)
        {
            // A null or empty pwd falls back to the key set's password.
            return _decryptorInstance
                .Decrypt(data, string.IsNullOrEmpty(pwd) ? KeySet.EncryptionPassword : pwd);
        }

        public byte[] EncryptIndexXmlBlock(string data)
        {
            // Example: 200 characters give ceil(200/128) = 2 chunks of 128 and 72 characters;
            // empty input returns an empty array.
            var numberOfBlocks = (int)Math.Ceiling(data.Length / (decimal)INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES);
            IEnumerable<byte> buffer = new List<byte>();
            byte[] firstIvInBlock = null;

            for (var i = 0; i < numberOfBlocks; i++)
            {
                var currentBlockSize = i < numberOfBlocks - 1
                    ? INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES
                    : data.Length - INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES * i;

                var encData = _encryptorInstance
                    .Encrypt(data.Substring(i * INDEX_XML_ENCRYPT_BLOCK_SIZE_BYTES, currentBlockSize),
                        KeySet.EncryptionPassword, firstIvInBlock);

                // The last 16 bytes of this ciphertext become the IV for the next chunk.
                firstIvInBlock = new byte[IV_SIZE];
                Array.Copy(encData, encData.Length - IV_SIZE, firstIvInBlock, 0, IV_SIZE);

                buffer = buffer.Concat(encData);
            }

            return buffer.ToArray();
        }

        public string DecryptIndexXmlBlock(byte[] data)
        {
            // Example: 288 bytes give exactly 2 full chunks of 144, while 290 bytes give a third
            // chunk of 2 bytes.
            var numberOfBlocks = (int)Math.Ceiling(data.Length / (decimal)INDEX_XML_DECRYPT_BLOCK_SIZE_BYTES);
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
                    .Decrypt(block, KeySet.EncryptionPassword, firstIvInBlock);

                strData.Append(decData);

                firstIvInBlock = new byte[IV_SIZE];
                // The next IV is the tail of this encrypted chunk, matching the encrypt side's use
                // of its output tail.
                Array.Copy(block, block.Length - IV_SIZE, firstIvInBlock, 0, IV_SIZE);
            }

            return strData.ToString();
        }
        #region For testing with real Aes

        /// <summary>
        /// Encrypts the whole text in one call, without chunking or chaining.
        /// </summary>
        public byte[] EncryptIndexXml(string data)
        {
            return _encryptorInstance
                .Encrypt(data, KeySet.EncryptionPassword);
        }

        public string DecryptIndexXml(byte[] data)
        {
            return _decryptorInstance
                .Decrypt(data, KeySet.EncryptionPassword);
        }

        #endregion
    }
}
