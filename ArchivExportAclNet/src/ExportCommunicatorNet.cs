/*
 * Serves one export's key set to the data export manager and forwards raw data reads, encryption
 * and the encrypted raw-data structure to helpers picked on each call. Encryptors come from
 * DataEncryptorFactory, so calls with the same key set share one cached instance.
 */
using System;
using System.IO;
using ArchivExportAclNet.Enums;
using ArchivInterface;
using ArchivInterface.DataExport;

namespace ArchivExportAclNet
{
    internal class ExportCommunicatorNet : ICommunicator
    {
        private readonly IDataExportKeySet _keySet;

        public ExportCommunicatorNet(IDataExportKeySet keySet)
        {
            _keySet = keySet;
        }

        public IDataExportKeySet GetKeySet()
        {
            return _keySet;
        }

        public string GetData(long offset, long length)
        {
            // Length is narrowed to int for the reader; values above int.MaxValue do not survive
            // the cast unchanged.
            return RawDataReaderFactory
                .GetInstance(_keySet).GetData(offset, (int) length);
        }

        public string Encrypt(string data)
        {
            return DataEncryptorFactory
                .GetInstance(_keySet).Encrypt(data);
        }

        public byte[] EncryptIndexXml(string data)
        {
            return DataEncryptorFactory
                .GetInstance(_keySet).EncryptIndexXmlBlock(data);
        }

        public string Decrypt(byte[] data)
        {
            return DataEncryptorFactory
                .GetInstance(_keySet).Decrypt(data);
        }

        public Stream GetRawDataStructure()
        {
            // Example: DataSourcePath D:\LA01 and Dir 2 give D:\LA01\M2\ plus the zip file name
            // reported by the native base library.
            var zipPath = Path.Combine(_keySet.DataSourcePath, "M" + _keySet.Dir,
                ExternMethods.CallGetLacdFileName(LacdFileNames.BaumZip));

            return GetSpecFileFromZip(zipPath, ExternMethods.CallGetLacdFileName(LacdFileNames.RohdatBaum), true);
        }

        public string GetAppVersion()
        {
            return ExternMethods.CallGetProductVersion();
        }

        private Stream GetSpecFileFromZip(string zipFilePath, string specFileName, bool bFileEncryption)
        {
            var zipPwd =
                ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest004);

            var nCipher = IntPtr.Zero;

            // Without encryption the cipher stays IntPtr.Zero; the only caller here always asks
            // for it, built from the disc label and client.
            if (bFileEncryption)
            {
                nCipher = ExternMethods.CallGetCipher(_keySet.Label, _keySet.Client);
            }

            return RawExportUtils.GetZipFileContent(zipFilePath, specFileName, zipPwd, nCipher);
        }
    }
}
