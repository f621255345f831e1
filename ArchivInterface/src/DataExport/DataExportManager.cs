/*
 * Turns the raw data of one client and year into export files in the key set's SelectedPath.
 * The raw data structure (ICommunicator.GetRawDataStructure) lists per year the tables:
 *   <jahr jahreszahl="2023"><tabelle name="Lohnarten" modul="Lohnkonto.Lohnarten" datei="Lohnarten.csv"
 *   offset="0" laenge="144"><feld name="PersNr" typ="Numeric"/>...</tabelle></jahr>
 * offset and laenge give the table's slice of the raw data (ICommunicator.GetData). Which tables go
 * out depends on the export method: DLS modules flagged for LuG in the DLS module list (by the part of
 * modul before the dot), the selected optional (GDPdU) submodules, only the JSON tables, or all.
 * Written are the data files, index.xml (GDPdU DataSet whose URL elements name them) and the DTD;
 * with AppendExport the tables join the index already in the folder (in the Media of the same label).
 * With a password, every name ends in '_' instead of its last character: a .csv file becomes records
 * of [UInt32 length][cipher] per line, any other file (and every LuG* file) is encrypted whole, and
 * index.xml becomes index.xm_. Encryption goes through ICommunicator.EncryptIndexXml, whose bytes
 * are the cipher itself (ICommunicator.Encrypt hands them on as text of the default code page).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ArchivInterface.Enums;
using ArchivInterface.ModulesQuery;

namespace ArchivInterface.DataExport
{
    public class DataExportManager : IDataExportManager
    {
        private const string DtdFileName = "gdpdu-01-09-2004.dtd";

        public DataExportResult Run(ICommunicator communicator)
        {
            var keySet = communicator.GetKeySet();

            try
            {
                XDocument structure;
                using (var stream = communicator.GetRawDataStructure())
                {
                    structure = XDocument.Load(stream);
                }

                var tables = structure.Descendants("jahr")
                    .Where(year => (string)year.Attribute("jahreszahl") == keySet.Year)
                    .Elements("tabelle")
                    .Where(IsExported(keySet))
                    .ToList();

                Directory.CreateDirectory(keySet.SelectedPath);
                var media = new XElement("Media", new XElement("Name", keySet.Label));

                foreach (var table in tables)
                {
                    var fileName = (string)table.Attribute("datei");
                    var data = communicator.GetData((long)table.Attribute("offset"), (long)table.Attribute("laenge"));
                    WriteDataFile(communicator, keySet, fileName, data);
                    media.Add(new XElement("Table",
                        new XElement("URL", fileName),
                        new XElement("Name", (string)table.Attribute("name")),
                        new XElement("VariableLength",
                            new XElement("ColumnDelimiter", ";"),
                            table.Elements("feld").Select(field => new XElement("VariableColumn",
                                new XElement("Name", (string)field.Attribute("name")),
                                new XElement((string)field.Attribute("typ") ?? "AlphaNumeric"))))));
                }

                var index = new XDocument(
                    new XDocumentType("DataSet", null, DtdFileName, null),
                    new XElement("DataSet",
                        new XElement("Version", "1.0"),
                        new XElement("DataSupplier",
                            new XElement("Name", keySet.Consultant),
                            new XElement("Location", keySet.Label),
                            new XElement("Comment", $"{keySet.Client} {keySet.FromPeriod}-{keySet.ToPeriod} {communicator.GetAppVersion()}")),
                        media));
                var indexPath = Path.Combine(keySet.SelectedPath, keySet.Encryption ? "index.xm_" : "index.xml");
                if (keySet.AppendExport && File.Exists(indexPath))
                {
                    // An appending run adds its tables to the index there; a table it wrote again replaces its entry.
                    var urls = media.Elements("Table").Select(table => (string)table.Element("URL")).ToList();
                    index = XDocument.Parse(keySet.Encryption ? communicator.Decrypt(File.ReadAllBytes(indexPath)) : File.ReadAllText(indexPath, Encoding.Default));
                    index.Descendants("Table").Where(table => urls.Contains((string)table.Element("URL"))).Remove();
                    var sameMedia = index.Root.Elements("Media").FirstOrDefault(element => (string)element.Element("Name") == keySet.Label);
                    if (sameMedia != null)
                    {
                        sameMedia.Add(media.Elements("Table"));
                    }
                    else
                    {
                        index.Root.Add(media);
                    }
                }

                WriteDataFile(communicator, keySet, "index.xml", index.ToString());
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportConfig", DtdFileName),
                    Path.Combine(keySet.SelectedPath, DtdFileName), true);

                return new DataExportResult(DataExportReturnCode.OK, $"{tables.Count} Tabellen exportiert.");
            }
            catch (Exception e)
            {
                return new DataExportResult(DataExportReturnCode.Error, e.Message);
            }
        }

        private static Func<XElement, bool> IsExported(IDataExportKeySet keySet)
        {
            switch (keySet.ExportMethod)
            {
                case DataExportMethod.DlsExport:
                    var dlsModules = XDocument.Parse(new SelectedDlsModules().GetModules()).Descendants("Module")
                        .Where(module => (bool)module.Attribute("LuG"))
                        .Select(module => (string)module.Attribute("name"))
                        .ToList();
                    return table => dlsModules.Contains(((string)table.Attribute("modul")).Split('.')[0]);
                case DataExportMethod.GdpduExport:
                    var gdpduModules = keySet.SelectedModules ?? XDocument
                        .Parse(new SelectedGdpduModules().GetModules(new List<IDataExportKeySet> { keySet }))
                        .Descendants("SubModule")
                        .Where(subModule => (bool)subModule.Attribute("selected"))
                        .Select(subModule => subModule.Parent.Attribute("name").Value + "." + subModule.Attribute("name").Value)
                        .ToList();
                    return table => gdpduModules.Contains((string)table.Attribute("modul"));
                case DataExportMethod.OnlyJson:
                    return table => ((string)table.Attribute("datei")).EndsWith(".json", StringComparison.OrdinalIgnoreCase);
                default:
                    return table => true;
            }
        }

        private static void WriteDataFile(ICommunicator communicator, IDataExportKeySet keySet, string fileName, string data)
        {
            if (!keySet.Encryption)
            {
                File.WriteAllText(Path.Combine(keySet.SelectedPath, fileName), data, Encoding.Default);
                return;
            }

            var path = Path.Combine(keySet.SelectedPath, fileName.Substring(0, fileName.Length - 1) + "_");

            if (fileName.StartsWith("LuG") || !fileName.EndsWith(".csv"))
            {
                File.WriteAllBytes(path, communicator.EncryptIndexXml(data));
                return;
            }

            using (var writer = new BinaryWriter(File.Create(path)))
            {
                var start = 0;
                while (start < data.Length)
                {
                    var end = data.IndexOf('\n', start);
                    end = end < 0 ? data.Length : end + 1;
                    var record = communicator.EncryptIndexXml(data.Substring(start, end - start));
                    writer.Write((uint)record.Length);
                    writer.Write(record);
                    start = end;
                }
            }
        }
    }
}
