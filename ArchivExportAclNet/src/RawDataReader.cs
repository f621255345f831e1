/*
 * Reads an encrypted slice of a disc data file and decrypts it, using paths and keys taken from
 * the export key set.
 */
using System.IO;
using ArchivInterface.DataExport;
using ArchivInterface.Encryption;

namespace ArchivExportAclNet
{
    internal class RawDataReader : IRawDataReaderNet
    {
        public IDataExportKeySet KeySet { get; }

        public RawDataReader(IDataExportKeySet keySet)
        {
            KeySet = keySet;
        }

        /// <summary>
        /// Reads length bytes from offset in DataSourcePath\M{Dir}\R{CurrentDisc}.dat, so Dir 3 and
        /// CurrentDisc 2 give M3\R2.dat. A missing file yields an empty string.
        /// </summary>
        public string GetData(long offset, int length)
        {
            var pw = ExternMethods.CallGetUserInputKey(KeySet.Label, KeySet.Client);
            var dataDecryptor = DataEncryptorFactory.GetInstance(KeySet);
            var fileName = Path.Combine(KeySet.DataSourcePath, $"M{KeySet.Dir}", $"R{KeySet.CurrentDisc}.dat");
            if (!File.Exists(fileName))
                return string.Empty;

            var cipher = new byte[length];

            using (var br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read)))
            {
                br.BaseStream.Seek(offset, SeekOrigin.Begin);
                br.Read(cipher, 0, length);
            }

            return dataDecryptor.Decrypt(cipher, pw);
        }
    }
}
