/*
 * Caches one raw data reader and replaces it only when a different key-set instance, compared by
 * reference, is passed in.
 */
using ArchivInterface.DataExport;

namespace ArchivExportAclNet
{
    internal class RawDataReaderFactory
    {
        private static IRawDataReaderNet _rawDataReader;

        public static IRawDataReaderNet GetInstance(IDataExportKeySet keySet)
        {
            if (_rawDataReader == null || keySet != _rawDataReader.KeySet)
                _rawDataReader = new RawDataReader(keySet);
            return _rawDataReader;
        }
    }
}
