/*
 * The ARCHIV standard encryption: AES-256-CBC with PKCS#7 padding, the key the SHA-256 hash of the
 * password, the IV the given one or sixteen zero bytes, text as Windows-1252 (one byte a character,
 * so a 128-character index chunk encrypts to 144 bytes). No IV or salt is written before the data.
 * Chained chunks (each chunk's IV the last cipher block of the chunk before, as the index encryptors
 * make them) form one CBC stream, so DecryptText also takes their concatenation: the full padding
 * block that ends each inner chunk is dropped.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ArchivInterface.Encryption
{
    /// <summary>
    /// Encrypts/decrypts data using the ARCHIV standard.
    /// </summary>
    public class AesEncryption : IAesEncryption
    {
        /// <summary>
        /// The hash that turns the password into the AES key in the ARCHIV standard.
        /// </summary>
        internal const string StandardKeyHash = "SHA256";

        private const int BlockSize = 16;

        private static readonly Encoding TextEncoding = Encoding.GetEncoding(1252);

        public byte[] EncryptText(string input, string password, byte[] iv = null)
        {
            return Encrypt(input, password, iv, StandardKeyHash);
        }

        /// <summary>
        /// Decrypts text input; a wrong password or damaged data throws a <see cref="CryptographicException"/>.
        /// </summary>
        public string DecryptText(byte[] input, string password, byte[] iv = null)
        {
            return Decrypt(input, password, iv, StandardKeyHash);
        }

        internal static byte[] Encrypt(string input, string password, byte[] iv, string keyHash)
        {
            using (var aes = CreateAes(password, iv, keyHash, PaddingMode.PKCS7))
            using (var encryptor = aes.CreateEncryptor())
            {
                var plain = TextEncoding.GetBytes(input);
                return encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        internal static string Decrypt(byte[] input, string password, byte[] iv, string keyHash)
        {
            if (input.Length == 0 || input.Length % BlockSize != 0)
            {
                throw new CryptographicException("The encrypted data is not a whole number of AES blocks.");
            }

            byte[] plain;
            using (var aes = CreateAes(password, iv, keyHash, PaddingMode.None))
            using (var decryptor = aes.CreateDecryptor())
            {
                plain = decryptor.TransformFinalBlock(input, 0, input.Length);
            }

            var padding = plain[plain.Length - 1];
            if (padding < 1 || padding > BlockSize || plain.Skip(plain.Length - padding).Any(b => b != padding))
            {
                throw new CryptographicException("The padding is invalid: wrong password or damaged data.");
            }

            var text = new MemoryStream();
            for (var offset = 0; offset < plain.Length - BlockSize; offset += BlockSize)
            {
                if (!plain.Skip(offset).Take(BlockSize).All(b => b == BlockSize))
                {
                    text.Write(plain, offset, BlockSize);
                }
            }

            text.Write(plain, plain.Length - BlockSize, BlockSize - padding);
            return TextEncoding.GetString(text.ToArray());
        }

        private static Aes CreateAes(string password, byte[] iv, string keyHash, PaddingMode padding)
        {
            var hash = HashAlgorithm.Create(keyHash) ?? throw new CryptographicException($"Unknown key hash {keyHash}.");
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = padding;
            using (hash)
            {
                aes.Key = hash.ComputeHash(TextEncoding.GetBytes(password ?? string.Empty));
            }

            aes.IV = iv ?? new byte[BlockSize];
            return aes;
        }
    }
}
