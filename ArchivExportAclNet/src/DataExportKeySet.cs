/*
 * Settings bag for one export: client and period, source and target paths, disc range, encryption
 * password and export method flags. DataEncryptorFactory compares instances by reference, so
 * editing one in place keeps its cached encryptor, while an equal copy gets a new one.
 */
using System.Collections.Generic;
using ArchivInterface.DataExport;
using ArchivInterface.Enums;

namespace ArchivExportAclNet
{
    internal class DataExportKeySet : IDataExportKeySet
    {
        public string Consultant { get; set; }
        public string Client { get; set; }
        public string Year { get; set; }
        public string DataSourcePath { get; set; }
        public string SelectedPath { get; set; }
        public string Label { get; set; }
        public int CurrentDisc { get; set; }
        public int FirstDisc { get; set; }
        public int LastDisc { get; set; }
        public int Dir { get; set; }
        public bool Encryption { get; set; }
        public string EncryptionPassword { get; set; }
        public DataExportMethod ExportMethod { get; set; }
        public List<string> SelectedModules { get; }
        public PwsApp TypeOfPwsApp { get; set; }
        public bool IsAclExport { get; set; }
        public bool AppendExport { get; set; }
        public string FromPeriod { get; set; }
        public string ToPeriod { get; set; }
    }
}
