/*
 * Tests run the report command of LugW32.exe and the JasperReportSettings class directly. A report
 * is built from a report name and a JSON data file, saved as a PDF whose name combines the two
 * numbers, the month and a 14-digit timestamp, and given a numbered suffix when that name is
 * already taken. The settings tests check duplicate parameters, trailing backslashes on
 * directories and the byte layout of the JSON stream.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Torderel.Pws.Lug.Awcs.Jasper;
using Xunit;

namespace Lug.Tests
{
    /// <summary>004: reports created through the report service and saved as PDF.</summary>
    public class AwcsTests
    {
        [Fact]
        public void HostCreatesReportFromNameAndJsonAndSavesIt()
        {
            var folder = Programs.NewFolder();
            var json = Path.Combine(folder, "data.json");
            File.WriteAllText(json, "{\"mitarbeiter\":[{\"name\":\"Müller (Hans)\",\"brutto\":3100.5}]}");
            // Each line holds report name, JSON file, target folder, two numbers, the month as
            // MM.yyyy and optional Name=Value parameters; the second line has an empty report name
            // and the third an empty JSON path.
            var input = $"report save Lohnjournal {json} {folder} 4711 1 03.2024 Titel=Test\n"
                        + $"report save \"\" {json} {folder} 4711 1 03.2024\n"
                        + $"report save Lohnjournal \"\" {folder} 4711 1 03.2024\n";

            var (_, output) = Programs.Run("LugW32.exe", string.Empty, input);

            // Only the first command writes a PDF; the other two must fail without creating a
            // file.
            var file = Directory.GetFiles(folder, "*.pdf").Single();
            // The month 03.2024 appears as its German name, followed by a 14-digit timestamp.
            Assert.Matches(@"^Lohnjournal_4711_1_März_2024_\d{14}\.pdf$", Path.GetFileName(file));
            Assert.Contains("report " + file + ": " + new FileInfo(file).Length + " bytes", output);
            // Code page 1252 maps each PDF byte to one character, so the umlaut in the expected
            // text compares directly.
            var pdf = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(file));
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("(Lohnjournal) Tj", pdf);
            Assert.Contains("(Titel: Test) Tj", pdf);
            // Parentheses inside PDF string literals are escaped with a backslash, so those in the
            // JSON value appear as \( and \).
            Assert.Contains("(mitarbeiter[0].name: Müller \\(Hans\\)) Tj", pdf);
            Assert.Contains("no report", output);
            Assert.Contains("FEHLER beim Erstellen der Auswertung aufgetreten:", output);
            Assert.Contains("error: Torderel.Pws.Lug.Awcs.Basic.AwcsException: Es wurden keine json Daten bereitgestellt.", output);
        }

        [Fact]
        public void ReportDoesNotOverwriteAnExistingFileOfTheSameName()
        {
            var folder = Programs.NewFolder();
            var json = Path.Combine(folder, "data.json");
            File.WriteAllText(json, "[1]");
            var now = DateTime.UtcNow;
            // Occupies sixty timestamped names, one per second starting at the current UTC time,
            // so the name the report picks is expected to be taken already.
            for (var second = 0; second < 60; second++)
            {
                File.WriteAllText(Path.Combine(folder, $"Bericht_1_2_Dezember_2023_{now.AddSeconds(second):yyyyMMddHHmmss}.pdf"), string.Empty);
            }

            // Here the command is given as program arguments instead of on standard input.
            var (_, output) = Programs.Run("LugW32.exe", $"report save Bericht {json} {folder} 1 2 12.2023");

            // The taken name gets "(1)" before the extension instead of being overwritten.
            Assert.Matches(@"Bericht_1_2_Dezember_2023_\d{14}\(1\)\.pdf: \d+ bytes", output);
        }

        [Fact]
        public void SettingsRejectDuplicateParametersAndEndDirectoriesWithBackslash()
        {
            var settings = new JasperReportSettings("Bericht", "{}", "Reports", string.Empty, "Sub");

            // Both calls return 1; the second does not replace A but records an error naming both
            // values.
            Assert.Equal(1, settings.AddJsonParameter("Titel", "A"));
            Assert.Equal(1, settings.AddJsonParameter("Titel", "B"));
            Assert.Contains("'Titel' mit dem Wert 'B' ist in der Liste der Jasper Parameter bereits mit dem Wert 'A' hinterlegt", settings.ErrorMessages);
            // Directories get a trailing backslash appended, while a path to a .jar file is kept
            // unchanged.
            Assert.Equal("Reports\\", settings.MasterReportDirectory);
            Assert.Equal("Sub\\", settings.SubReportDirectory);
            Assert.Equal("lib\\reports.jar", new JasperReportSettings("Bericht", "{}", "lib\\reports.jar", string.Empty, string.Empty).MasterReportDirectory);
            // The JSON stream starts with the UTF-8 byte order mark followed by the JSON bytes;
            // asking for ten bytes returns only the five there are.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF, (byte)'{', (byte)'}' }, new BinaryReader(settings.JsonStream).ReadBytes(10));
        }
    }
}
