using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torderel.Connect.Contracts.Extensions;
using Torderel.Connect.Contracts.Message;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Xunit;

namespace Lug.Tests
{
    /// <summary>
    /// The Connect plug-in (017, 018, 001, 009, 002) as the host stand-in loads it (LugW32 connect), on a data path of
    /// its own that holds the example client (Connect/LugEngine.json: client 4711/12 with employees 00042, 00043 who
    /// left in 2023 and 00044).
    /// </summary>
    public class ConnectTests
    {
        private const string Client = "hr/v1/clients/6b1b6c1e-2f6a-4b8e-9d7a-0c1e2f3a4b5c";
        private const string ClientV2 = "hr/v2/clients/6b1b6c1e-2f6a-4b8e-9d7a-0c1e2f3a4b5c";

        /// <summary>Runs the requests in one host run; their answers.</summary>
        private static List<JObject> ConnectWith(string configDb, params string[] requests)
        {
            var output = Programs.Run("LugW32.exe", string.Empty, string.Join("\n", requests.Select(r => "connect GET " + r)) + "\n", configDb).Output;
            var answers = new List<JObject>();
            using (var reader = new JsonTextReader(new StringReader(string.Join("\n", output.Split('\n').Where(l => !l.StartsWith("plug-in", StringComparison.Ordinal))))) { SupportMultipleContent = true })
            {
                try
                {
                    while (reader.Read())
                    {
                        answers.Add(JObject.Load(reader));
                    }
                }
                catch (JsonException e)
                {
                    throw new InvalidOperationException(output, e);
                }
            }

            Assert.True(answers.Count == requests.Length, output);
            return answers;
        }

        private static List<JObject> Connect(params string[] requests)
        {
            return ConnectWith(ConfigDb(true), requests);
        }

        /// <summary>A config database whose active data path holds the example client; with or without the permission for LuG.</summary>
        private static string ConfigDb(bool permitted)
        {
            var folder = Programs.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            File.Copy(Path.Combine(Programs.Folder, "Connect", "LugEngine.json"), Path.Combine(folder, "data", "LugEngine.json"));
            var configDb = Path.Combine(folder, "configdb.xml");
            var text = File.ReadAllText(Path.Combine(Programs.Folder, "Torderel.ConfigDB.xml")).Replace("\"data/LUG\"", "\"data\"");
            File.WriteAllText(configDb, permitted ? text : text.Replace("component=\"P0000000\"", "component=\"P0000041\""));
            return configDb;
        }

        private static JToken Result(JObject answer)
        {
            Assert.True((string)answer["state"] == "Processing", answer.ToString());
            return answer["result"];
        }

        [Fact]
        public void ClientsAreReadAsAListAndOneByItsGuid()
        {
            var answers = Connect("hr/v1/clients", Client);
            Assert.Equal("Muster GmbH", (string)Result(answers[0]).Single()["name"]);
            Assert.Equal(4711, (int)Result(answers[1])["consultant_number"]);
            Assert.Equal(12, (int)Result(answers[1])["number"]);
            Assert.Equal("6b1b6c1e-2f6a-4b8e-9d7a-0c1e2f3a4b5c", (string)Result(answers[1])["id"]);
        }

        [Fact]
        public void EmployeesAndTheirDataAreRead()
        {
            var answers = Connect(
                Client + "/employees",
                Client + "/employees/00042/address",
                Client + "/employees/00042/account",
                Client + "/employees/00042/activity?reference-date=2024-07-01",
                Client + "/accountable-employees",
                ClientV2 + "/accountable-employees/00044",
                ClientV2 + "/financial-accounting",
                ClientV2 + "/working-hours?reference-date=2024-07-01",
                ClientV2 + "/employees/00042/personal-data/00042/individual-data");
            Assert.Equal(new[] { "00042", "00043", "00044" }, Result(answers[0]).Select(e => (string)e["id"]));
            Assert.Equal("Hauptstr.", (string)Result(answers[1])["street"]);
            Assert.Equal("D", (string)Result(answers[1])["country"]);
            Assert.Equal("DE02120300000000202051", (string)Result(answers[2])["iban"]);
            var activity = Result(answers[3]);
            Assert.Equal("angestellter", (string)activity["employee_type"]);
            Assert.Equal("abitur_fachabitur", (string)activity["highest_level_of_education"]);
            Assert.Equal(1, (int)activity["number_of_business_unit"]);
            Assert.Equal("100", (string)activity["individual_cost_center_id"]);

            // The employee who left before the client's processing month is no longer accountable.
            Assert.Equal(new[] { "00042", "00044" }, Result(answers[4]).Select(e => (string)e["personnel_number"]));
            Assert.Equal("Neu", (string)Result(answers[5])["surname"]);
            Assert.Null(Result(answers[5])["personnel_number"]);
            Assert.Equal(4712, (int)Result(answers[6])["different_consultant_number"]);
            Assert.Equal(40.0, (double)Result(answers[7])["weekly_working_hours"]);
            Assert.Equal("Dienstwagen", (string)Result(answers[8])["long_field_name"]);
        }

        [Fact]
        public void TheClientsListsAreRead()
        {
            var answers = Connect(Client + "/departments", Client + "/salary-types", Client + "/reasons-for-absence", Client + "/employee-groups", Client + "/cost-centers", Client + "/cost-units");
            Assert.Equal("Frau Lohn", (string)Result(answers[0]).First()["contact_person"]);
            Assert.Equal(new[] { "2000", "2100" }, Result(answers[1]).Select(s => (string)s["id"]));
            Assert.Equal("Krankheit", (string)Result(answers[2]).Single(r => (string)r["id"] == "K")["name"]);
            Assert.Equal(4120, (int)Result(answers[3]).Single()["clearing_account_id"]);
            Assert.Equal(new[] { "Verwaltung", "Vertrieb" }, Result(answers[4]).Select(c => (string)c["name"]));
            Assert.Equal("K1", (string)Result(answers[5]).Single()["id"]);
        }

        [Fact]
        public void AnEmployeesRecordsAreRead()
        {
            var answers = Connect(
                Client + "/calendar-records",
                Client + "/month-records",
                Client + "/employees/00042/employment-periods",
                Client + "/employees/00042/gross-payments?reference-date=2024-07-01",
                Client + "/employees/00042/vocational-trainings",
                Client + "/employees/00042/hourly-wages?reference-date=2024-07-01");
            var calendar = Result(answers[0]);
            Assert.Equal("2024-07-15", (string)calendar.First()["date_of_emergence"]);

            // A record not yet accounted shows no accounting month.
            Assert.Null(calendar.First()["accounting_month"]);
            Assert.Equal("2024-06", (string)calendar.Last()["accounting_month"]);
            Assert.Equal(150.0, (double)Result(answers[1]).Single()["value"]);
            Assert.Equal(new[] { "101", "102" }, Result(answers[2]).Select(p => (string)p["id"]));
            var payments = Result(answers[3]);
            Assert.Equal(Enumerable.Range(1, 12), payments.First()["payment_months"].Select(m => (int)m));
            Assert.Equal(new[] { 3, 6, 9, 12 }, payments.Last()["payment_months"].Select(m => (int)m));
            Assert.Equal("2020-03-31", (string)Result(answers[4]).Single()["actual_end"]);
            Assert.Equal(new[] { "1", "2" }, Result(answers[5]).Select(w => (string)w["id"]));
        }

        [Fact]
        public void AClientWhoseApplicationIsNotAllowedIsRefused()
        {
            var answer = ConnectWith(ConfigDb(false), Client + "/employees").Single();
            Assert.Equal("Stopped", (string)answer["state"]);
            Assert.Equal("LN22600", (string)answer["messages"].Single()["id"]);
            Assert.Null(answer["result"]);
        }

        [Fact]
        public void UnknownClientsAndEmployeesAndAMissingReferenceDateAnswerWithMessages()
        {
            var answers = Connect(
                "hr/v1/clients/00000000-0000-0000-0000-000000000001/employees",
                "hr/v1/clients/not-a-guid/employees",
                Client + "/employees/00099/address",
                Client + "/employees/00042/hourly-wages");
            Assert.Equal(new[] { "LN22622", "LN22615", "LN22622", "LN22613" }, answers.Select(a => (string)a["messages"].Single()["id"]));
            Assert.All(answers, a => Assert.NotEqual("Processing", (string)a["state"]));
            Assert.Equal("BadRequest", (string)answers[1]["messages"].Single()["reason"]);
        }

        [Fact]
        public void HistoricalResourcesTakeTheEntriesValidAtTheReferenceDate()
        {
            // Gross payment 2 starts in 03/2024; in 02/2024 only payment 1 is valid.
            var answers = Connect(Client + "/employees/00042/gross-payments?reference-date=2024-02-01", Client + "/employees/00042/gross-payments?reference-date=2023-12-01");
            Assert.Equal("1", (string)Result(answers[0]).Single()["id"]);
            Assert.Equal("LN22621", (string)answers[1]["messages"].Single()["id"]);
        }

        [Fact]
        public void MessagesBecomeProcessMessagesAndStopTheRequest()
        {
            var request = new Request();
            request.HandleMessage(new Message { Id = "LN1", MessageType = MessageType.NotFound, Severity = MessageSeverity.Warning }, false);
            Assert.Equal(RequestState.Processing, request.State);
            request.HandleMessage(new Message { Id = "LN02003", Severity = MessageSeverity.Error }, false);
            Assert.Equal(RequestState.Processing, request.State);
            request.HandleMessage(new Message { Id = "LN2", MessageType = MessageType.Request, Severity = MessageSeverity.Error }, true);
            Assert.Equal(RequestState.Processing, request.State);
            request.HandleMessage(new Message { Id = "LN3", MessageType = MessageType.Database, Severity = MessageSeverity.Error }, false);
            Assert.Equal(RequestState.Stopped, request.State);
            request.HandleMessage(new Message { Id = "LN4", MessageType = MessageType.Conceptual, Severity = MessageSeverity.Information, Exception = new InvalidOperationException() }, false);
            Assert.Equal(RequestState.Erroneous, request.State);
            var messages = request.GetTorderelConnectOperationResult().ProcessMessages;
            Assert.Equal(new[] { "LN1", "LN2", "LN3", "LN4" }, messages.Select(m => m.Id));
            Assert.Equal(new[] { "ResourceNotFound", "BadRequest", "InternalServerError", "UndefinedIssue" }, messages.Select(m => m.Reason.ToString()));
            Assert.Equal(Severity.WARN, messages[0].Severity);
        }
    }
}
