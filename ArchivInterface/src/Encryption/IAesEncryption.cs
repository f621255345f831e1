namespace ArchivInterface.Encryption
{
    /// <summary>
    /// Encrypts/decrypts data using the ARCHIV standard.
    /// </summary>
    public interface IAesEncryption
    {
        /// <summary>
        /// Encrypts text input.
        /// </summary>
        /// <param name="input">String to be encrypted.</param>
        /// <param name="password">Password used to encrypt the input.</param>
        /// <param name="iv">An initial vector.</param>
        /// <returns>Encrypted text.</returns>
        byte[] EncryptText(string input, string password, byte[] iv = null);

        /// <summary>
        /// Decrypts text input.
        /// </summary>
        /// <param name="input">Data to be decrypted.</param>
        /// <param name="password">Password used to decrypt the input.</param>
        /// <param name="iv">An initial vector.</param>
        /// <returns>The decrypted text (null if the decryption failed.</returns>
        string DecryptText(byte[] input, string password, byte[] iv = null);
    }
}
