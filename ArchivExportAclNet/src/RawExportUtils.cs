/*
 * Reads disc metadata and builds the export key set. Most lookups open a password-protected zip
 * named by the native layer, copy one XML entry into a memory stream and query it with LINQ to
 * XML. The Inhaltsverzeichnis entry gives years, clients, their directory, disc range and raw data
 * format, and the AuswertXml entry gives the application type. The current disc number comes from
 * the first line of a text file. Each call reopens and reparses the zip, so nothing is shared
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using ArchivInterface.DataExport;
using ArchivInterface.Enums;
using ArchivExportAclNet.Enums;

namespace ArchivExportAclNet
{
    internal class RawExportUtils
    {
        /// <summary>
        /// Collects disc range, directory, current disc and application type before filling the key
        /// set. If the client is not found, Dir, FirstDisc and LastDisc stay 0.
        /// </summary>
        public static IDataExportKeySet CreateManagedExportKeySet(string strBerater, string strMandant, string strJahr,
            string lacdPath, string pathForExportFiles, string strCDLabel, string filesEncryptPwd,
            DataExportMethod exportMethod)
        {
            GetDiscsAndDir(lacdPath, strJahr, strMandant, out var dir, out var firstDisc, out var lastDisc);
            var currentDisc = GetCurrentDisc(lacdPath);
            var encryption = !string.IsNullOrEmpty(filesEncryptPwd);
            var typeOfPwsApp = GetPwsApp(lacdPath);

            // AppendExport is set for GdpduExport, or when this disc comes after the client's
            // first disc: first 2 and current 3 give true. The period spans 01 to 12 of the given
            // year, so year X gives X01 to X12.
            return new DataExportKeySet
            {
                // arguments
                Consultant = strBerater,
                Client = strMandant,
                Year = strJahr,
                Label = strCDLabel,
                DataSourcePath = lacdPath,
                SelectedPath = pathForExportFiles,
                CurrentDisc = currentDisc,
                FirstDisc = firstDisc,
                LastDisc = lastDisc,
                Dir = dir,
                Encryption = encryption,
                EncryptionPassword = filesEncryptPwd,
                ExportMethod = exportMethod,
                TypeOfPwsApp = typeOfPwsApp,
                IsAclExport = true,
                AppendExport = exportMethod == DataExportMethod.GdpduExport || currentDisc > firstDisc,
                FromPeriod = strJahr + "01",
                ToPeriod = strJahr + "12"
            };
        }

        // This requires the Acl call 'GetCabZipFileContent' to properly set the content length.
        // Alternatively, the stream needs to be read until the end
        public static Stream ToStream(IntPtr zipFileContent, ulong contentLength)
        {
            var stream = new MemoryStream();
            var buffer = new byte[contentLength];
            // The length is cast to int, so contentLength must fit in an int and match the native
            // buffer size.
            Marshal.Copy(zipFileContent, buffer, 0, (int) contentLength);
            stream.Write(buffer, 0, (int) contentLength);
            stream.Position = 0;
            return stream;
        }

        public static Stream GetZipFileContent(string zipFilePath, string fileName, string zipPwd, IntPtr pCipher = default)
        {
            // A missing zip shows a message box and returns null, which most XML readers below
            // check for.
            if (!File.Exists(zipFilePath))
            {
                MessageBox.Show($"File doesn't exist {zipFilePath}");
                return null;
            }

            // The native zip instance has to stay alive until ToStream has copied the content, so
            // it is deleted only after the copy.
            var zipVoidPtr = ExternMethods.CallCreateCabZipLibInstance(zipFilePath, zipPwd);

            // returns zip file content as pointer to a void array
            IntPtr zipFileContent;
            ulong contentLength;
            // A non-zero pCipher selects the native call for encrypted entries. The default reads
            // the entry directly.
            if (pCipher == IntPtr.Zero)
                zipFileContent = ExternMethods.CallGetZipFileContent(zipVoidPtr, out contentLength, fileName);
            else
                zipFileContent =
                    ExternMethods.CallGetEncryptedZipFileContent(zipVoidPtr, fileName, pCipher, out contentLength);

            var stream = ToStream(zipFileContent, contentLength);

            ExternMethods.CallDeleteCabZipLibInstance(zipVoidPtr);

            return stream;
        }

        public static Stream GetArchivCdStream(string lacdPath)
        {
            // Opens the Inhaltsverzeichnis entry inside the meta zip, using the zip password from
            // the native key replacer.
            var metaFileZipPwd = ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest004);
            var inhaltVzName = ExternMethods.CallGetLacdFileName(LacdFileNames.Inhaltsverzeichnis);
            var metaFileZipName = ExternMethods.CallGetLacdFileName(LacdFileNames.MetaFile);
            var metaFileZipPath = Path.Combine(lacdPath, metaFileZipName);
            var metaFileDrZip = GetZipFileContent(metaFileZipPath, inhaltVzName, metaFileZipPwd);

            return metaFileDrZip;
        }

        // jahreszahl -> mnr
        public static IDictionary<string, List<string>> GetAllObgs(string lacdPath)
        {
            // Only clients whose erste-cd to letzte-cd range contains the current disc are listed,
            // so a client on discs 2 to 4 appears when the disc is 3.
            var currDisc = GetCurrentDisc(lacdPath);
            var result = new Dictionary<string, List<string>>();

            var stream = GetArchivCdStream(lacdPath);

            if (stream == null)
                return result;

            using (var reader = XmlReader.Create(stream))
            {
                var doc = XDocument.Load(reader);

                foreach (var yearNode in doc.Descendants("jahr"))
                {
                    var year = yearNode.Attribute("jahreszahl")?.Value;
                    // Years without a jahreszahl attribute are skipped.
                    if (string.IsNullOrEmpty(year))
                        continue;

                    // A mandant node lacking erste-cd or letzte-cd throws during the filter. A
                    // missing mnr gives a null entry.
                    var clientNrs = yearNode.Descendants("mandant")
                        .Where(node =>
                            int.Parse(node.Attribute("erste-cd").Value) <= currDisc &&
                            int.Parse(node.Attribute("letzte-cd").Value) >= currDisc)
                        .Select(node => node.Attribute("mnr")?.Value)
                        .ToList();
                    // A year that appears twice makes Dictionary.Add throw ArgumentException.
                    result.Add(year, clientNrs);
                }
            }

            return result;
        }

        public static string GetBerater(string lacdPath)
        {
            var stream = GetArchivCdStream(lacdPath);
            if (stream == null)
                return null;
            using (var reader = XmlReader.Create(stream))
            {
                var doc = XDocument.Load(reader);
                // Returns null when there is no root or no berater attribute. Otherwise the value
                // is trimmed.
                var btr = doc.Root?.Attribute("berater")?.Value.Trim();
                return btr;
            }
        }

        public static void GetDiscsAndDir(string lacdPath, string year, string clientNr, out int dir,
            out int firstDisc, out int lastDisc)
        {
            // The outputs start at 0 and stay there when the metadata is missing or the year or
            // client is not found.
            dir = 0;
            firstDisc = 0;
            lastDisc = 0;

            var stream = GetArchivCdStream(lacdPath);
            if (stream == null)
                return;

            using (var reader = XmlReader.Create(stream))
            {
                var doc = XDocument.Load(reader);

                // Leading zeros are stripped from clientNr before it is compared to mnr, so
                // "00123" matches mnr "123". The first matching year and client win.
                var selectedMandant = doc.Descendants("jahr")
                    .FirstOrDefault(node => (string) node.Attribute("jahreszahl") == year)?
                    .Descendants("mandant")
                    .FirstOrDefault(node => (string) node.Attribute("mnr") == clientNr.TrimStart('0'));

                if (selectedMandant == null)
                    return;

                // A matched client without dir, erste-cd or letzte-cd makes int.Parse throw.
                dir = int.Parse(selectedMandant.Attribute("dir")?.Value);
                firstDisc = int.Parse(selectedMandant.Attribute("erste-cd")?.Value);
                lastDisc = int.Parse(selectedMandant.Attribute("letzte-cd")?.Value);
            }
        }

        public static RawDataFormat GetRawDataFormat(string lacdPath, string clientNr, string year)
        {
            var stream = GetArchivCdStream(lacdPath);
            if (stream == null)
                return RawDataFormat.Unknown;
            using (var reader = XmlReader.Create(stream))
            {
                var doc = XDocument.Load(reader);

                // Uses the same year and client match as GetDiscsAndDir.
                var selectedMandant = doc.Descendants("jahr")
                    .FirstOrDefault(node => (string) node.Attribute("jahreszahl") == year)?
                    .Descendants("mandant")
                    .FirstOrDefault(node => (string) node.Attribute("mnr") == clientNr.TrimStart('0'));

                // The rohdaten text must name a RawDataFormat member. Any other or missing value
                // makes Enum.Parse throw instead of returning Unknown.
                if (selectedMandant != null)
                    return (RawDataFormat) Enum.Parse(typeof(RawDataFormat),
                        selectedMandant.Attribute("rohdaten")?.Value);
            }

            return RawDataFormat.Unknown;
        }

        public static int GetCurrentDisc(string lacdPath)
        {
            var volumeTxtName = ExternMethods.CallGetLacdFileName(LacdFileNames.VolumeTxt);
            var volumeFile = Path.Combine(lacdPath, volumeTxtName);

            // The first line of the file is the disc number. An empty file or a non-numeric line
            // throws.
            var discNrVolumeFile = int.Parse(File.ReadLines(volumeFile).First());
            return discNrVolumeFile;
        }

        public static PwsApp GetPwsApp(string lacdPath)
        {
            var auswertXmlZipPwd = ExternMethods.CallGetLaKeyReplacerKey(KeyReplacerMethodNames.GetTest004);
            var auswertXmlName = ExternMethods.CallGetLacdFileName(LacdFileNames.AuswertXml);
            var metaFileZipName = ExternMethods.CallGetLacdFileName(LacdFileNames.MetaFile);

            var metaFilePath = Path.Combine(lacdPath, metaFileZipName);

            // A missing meta zip shows the message box and then maps to NotSupported.
            var metaFileAuswertxml = GetZipFileContent(metaFilePath, auswertXmlName, auswertXmlZipPwd);
            if (metaFileAuswertxml == null)
                return PwsApp.NotSupported;
            using (var reader = XmlReader.Create(metaFileAuswertxml))
            {
                var doc = XDocument.Load(reader);
                // Only the first auswertungen element is read, and its absence makes First throw.
                var anwendung = doc.Descendants("auswertungen")
                    .First()
                    .Attribute("anwendung")
                    ?.Value;

                // "lg" maps to Lohn and "lo" to LohnOrganizer. Anything else, including a missing
                // attribute, maps to NotSupported.
                switch (anwendung)
                {
                    case "lg":
                        return PwsApp.Lohn;
                    case "lo":
                        return PwsApp.LohnOrganizer;
                    default:
                        return PwsApp.NotSupported;
                }
            }
        }
    }
}
