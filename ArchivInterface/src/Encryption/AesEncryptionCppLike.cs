/*
 * AES as the native program does it, built with the key string that the native resource library
 * gives: it names the hash that turns the password into the AES key (the ARCHIV standard's is
 * SHA256). Otherwise as AesEncryption: AES-CBC, PKCS#7, zero IV unless one is given.
 */
namespace ArchivInterface.Encryption
{
    /// <summary>
    /// Encrypts/decrypts data with AES.
    /// </summary>
    public class AesEncryptionCppLike : IAesEncryptionCppLike
    {
        private readonly string _key;

        public AesEncryptionCppLike(string key)
        {
            _key = key;
        }

        public byte[] Encrypt(string input, string password, byte[] iv = null)
        {
            return AesEncryption.Encrypt(input, password, iv, _key);
        }

        public string Decrypt(byte[] input, string password, byte[] iv = null)
        {
            return AesEncryption.Decrypt(input, password, iv, _key);
        }
    }
}
