/*
 * Tests reading institution data in two ways: by running LugW32.exe with commands on standard
 * input and matching the printed "code: value" lines, and by calling ZIDataExchange directly and
 * checking its SddErrorCodes and out values. Several commands can share one run, so zi-lasterror
 * can report on the command before it.
 */
using System.Linq;
using Torderel.Lug.ZIDataExchange;
using Xunit;

namespace Lug.Tests
{
    /// <summary>013: the institution data, read through the data-service stand-in from its shipped data file.</summary>
    public class ZIDataExchangeTests
    {
        private static string Host(string commands)
        {
            // Each "; " becomes a newline and a final newline ends the last command, so "zi-bg
            // 999; zi-lasterror" runs as two input lines in one process.
            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty, commands.Replace("; ", "\n") + "\n");
            // The printed output is the failure message, so a nonzero exit shows what the program
            // wrote.
            Assert.True(exitCode == 0, output);
            return output;
        }

        [Fact]
        public void GlobalChangeDateIsTheLastChangeOfAll()
        {
            Assert.Contains("NoError: 2026-12-01\n", Host("zi-globaldat"));
        }

        [Fact]
        public void DataCentreDateJoinsDateAndTimeSettings()
        {
            Assert.Contains("NoError: 01.12.2026 06:30:00\n", Host("zi-rzdat"));
        }

        [Fact]
        public void InstitutionChangeDataIsTheWholeAnswer()
        {
            var output = Host("zi-globaldatinst");

            Assert.Contains("NoError: <Data>", output);
            // Exactly four lines may contain <LASTCHANGE>, which also requires each of those tags
            // to sit on its own line.
            Assert.Equal(4, output.Split('\n').Count(l => l.Contains("<LASTCHANGE>")));
            Assert.Contains("<Art>KRG</Art>", output);
        }

        [Fact]
        public void LiabilityInsurerIsFoundForCompanyDoctorNumber()
        {
            Assert.Contains("NoError: 29029801\n", Host("zi-bg 30005678"));
        }

        [Fact]
        public void InstitutionsChangedSinceDateAreRead()
        {
            var output = Host("zi-ivdata KTR 2026-11-01 @Nr 101 102 103");

            Assert.Contains("<KTR Nr=\"101\" Nation=\"DE\">", output);
            Assert.Contains("<KTR Nr=\"103\" Nation=\"DE\">", output);
            // 102 was requested but must be absent, because it has not changed since 2026-11-01.
            Assert.DoesNotContain("Nr=\"102\"", output);
            Assert.DoesNotContain("Nation=\"AT\"", output);
        }

        [Fact]
        public void InstitutionExistsOrNotWithTheCodesText()
        {
            var output = Host("zi-exists KTR 103; zi-exists KTR 999; zi-lasterror");

            // The unknown id still gives NoError with False, while the last error records a NoData
            // response and krg -1 because no group was passed.
            Assert.Contains("NoError: True\nNoError: False\nNoError: Torderel.Lug.ZiDataExchange.DLL response=NoData, ElementName: KTR, instID: 999, krg: -1, Filter: ", output);
        }

        [Fact]
        public void LastErrorTellsWhyAnAnswerIsMissing()
        {
            var output = Host("zi-bg 999; zi-lasterror");

            // The missing answer prints as an empty value under XmlDocumentLoadFail.
            Assert.Contains("XmlDocumentLoadFail: \nXmlDocumentLoadFail: Torderel.Lug.ZiDataExchange.DLL Torderel.Lug.ZIDataExchange.dll, ", output);
            Assert.Contains("ZIGetBgZurBgn(System.String, System.String ByRef): Response has no Data", output);
        }

        [Fact]
        public void HealthInsurerIsFoundByGroupAndCompanyNumber()
        {
            var zi = new ZIDataExchange();

            // The last argument is the group, so the same company number exists in group 1 but not
            // in group 2 or with no group.
            Assert.Equal(SddErrorCodes.NoError, zi.ZIInstExists("KRG", "01000002", out var inGroup, 1));
            Assert.True(inGroup);
            zi.ZIInstExists("KRG", "01000002", out var inOtherGroup, 2);
            Assert.False(inOtherGroup);
            zi.ZIInstExists("KRG", "01000002", out var withoutGroup);
            Assert.False(withoutGroup);
        }

        [Fact]
        public void LongLiabilityInsurerIdsAreCompanyNumbers()
        {
            var zi = new ZIDataExchange();

            // A ten-digit BGS id is matched as a company number, while "202" is matched as a plain
            // number.
            zi.ZIInstExists("BGS", "9900000202", out var byCompanyNumber);
            zi.ZIInstExists("BGS", "202", out var byNumber);
            zi.ZIInstExists("BGS", "9900000203", out var unknown);
            Assert.True(byCompanyNumber);
            Assert.True(byNumber);
            Assert.False(unknown);

            Assert.Equal(SddErrorCodes.NoError, zi.ZIGetIVData("BGS", new[] { "9900000201", "9900000202" }, "2026-10-01", "@Nr", out var ivData));
            Assert.Contains("<BetriebsnummerDue>9900000201</BetriebsnummerDue>", ivData);
            // 9900000202 is requested but must not appear, because it has not changed since
            // 2026-10-01.
            Assert.DoesNotContain("9900000202", ivData);
        }

        [Fact]
        public void ChangedDataIsReadOnlyForNewerGermanInstitutions()
        {
            var zi = new ZIDataExchange();

            // With an empty date, every requested id is returned, including 102, which a date
            // filter would drop.
            Assert.Equal(SddErrorCodes.NoError, zi.ZIGetIVData("KTR", new[] { "101", "102" }, string.Empty, "@Nr", out var withoutDate));
            Assert.Contains("Nr=\"102\"", withoutDate);
            Assert.DoesNotContain("Nation=\"AT\"", withoutDate);
            // When nothing is newer than the date, the code is NoDifferences and the text is
            // empty, not an error.
            Assert.Equal(SddErrorCodes.NoDifferences, zi.ZIGetIVData("KTR", new[] { "101", "103" }, "2026-12-01", "@Nr", out var none));
            Assert.Equal(string.Empty, none);
            // An empty id list gives NoError and empty text.
            Assert.Equal(SddErrorCodes.NoError, zi.ZIGetIVData("KTR", new string[0], "2026-01-01", "@Nr", out var empty));
            Assert.Equal(string.Empty, empty);
        }

        [Fact]
        public void UnreadableFilterGivesCaughtException()
        {
            var zi = new ZIDataExchange();

            // A quote in the id makes the filter unreadable, and the same CatchException code is
            // returned again by GetLastErrorDescription.
            Assert.Equal(SddErrorCodes.CatchException, zi.ZIInstExists("KTR", "1\"", out var exists));
            Assert.False(exists);
            Assert.Equal(SddErrorCodes.CatchException, zi.GetLastErrorDescription(out var text));
            Assert.StartsWith("Torderel.Lug.ZiDataExchange.DLL Torderel.Lug.ZIDataExchange.dll: ", text);
        }
    }
}
