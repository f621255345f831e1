/*
 * Caches one shared encryptor and reuses it while the very same key set object is passed; any
 * other instance builds a new ACL or plain encryptor.
 */
using ArchivInterface.DataExport;
using ArchivInterface.Encryption;

namespace ArchivExportAclNet
{
    class DataEncryptorFactory
    {
        private static IDataEncryptor _encryptor;

        public static IDataEncryptor GetInstance(IDataExportKeySet keySet)
        {
            if (_encryptor == null || !ReferenceEquals(keySet, _encryptor.KeySet))
            {
                _encryptor = keySet.IsAclExport ? new DataEncryptorAcl(keySet) : new DataEncryptor(keySet);
            }

            return _encryptor;
        }
    }
}
