namespace ArchivInterface.Encryption
{
    /// <summary>
    /// ARCHIV.DecryptNetAPI
    /// </summary>
    /// <remarks>Only works with ARCHIV.DEC files.</remarks>
    public interface IArchivDecryptNetApi
    {
        /// <summary>
        /// Gets the static decryption key.
        /// </summary>
        /// <returns>Succes - Static Key / Failed - string of length 0</returns>
        string GetDecryptStaticKey();
    }
}
