using ArchivInterface.DataExport;

namespace ArchivInterface.Encryption
{
    /// <summary>
    /// Performs encryption/decryption using data and a <see cref="IDataExportKeySet">KeySet</see>.
    /// </summary>
    public interface IDataEncryptor
    {
        /// <summary>
        /// Encrypts data using the password defined in the key set.
        /// </summary>
        /// <param name="data">The data to be encrypted.</param>
        /// <returns>The encrypted data.</returns>
        string Encrypt(string data);

        /// <summary>
        /// Decrypts data using the password defined in the key set
        /// </summary>
        /// <param name="data">The data to be decrypted.</param>
        /// <param name="pwd">An optional password if the password does not match the one from the key set</param>
        /// <returns>The decrypted data.</returns>
        string Decrypt(byte[] data, string pwd = null);

        /// <summary>
        /// Decrypts an index.xml block to plain text.
        /// </summary>
        /// <param name="data">The data to be decrypted.</param>
        /// <returns>The decrypted data.</returns>
        string DecryptIndexXmlBlock(byte[] data);

        /// <summary>
        /// Decrypts an index.xml file to plain text.
        /// </summary>
        /// <param name="data">The data to be decrypted.</param>
        /// <returns>The decrypted data.</returns>
        string DecryptIndexXml(byte[] data);

        /// <summary>
        /// Encrypts an index.xml block to plain text.
        /// </summary>
        /// <param name="data">The data to be encrypted.</param>
        /// <returns>The encrypted data.</returns>
        byte[] EncryptIndexXmlBlock(string data);

        /// <summary>
        /// Encrypts an index.xml file to plain text.
        /// </summary>
        /// <param name="data">The data to be encrypted.</param>
        /// <returns>The encrypted data.</returns>
        byte[] EncryptIndexXml(string data);

        /// <summary>
        /// KeySet associated with the encryption.
        /// </summary>
        IDataExportKeySet KeySet { get; }
    }
}
