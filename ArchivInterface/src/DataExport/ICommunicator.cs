using System.IO;

namespace ArchivInterface.DataExport
{
    /// <summary>
    /// Interface to read data from the prepared environment and encrypt data.
    /// </summary>
    public interface ICommunicator
    {
        /// <summary>
        /// Creates a data export key set based on the values obtained from the er7 reader class.
        /// </summary>
        /// <returns>The data export key set</returns>
        IDataExportKeySet GetKeySet();

        /// <summary>
        ///  Retrieves data from the data file.
        /// </summary>
        /// <param name="offset">The offset in the data are to start retrieval (0-based).</param>
        /// <param name="length">The number of bytes to retrieve.</param>
        /// <returns></returns>
        string GetData(long offset, long length);

        /// <summary>
        /// Encrypts data.
        /// </summary>
        /// <param name="data">The string (XML) to be encrypted.</param>
        /// <returns>Encrypted string.</returns>
        string Encrypt(string data);

        /// <summary>
        /// Encrypts data.
        /// </summary>
        /// <param name="data">The string (XML) to be encrypted.</param>
        /// <returns>Encrypted byte[].</returns>
        byte[] EncryptIndexXml(string data);

        /// <summary>
        /// Decrypts data.
        /// </summary>
        /// <param name="data">Data to be decrypted.</param>
        /// <returns>The decrypted string.</returns>
        string Decrypt(byte[] data);

        /// <summary>
        /// Gets the raw data structures.
        /// </summary>
        Stream GetRawDataStructure();

        /// <summary>
        /// Retrieves the version of the running application.
        /// </summary>
        string GetAppVersion();
    }
}
