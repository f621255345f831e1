/*
 * Returns a static decryption key from one fixed key-replacer entry of the native resource
 * library, or null when that library cannot load.
 */
using ArchivExportAclNet.Enums;
using ArchivInterface.Encryption;

namespace ArchivExportAclNet
{
    /// <inheritdoc />
    internal class ArchivDecryptNetApi : IArchivDecryptNetApi
    {
        #region IArchivDecryptNetApi

        /// <inheritdoc />
        public string GetDecryptStaticKey()
        {
            return ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest006);
        }

        #endregion
    }
}
