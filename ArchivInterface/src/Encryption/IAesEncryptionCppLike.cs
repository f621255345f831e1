namespace ArchivInterface.Encryption
{
    /// <summary>
    /// Encrypts/decrypts data with AES.
    /// </summary>
    public interface IAesEncryptionCppLike
    {
        /// <summary>
        /// Encrypts text input.
        /// </summary>
        /// <param name="input">String to be encrypted.</param>
        /// <param name="password">Password used to encrypt the input.</param>
        /// <param name="iv">An initial vector.</param>
        /// <returns>Encrypted data.</returns>
        byte[] Encrypt(string input, string password, byte[] iv = null);

        /// <summary>
        /// Decrypts data.
        /// </summary>
        /// <param name="input">Data to be decrypted.</param>
        /// <param name="password">Password used to decrypt the input.</param>
        /// <param name="iv">An initial vector.</param>
        /// <returns>The decrypted text.</returns>
        string Decrypt(byte[] input, string password, byte[] iv = null);
    }
}
