/*
 * Drives the data provider as the suite calls it, against a small engine data file written for
 * each test. The constructor writes three clients of consultant 4711 into a new data path: 12 with
 * two employees, 13 with Langzeitbenutzersperre set, and 14 with Bemerkung_schreibgeschuetzt set.
 * It then saves a config database whose component points at the build folder and whose data
 * directory has a fresh GUID and that path, and creates the provider in a work item while
 * LUG_CONFIGDB is set. Client builds the Productivity every provider call takes; two tests run
 * host executables as separate processes on the same config database.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Torderel.Framework.Messages;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lsa.DataProviderEO.Interface;
using Torderel.Pws.Lug.DataProviderEo;
using Xunit;

namespace Lug.Tests
{
    /// <summary>008: the data provider as the suite calls it, its work orders on an engine data file of a data path of the config database.</summary>
    public class DataProviderTests : IDisposable
    {
        /// <summary>
        /// The remark holds a bare "\n", which the quick info gives back as "\r\n". Employee 2 has
        /// a leaving date and employee 1 none, which the employee list turns into
        /// DateTime.MaxValue.
        /// </summary>
        private const string Data = @"{ ""Records"": { ""Mandant"": [
            { ""Id"": 1, ""Class"": ""Mandant"", ""Values"": { ""Beraternr"": ""4711"", ""Mandant_ZMSD_Nr"": ""12"", ""Interner_Name"": ""Muster GmbH"",
              ""MDTVerarbeitungsstand.M_AktAbrDatum"": ""2024-05"", ""Bemerkung"": ""a\nb"", ""Ansprechpartner_Lohn.Anrede"": ""2"", ""Ansprechpartner_Lohn.Name"": ""Berta Lohn"" },
              ""Sets"": { ""Arbeitnehmer"": [
                { ""Id"": 2, ""Class"": ""Mitarbeiter"", ""Values"": { ""Mitarbeiternummer"": ""1"", ""Betr_PersNr"": ""A-01"", ""MA_Allgemeine_Daten.Name.Vorname"": ""Erika"",
                  ""MA_Allgemeine_Daten.Name.Familienname"": ""Muster"", ""MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum"": ""2020-04-01"", ""Abteilung"": ""Versand"", ""Entlohnungsform"": ""1"" } },
                { ""Id"": 3, ""Class"": ""Mitarbeiter"", ""Values"": { ""Mitarbeiternummer"": ""2"", ""MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum"": ""2021-01-01"", ""MA_Kal.MA_KalVw.MTB_Austritt_Datum"": ""2024-03-31"", ""Entlohnungsform"": ""0"" } } ] } },
            { ""Id"": 4, ""Class"": ""Mandant"", ""Values"": { ""Beraternr"": ""4711"", ""Mandant_ZMSD_Nr"": ""13"", ""Langzeitbenutzersperre"": ""1"" } },
            { ""Id"": 5, ""Class"": ""Mandant"", ""Values"": { ""Beraternr"": ""4711"", ""Mandant_ZMSD_Nr"": ""14"", ""Bemerkung"": ""fest"", ""Bemerkung_schreibgeschuetzt"": ""1"" } } ] } }";

        /// <summary>
        /// A new GUID per test instance, so the config database holds a data directory only this
        /// test uses; Client and the host commands refer to the data path through it.
        /// </summary>
        private readonly Guid dataPathGuid = Guid.NewGuid();
        private readonly string dataPath = Programs.NewFolder();
        private readonly string configDb;
        private readonly WorkItem workItem = new WorkItem();
        private readonly LohnDapDataProvider provider;

        public DataProviderTests()
        {
            File.WriteAllText(Path.Combine(this.dataPath, "LugEngine.json"), Data);
            // The installation's config database with the payroll program in the build folder and the data path.
            var config = XDocument.Load(Path.Combine(Programs.Folder, "Torderel.ConfigDB.xml"));
            // Only the first Component and the Directory of its first DataCategory are changed.
            // progPathLocal points at the build folder, and the directory is replaced by one
            // carrying this test's GUID and data path.
            var component = config.Root.Element("Component");
            component.SetAttributeValue("progPathLocal", Programs.Folder);
            component.Element("DataCategory").Element("Directory").ReplaceWith(new XElement("Directory", new XAttribute("id", this.dataPathGuid), new XAttribute("path", this.dataPath)));
            this.configDb = Path.Combine(Programs.NewFolder(), "configdb.xml");
            config.Save(this.configDb);
            this.workItem.State["Torderel.Pws.Lsa.Application.Datapath"] = this.dataPath;
            // LUG_CONFIGDB is set only around the provider's creation and is cleared in finally
            // even if creation throws; the host processes get the config database passed to them
            // instead.
            Environment.SetEnvironmentVariable("LUG_CONFIGDB", this.configDb);
            try
            {
                this.provider = this.workItem.Items.AddNew<LohnDapDataProvider>();
            }
            finally
            {
                Environment.SetEnvironmentVariable("LUG_CONFIGDB", null);
            }
        }

        public void Dispose()
        {
            this.provider.Dispose();
        }

        private Productivity Client(int number)
        {
            return new Productivity { DataPathGuid = this.dataPathGuid, ConsultantNumber = 4711, ClientNumber = number };
        }

        [Fact]
        public void ClientAndEmployeeAreThereOrNot()
        {
            // A client that exists answers with a null message. Personnel number 2 counts as
            // existing although that employee has a leaving date.
            Assert.True(this.provider.ExistsBeraterMandant(this.Client(12), out var message));
            Assert.Null(message);
            Assert.False(this.provider.ExistsBeraterMandant(this.Client(99), out _));
            Assert.True(this.provider.ExistsBeraterMandantPersNr(this.Client(12), 2, out _));
            Assert.False(this.provider.ExistsBeraterMandantPersNr(this.Client(12), 9, out _));
        }

        [Fact]
        public void LockedClientIsNotThereAndHasNoQuickInfo()
        {
            // Client 13, with Langzeitbenutzersperre "1", is reported as absent and gives no quick
            // info, both without a message.
            Assert.False(this.provider.ExistsBeraterMandant(this.Client(13), out var message));
            Assert.Null(message);
            Assert.Null(this.provider.GetSchnellInfoLohn(this.Client(13), out message));
            Assert.Null(message);
        }

        [Fact]
        public void NegativePersonnelNumberGivesTheCodesMessage()
        {
            // A negative personnel number gives false and an error message naming the number.
            Assert.False(this.provider.ExistsBeraterMandantPersNr(this.Client(12), -3, out var message));
            Assert.Equal("Aufruf mit Personalnummer -3 ist ungültig.", message.Text);
            Assert.Equal(MessageSeverity.Error, message.Severity);
        }

        [Fact]
        public void ProcessingMonthOfTheClient()
        {
            // M_AktAbrDatum "2024-05" is read as the first day of that month.
            Assert.Equal(new DateTime(2024, 5, 1), this.provider.GetBearbeitungsmonat(this.Client(12), 0, out _));
        }

        [Fact]
        public void EmployeesCarryTheSuitesFields()
        {
            // With 0 the list holds both employees in number order; with 2 it holds only employee
            // 2, whose leaving date is read back.
            var employees = this.provider.GetMitarbeiterInfos(this.Client(12), 0, out var message);

            Assert.Null(message);
            Assert.Equal(new[] { 1, 2 }, employees.Select(e => e.PersNr));
            var first = employees[0];
            Assert.Equal(("A-01", "Erika", "Muster", "Versand"), (first.BetrPersNr, first.Vorname, first.Nachname, first.Abteilung));
            Assert.Equal(new DateTime(2020, 4, 1), first.Eintritt);
            Assert.Equal(DateTime.MaxValue, first.Austritt);
            Assert.Equal(new DateTime(2024, 3, 31), this.provider.GetMitarbeiterInfos(this.Client(12), 2, out _).Single().Austritt);
        }

        [Fact]
        public void SavedRemarkIsReadBackInTheQuickInfo()
        {
            var info = this.provider.GetSchnellInfoLohn(this.Client(12), out _);
            Assert.Equal("a\r\nb", info.Bemerkung.Text);
            Assert.Equal(("Frau", "Berta Lohn"), (info.AnsprechpartnerLohn.Anrede, info.AnsprechpartnerLohn.Name));
            Assert.Equal(("4711", "12", "Muster GmbH"), (info.MandantenInfos.BeraterNr, info.MandantenInfos.MandantNr, info.MandantenInfos.Name));
            Assert.Equal((0, 1), (info.MandantenInfos.AnzLohnEmpfaenger, info.MandantenInfos.AnzGehaltsEmpfaenger));

            // Saving reports true with no message; the new remark is read back and is written into
            // the engine file.
            Assert.True(this.provider.SaveBemerkung(this.Client(12), new Bemerkung { Text = "neu" }, out var message));

            Assert.Null(message);
            Assert.Equal("neu", this.provider.GetSchnellInfoLohn(this.Client(12), out _).Bemerkung.Text);
            Assert.Contains("\"Bemerkung\": \"neu\"", File.ReadAllText(Path.Combine(this.dataPath, "LugEngine.json")));
        }

        [Fact]
        public void RemarkTheDataTypeRefusesGivesTheStoredRemarkAndTheOldDatabaseNotice()
        {
            // A remark of 256 characters is refused. SaveBemerkung returns false, puts the stored
            // remark back into the object it was given, and reports LN00313 as an error.
            var remark = new Bemerkung { Text = new string('x', 256) };

            Assert.False(this.provider.SaveBemerkung(this.Client(12), remark, out var message));

            Assert.Equal("a\r\nb", remark.Text);
            Assert.Equal("LN00313", message.Identification);
            Assert.StartsWith("Die Informationen zum ausgewählten Mandanten können nicht angezeigt werden.", message.Text);
            Assert.Equal(MessageSeverity.Error, message.Severity);
        }

        [Fact]
        public void RefusalTextsWithHinweisOrWarnungLowerTheSeverity()
        {
            // Client 14's remark is write-protected, so the save is refused and the object gets
            // the stored "fest" back; the message has severity None and no identification. Client
            // 13 is refused with a warning.
            var remark = new Bemerkung { Text = "neu" };
            Assert.False(this.provider.SaveBemerkung(this.Client(14), remark, out var message));
            Assert.Equal("fest", remark.Text);
            Assert.Equal(MessageSeverity.None, message.Severity);
            Assert.Null(message.Identification);

            Assert.False(this.provider.SaveBemerkung(this.Client(13), new Bemerkung { Text = "neu" }, out message));
            Assert.Equal(MessageSeverity.Warning, message.Severity);
        }

        [Fact]
        public void HostStartsThePayrollProgramForAnEmployee()
        {
            // Runs LugW32.exe as its own process with a dap-start command for this data path GUID,
            // consultant 4711, client 12, employee 1 and field 5000; the output must report the
            // start and the resolved data path.
            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty, "dap-start " + this.dataPathGuid + " 4711 12 1 5000\n", this.configDb);

            Assert.True(exitCode == 0, output);
            Assert.Contains("started: True", output);
            Assert.Contains("WLMASQRC.EXE started for client 12, employee 1, field 5000, data path " + this.dataPath, output);
        }

        [Fact]
        public void PayrollProgramOpensTheEnvironmentAgainAfterTheEmployeeList()
        {
            // In the payroll program's own process the employee list closes the environment at its end.
            this.provider.Dispose();
            var (exitCode, output) = Programs.Run("WLRC.EXE", string.Empty, "dap-exists " + this.dataPathGuid + " 4711 12\ndap-employees\ndap-month\n", this.configDb);

            Assert.True(exitCode == 0, output);
            Assert.Contains("processing month: 01.05.2024", output);
        }

        [Fact]
        public void UnknownDataPathGuidGivesTheCodesMessage()
        {
            var unknown = Guid.NewGuid();
            var commands = this.workItem.Items.AddNew<LohnDapCmdProvider>();

            // A GUID absent from the config database gives false and a message quoting that GUID.
            Assert.False(commands.StartApplication(new Productivity { DataPathGuid = unknown, ClientNumber = 12 }, 0, 0, out var message));
            Assert.Equal("Zur angegebenen Datenpfad-Guid \"" + unknown + "\" konnte aus der Config-DB kein Datenpfad ermittelt werden.", message.Text);
        }

        [Fact]
        public void HostProcessIdWhileTheEnvironmentIsOpen()
        {
            // Zero until a call has opened the environment; after one call it is this test
            // process's id.
            Assert.Equal(0, this.provider.GetHostProcessId());
            this.provider.ExistsBeraterMandant(this.Client(12), out _);

            Assert.Equal(Process.GetCurrentProcess().Id, this.provider.GetHostProcessId());
        }
    }
}
