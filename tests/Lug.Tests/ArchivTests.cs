/*
 * Tests drive the archive export through host commands of LugW32.exe and through the export APIs,
 * then check the written files, run the decrypt tool over them, and exercise the module lists and
 * the chunked index encryption. Each export or disc test builds a fresh disc with ArchivDisc.Make
 * and writes into a new folder from Programs.NewFolder, so no test sees another's files. One
 * password constant serves both to encrypt exports and to decrypt them again. SelectedGdpduModules
 * keeps key sets through static calls, so the module test removes its key set again after checking
 * the selection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using ArchivExportAclNet;
using ArchivInterface;
using ArchivInterface.DataExport;
using ArchivInterface.Encryption;
using ArchivInterface.Enums;
using ArchivInterface.ModulesQuery;
using Xunit;

namespace Lug.Tests
{
    /// <summary>012, 015, 019: archive export from a disc (host commands and API), the decrypt tool, module lists.</summary>
    public class ArchivTests
    {
        /// <summary>
        /// Twelve characters long, which clears the decrypt tool's minimum of ten; the same value
        /// encrypts exports and decrypts them.
        /// </summary>
        private const string ExportPassword = "Geheim-12345";

        [Fact]
        public void HostChecksDiscPassword()
        {
            var disc = ArchivDisc.Make();

            // Both commands go on standard input in one host run, one per line; the first gives
            // the disc's own password, the second a wrong one.
            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty,
                $"archiv-password \"{disc}\" {ArchivDisc.Password}\narchiv-password \"{disc}\" Falsch-12345\n");

            Assert.Equal(0, exitCode);
            // A matching password reports 1 and is followed by the disc's ordering terms.
            Assert.Contains("password check: 1, ordering terms: " + ArchivDisc.OrderingTerms, output);
            // The appended newline proves the wrong-password line ends right after the 0, so no
            // ordering terms follow it.
            Assert.Contains("password check: 0" + Environment.NewLine, output);
        }

        [Fact]
        public void DlsExportOfOneClientAndYearDecryptsToTheDiscData()
        {
            // DLS export of client 500, year 2023, consultant Q06, encrypted with the export
            // password.
            var export = Export(true);
            var plain = Programs.NewFolder();
            var tables = new[] { "Mitarbeiter", "Lohnarten", "LuG_Abrechnung" };

            // DLS: Baulohn has no field for LuG; .csv files become record files, LuG* files are encrypted whole.
            Assert.Equal(new[] { "Lohnarten_500_2023.cs_", "LuG_Abrechnung_500_2023.jso_", "Mitarbeiter_500_2023.cs_", "gdpdu-01-09-2004.dtd", "index.xm_" },
                Directory.GetFiles(export).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
            // Record files are recognised by their first four bytes: read as an unsigned 32-bit
            // integer they must hold 16.
            Assert.Equal(16u, BitConverter.ToUInt32(File.ReadAllBytes(Path.Combine(export, "Mitarbeiter_500_2023.cs_")), 0));

            // The tool takes (source folder, target folder, password) runs and returns the text of
            // each message box it shows; a successful run shows exactly one.
            var boxes = DecryptTool.Run((export, plain, ExportPassword));

            Assert.Equal(new[] { "Ergebnis: Die Daten wurden erfolgreich entschlüsselt." }, boxes);
            foreach (var table in tables)
            {
                // Each decrypted table must equal the disc's data for that table under its plain
                // file name.
                Assert.Equal(ArchivDisc.Data(table, "500", "2023"), File.ReadAllText(Path.Combine(plain, ArchivDisc.FileName(table, "500", "2023"))));
            }

            // The decrypted index lists the URLs in the order of the tables array, not sorted, and
            // uses the plain file names.
            Assert.Equal(tables.Select(table => ArchivDisc.FileName(table, "500", "2023")),
                XDocument.Load(Path.Combine(plain, "index.xml")).Descendants("URL").Select(url => url.Value));
            // The schema file keeps its name in the export and lands in the target folder beside
            // the decrypted data.
            Assert.True(File.Exists(Path.Combine(plain, "gdpdu-01-09-2004.dtd")));
        }

        [Fact]
        public void GdpduExportTakesTheOptionalModules()
        {
            // With the DLS flag off the other flag is on, so Baulohn is exported as well.
            var export = Export(false);

            Assert.Equal(new[] { "Baulohn_500_2023.cs_", "Lohnarten_500_2023.cs_", "LuG_Abrechnung_500_2023.jso_", "Mitarbeiter_500_2023.cs_", "gdpdu-01-09-2004.dtd", "index.xm_" },
                Directory.GetFiles(export).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
        }

        [Fact]
        public void FullDiscExportWritesEveryManagedClientAndYear()
        {
            var disc = ArchivDisc.Make();
            var export = Programs.NewFolder();

            // The full-disc API returns 0 and exports every client and year the disc manages,
            // without encryption, since files are compared to the disc data directly.
            Assert.Equal(0, new ArchivExportTestDvdApi().RunFullDvdRawDataExport(disc, export));

            foreach (var client in new[] { "500", "501" })
            {
                foreach (var table in ArchivDisc.Tables)
                {
                    Assert.Equal(ArchivDisc.Data(table, client, "2023"), File.ReadAllText(Path.Combine(export, ArchivDisc.FileName(table, client, "2023"))));
                }
            }

            // Year 2022 of client 500 is not among the managed ones, so no file for it appears.
            Assert.False(File.Exists(Path.Combine(export, ArchivDisc.FileName("Lohnarten", "500", "2022"))));
            // The index must list exactly the data files in the folder, compared as sorted
            // sequences, leaving out the index itself and the schema.
            Assert.Equal(Directory.GetFiles(export).Select(Path.GetFileName).Where(name => name != "index.xml" && !name.EndsWith(".dtd")).OrderBy(name => name, StringComparer.Ordinal),
                XDocument.Load(Path.Combine(export, "index.xml")).Descendants("URL").Select(url => url.Value).OrderBy(name => name, StringComparer.Ordinal));
        }

        [Fact]
        public void DecryptToolRefusesShortOrWrongPasswordMissingDtdAndEscapingUrl()
        {
            var export = Export(true);
            var noDtd = Programs.NewFolder();
            // Every export file except the schema is copied, giving a source that is complete
            // apart from the .dtd.
            foreach (var file in Directory.GetFiles(export).Where(file => !file.EndsWith(".dtd")))
            {
                File.Copy(file, Path.Combine(noDtd, Path.GetFileName(file)));
            }

            var escaping = Programs.NewFolder();
            // An index whose only URL climbs out of the target folder, encrypted with the right
            // password so that only the path check can refuse it.
            File.WriteAllBytes(Path.Combine(escaping, "index.xm_"), new AesEncryption().EncryptText("<DataSet><URL>../geheim.csv</URL></DataSet>", ExportPassword));
            var plain = Programs.NewFolder();

            // Four runs in one call: too short a password, a wrong one, a source without schema,
            // and the escaping URL; each yields one message box, in this order.
            var boxes = DecryptTool.Run((export, plain, "kurz"), (export, plain, "Falsches-Passwort"), (noDtd, plain, ExportPassword), (escaping, plain, ExportPassword));

            Assert.Equal(4, boxes.Count);
            Assert.Equal("Ungültiges Passwort: Das Passwort muss mindestens 10 Zeichen lang sein.", boxes[0]);
            Assert.Equal("Entschlüsselungsvorgang: Die Dateien konnten nicht entschlüsselt werden. Prüfen Sie, ob das eingegebene Passwort korrekt ist.", boxes[1]);
            Assert.StartsWith("Entschlüsselungsvorgang: Die Schema-Datei gdpdu-01-09-2004.dtd wurde im Quellverzeichnis nicht gefunden.", boxes[2]);
            // The refusal names the URL with its encrypted extension, .csv turned into .cs_.
            Assert.Contains("../geheim.cs_ aus der index.xml verweist auf einen Pfad außerhalb", boxes[3]);
            // None of the refused runs copied the schema into the target folder.
            Assert.False(File.Exists(Path.Combine(plain, "gdpdu-01-09-2004.dtd")));
            // Nothing was written in the parent folder, where the escaping URL points.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(escaping), "geheim.csv")));
        }

        [Fact]
        public void ModuleListsReadExportConfigAndRememberTheChoice()
        {
            // DLS modules keyed by their name attribute; each carries string flags such as "true"
            // or "false" per product attribute.
            var dls = XDocument.Parse(new SelectedDlsModules().GetModules()).Root.Elements("Module").ToDictionary(m => m.Attribute("name").Value);
            // Key set whose only selected submodule is Lohnkonto.Abrechnung.
            var keySet = new KeySet { Label = "LA0099", Consultant = "Q06", Client = "500", Year = "2023", CurrentDisc = 2, FirstDisc = 1, SelectedModules = new List<string> { "Lohnkonto.Abrechnung" } };
            // Joins the selected submodules of the GetModules answer for this key set as
            // "Module.SubModule", in document order, separated by commas.
            string Selected() => string.Join(",", XDocument.Parse(new SelectedGdpduModules().GetModules(new List<IDataExportKeySet> { keySet })).Descendants("SubModule")
                .Where(m => m.Attribute("selected").Value == "true").Select(m => m.Parent.Attribute("name").Value + "." + m.Attribute("name").Value));

            Assert.Equal("true", dls["Lohnkonto"].Attribute("LuG").Value);
            Assert.Equal("false", dls["Baulohn"].Attribute("LuG").Value);
            Assert.Equal("true", dls["Baulohn"].Attribute("LODAS").Value);
            // Once registered, the key set's own selection is what GetModules reports.
            SelectedGdpduModules.AddKeySet(keySet);
            Assert.Equal("Lohnkonto.Abrechnung", Selected());
            SelectedGdpduModules.RemoveKeySet(keySet);
            // After removal the answer falls back to four selected submodules; removing also keeps
            // the static state from reaching other tests.
            Assert.Equal("Stammdaten.Mitarbeiter,Lohnkonto.Lohnarten,Lohnkonto.Abrechnung,Baulohn.Stunden", Selected());
        }

        [Fact]
        public void HostGivesDiscInformationAndReloadsUnloadedLibraries()
        {
            var disc = ArchivDisc.Make();

            // Info for client 500 in 2023, then unload, then info for client "0500" in 2022, and
            // finally an encryption of a text with the export password.
            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty,
                $"archiv-info \"{disc}\" 500 2023\narchiv-unload\narchiv-info \"{disc}\" 0500 2022\narchiv-encrypt Lohnjournal {ExportPassword}\n");

            Assert.Equal(0, exitCode);
            Assert.Contains("raw-data format: Managed", output);
            Assert.Contains("label: LA0001, version: 7.41", output);
            // The info query after the unload still answers, so the libraries are loaded again on
            // demand.
            Assert.Contains("unloaded: True", output);
            // Client 0500 in 2022 reports the DlsOnly raw-data format, unlike 500 in 2023 which
            // reports Managed.
            Assert.Contains("raw-data format: DlsOnly", output);
            // archiv-encrypt prints the cipher as Base64 on the last output line.
            var cipher = Convert.FromBase64String(output.TrimEnd().Split('\n').Last());
            Assert.Equal("Lohnjournal", new AesEncryption().DecryptText(cipher, ExportPassword));
        }

        [Fact]
        public void IndexChunksChainIntoOneStreamAndNeedThePassword()
        {
            // For an ACL export key set the created communicator encrypts the index XML in chunks
            // that chain together.
            var keySet = new KeySet { IsAclExport = true, EncryptionPassword = ExportPassword };
            var communicator = InstanceCreator.GetInstanceOf<ICommunicator>(keySet);
            // 9 + 280 + 10 = 299 characters, which split into chunks of 128, 128 and 43
            // characters.
            var text = "<DataSet>" + new string('ä', 280) + "</DataSet>";
            var aes = new AesEncryption();

            var cipher = communicator.EncryptIndexXml(text);

            // At one byte per character each full 128-character chunk pads to 144 bytes, since
            // 16-byte block padding always adds at least one byte, and the 43-character rest pads
            // to 48: 144 + 144 + 48 = 336.
            Assert.Equal(144 + 144 + 48, cipher.Length);
            // The chained stream decrypts as one whole, both through the communicator and through
            // a plain AesEncryption with only the password.
            Assert.Equal(text, communicator.Decrypt(cipher));
            Assert.Equal(text, aes.DecryptText(cipher, ExportPassword));
            // The second chunk decrypts on its own only when given the last 16 bytes of the first
            // chunk's cipher as its IV, which shows how the chunks chain.
            Assert.Equal(text.Substring(128, 128), aes.DecryptText(cipher.Skip(144).Take(144).ToArray(), ExportPassword, cipher.Skip(128).Take(16).ToArray()));
            Assert.NotEqual(text.Substring(128, 128), aes.DecryptText(cipher.Skip(144).Take(144).ToArray(), ExportPassword));
            // A wrong password makes decryption throw CryptographicException instead of returning
            // garbage.
            Assert.Throws<CryptographicException>(() => aes.DecryptText(cipher, "Falsches-Passwort"));

            // Encrypt gives the cipher as ANSI text, which turns back into the same bytes.
            foreach (var exportCommunicator in new[] { communicator, InstanceCreator.GetInstanceOf<ICommunicator>(new KeySet { EncryptionPassword = ExportPassword }) })
            {
                // Encrypt returns text; encoding it with code page 1252 gives back the cipher
                // bytes, for the ACL communicator and for the one of a plain key set.
                Assert.Equal(text, exportCommunicator.Decrypt(System.Text.Encoding.GetEncoding(1252).GetBytes(exportCommunicator.Encrypt(text))));
            }
        }

        /// <summary>
        /// Exports client 500, 2023, consultant Q06 from a fresh disc into a new folder; the two
        /// trailing arguments are the DLS flag and its negation, and the return code must be OK.
        /// </summary>
        private static string Export(bool dls)
        {
            var export = Programs.NewFolder();
            Assert.Equal((int)DataExportReturnCode.OK,
                new ArchivExportAclApi().RunRawDataExport(ArchivDisc.Make(), export, "2023", "500", "Q06", ExportPassword, dls, !dls));
            return export;
        }

        /// <summary>
        /// Property bag implementing IDataExportKeySet; each test sets only the properties it needs
        /// and leaves the rest at their defaults.
        /// </summary>
        private class KeySet : IDataExportKeySet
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
            public List<string> SelectedModules { get; set; }
            public PwsApp TypeOfPwsApp { get; set; }
            public bool IsAclExport { get; set; }
            public bool AppendExport { get; set; }
            public string FromPeriod { get; set; }
            public string ToPeriod { get; set; }
        }
    }
}
