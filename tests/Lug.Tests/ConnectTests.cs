/*
 * Tests drive the Connect plug-in through the LugW32.exe host. Each test builds a config database
 * whose data path holds a copy of the example client file, sends its requests in one host run and
 * checks the JSON answers in request order. ConnectWith turns each request into a "connect"
 * command, writes request bodies to files and parses the host output back into one JObject per
 * request; Result fails unless an answer is still in the Processing state. Because the requests of
 * one run share the copied LugEngine.json, a test can write and then read back in the same run,
 * and can also inspect the file afterwards. The last test drives the Request class directly,
 * without the host.
 */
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
        /// <summary>
        /// Path of the example client in version 1 of the API; the next constant is the same client
        /// in version 2.
        /// </summary>
        private const string Client = "hr/v1/clients/6b1b6c1e-2f6a-4b8e-9d7a-0c1e2f3a4b5c";
        private const string ClientV2 = "hr/v2/clients/6b1b6c1e-2f6a-4b8e-9d7a-0c1e2f3a4b5c";

        /// <summary>Runs the requests (a path to GET, or "METHOD path [JSON body]") in one host run; their answers.</summary>
        private static List<JObject> ConnectWith(string configDb, params string[] requests)
        {
            // Each request splits at its first two spaces: a lone path becomes a GET, "METHOD
            // path" is passed on as it stands, and a third part is the JSON body.
            var commands = requests.Select(r =>
            {
                var parts = r.Split(new[] { ' ' }, 3);
                if (parts.Length < 3)
                {
                    return parts.Length == 1 ? "connect GET " + r : "connect " + r;
                }

                // The body goes into a uniquely named file beside the config database, and the
                // command carries that file's path in place of the JSON.
                var body = Path.Combine(Path.GetDirectoryName(configDb), Guid.NewGuid().ToString("N") + ".json");
                File.WriteAllText(body, parts[2]);
                return "connect " + parts[0] + " " + parts[1] + " " + body;
            });
            // All commands go on standard input of a single host run, so writes made by earlier
            // requests are seen by later reads in the same call.
            var output = Programs.Run("LugW32.exe", string.Empty, string.Join("\n", commands) + "\n", configDb).Output;
            var answers = new List<JObject>();
            // Lines starting with "plug-in" are dropped; the rest is read as a sequence of JSON
            // values, and each becomes one answer.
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
                    // A parse failure is rethrown with the whole host output as message and the
                    // JSON error as inner exception.
                    throw new InvalidOperationException(output, e);
                }
            }

            // There must be exactly one answer per request; on a mismatch the host output is the
            // failure message.
            Assert.True(answers.Count == requests.Length, output);
            return answers;
        }

        private static List<JObject> Connect(params string[] requests)
        {
            // Every call gets a fresh, permitted config database, so nothing written carries over
            // to the next call.
            return ConnectWith(ConfigDb(true), requests);
        }

        /// <summary>A config database whose active data path holds the example client; with or without the permission for LuG.</summary>
        private static string ConfigDb(bool permitted)
        {
            var folder = Programs.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            // The example client file from the test output folder is copied into the new data
            // folder, so tests may change it freely.
            File.Copy(Path.Combine(Programs.Folder, "Connect", "LugEngine.json"), Path.Combine(folder, "data", "LugEngine.json"));
            var configDb = Path.Combine(folder, "configdb.xml");
            // The data path "data/LUG" in the template config is rewritten to "data", the folder
            // the example file was just copied into.
            var text = File.ReadAllText(Path.Combine(Programs.Folder, "Torderel.ConfigDB.xml")).Replace("\"data/LUG\"", "\"data\"");
            // The variant without permission differs only in the component value.
            File.WriteAllText(configDb, permitted ? text : text.Replace("component=\"P0000000\"", "component=\"P0000041\""));
            return configDb;
        }

        private static JToken Result(JObject answer)
        {
            // Fails with the whole answer as message when the state is not Processing, then hands
            // back the result token.
            Assert.True((string)answer["state"] == "Processing", answer.ToString());
            return answer["result"];
        }

        [Fact]
        public void ClientsAreReadAsAListAndOneByItsGuid()
        {
            // The client list holds a single client; the GUID path answers it with consultant
            // number 4711, client number 12 and the GUID as id.
            var answers = Connect("hr/v1/clients", Client);
            Assert.Equal("Muster GmbH", (string)Result(answers[0]).Single()["name"]);
            Assert.Equal(4711, (int)Result(answers[1])["consultant_number"]);
            Assert.Equal(12, (int)Result(answers[1])["number"]);
            Assert.Equal("6b1b6c1e-2f6a-4b8e-9d7a-0c1e2f3a4b5c", (string)Result(answers[1])["id"]);
        }

        [Fact]
        public void EmployeesAndTheirDataAreRead()
        {
            // Nine reads across versions 1 and 2; the answers arrive in this order and are checked
            // by index.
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
            // The employee list still contains 00043, who has left.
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
            // The version 2 answer for 00044 gives the surname but no personnel number field.
            Assert.Equal("Neu", (string)Result(answers[5])["surname"]);
            Assert.Null(Result(answers[5])["personnel_number"]);
            // The financial accounting of the client reports a different consultant number, 4712.
            Assert.Equal(4712, (int)Result(answers[6])["different_consultant_number"]);
            Assert.Equal(40.0, (double)Result(answers[7])["weekly_working_hours"]);
            Assert.Equal("Dienstwagen", (string)Result(answers[8])["long_field_name"]);
        }

        [Fact]
        public void AnAccountableEmployeeIsFoundByNumberAmongThoseWhoLeaveLater()
        {
            // 00043 leaves after the client's processing month (07/2024) and stays accountable, but is no other number's match.
            var configDb = ConfigDb(true);
            var data = Path.Combine(Path.GetDirectoryName(configDb), "data", "LugEngine.json");
            // Every "2023-06-30" in the example file becomes "2024-09-30", moving the leaving date
            // of 00043 after the processing month.
            File.WriteAllText(data, File.ReadAllText(data).Replace("\"2023-06-30\"", "\"2024-09-30\""));
            var answers = ConnectWith(configDb, Client + "/accountable-employees/00044", Client + "/accountable-employees/00999", Client + "/accountable-employees");
            Assert.Equal("00044", (string)Result(answers[0])["personnel_number"]);
            // 00999 is no employee and answers with message LN22622 instead of a result.
            Assert.Equal("LN22622", (string)answers[1]["messages"].Single()["id"]);
            // With the later leaving date 00043 is listed among the accountable employees again.
            Assert.Equal(new[] { "00042", "00043", "00044" }, Result(answers[2]).Select(e => (string)e["personnel_number"]));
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
        public void EveryRequestIsAnsweredAlsoForAClientWithoutGuidAndAStepThatFails()
        {
            // Client 13 has no central GUID: it is reported and left out. The update of an unknown GUID names a number, so its
            // step finds no data path open and throws; the request ends erroneous and the host answers the next one.
            var configDb = ConfigDb(true);
            var data = Path.Combine(Path.GetDirectoryName(configDb), "data", "LugEngine.json");
            var engine = JObject.Parse(File.ReadAllText(data));
            ((JArray)engine["Records"]["Mandant"]).Add(JObject.Parse("{\"Id\":13000000000001,\"Class\":\"Mandant\",\"Values\":{\"Beraternr\":\"4711\",\"MDT_Nr\":\"13\",\"Interner_Name\":\"Ohne Guid KG\"}}"));
            File.WriteAllText(data, engine.ToString());
            // A client list, a PUT to an unknown GUID, and then a read of the valid client, all in
            // one run.
            var answers = ConnectWith(configDb, "hr/v1/clients", "PUT hr/v1/clients/00000000-0000-0000-0000-000000000001 {\"number\":12}", Client);
            Assert.Equal("Muster GmbH", (string)Result(answers[0]).Single()["name"]);
            // The list answer carries one message, LN22624, for the client that was left out.
            Assert.Equal("LN22624", (string)answers[0]["messages"].Single()["id"]);
            Assert.Equal("Erroneous", (string)answers[1]["state"]);
            // The failing step's exception text becomes the answer's error.
            Assert.StartsWith("Active data path could not be retrieved", (string)answers[1]["error"]);
            // The request after the erroneous one is still answered normally.
            Assert.Equal(12, (int)Result(answers[2])["number"]);
        }

        [Fact]
        public void AClientWhoseApplicationIsNotAllowedIsRefused()
        {
            var answer = ConnectWith(ConfigDb(false), Client + "/employees").Single();
            // Without the permission the request stops with message LN22600 and carries no result.
            Assert.Equal("Stopped", (string)answer["state"]);
            Assert.Equal("LN22600", (string)answer["messages"].Single()["id"]);
            Assert.Null(answer["result"]);
        }

        [Fact]
        public void UnknownClientsAndEmployeesAndAMissingReferenceDateAnswerWithMessages()
        {
            // An unknown client GUID, a client segment that is no GUID, an unknown employee and
            // hourly wages without reference date.
            var answers = Connect(
                "hr/v1/clients/00000000-0000-0000-0000-000000000001/employees",
                "hr/v1/clients/not-a-guid/employees",
                Client + "/employees/00099/address",
                Client + "/employees/00042/hourly-wages");
            // LN22622 answers both the unknown client and the unknown employee, LN22615 the
            // malformed GUID and LN22613 the missing reference date.
            Assert.Equal(new[] { "LN22622", "LN22615", "LN22622", "LN22613" }, answers.Select(a => (string)a["messages"].Single()["id"]));
            Assert.All(answers, a => Assert.NotEqual("Processing", (string)a["state"]));
            // Only the malformed GUID is classed as a BadRequest.
            Assert.Equal("BadRequest", (string)answers[1]["messages"].Single()["reason"]);
        }

        [Fact]
        public void HistoricalResourcesTakeTheEntriesValidAtTheReferenceDate()
        {
            // Gross payment 2 starts in 03/2024; in 02/2024 only payment 1 is valid.
            var answers = Connect(Client + "/employees/00042/gross-payments?reference-date=2024-02-01", Client + "/employees/00042/gross-payments?reference-date=2023-12-01");
            Assert.Equal("1", (string)Result(answers[0]).Single()["id"]);
            // The earlier date answers with message LN22621 instead of a result.
            Assert.Equal("LN22621", (string)answers[1]["messages"].Single()["id"]);
        }

        /// <summary>
        /// Path of employee 00042 of the example client, reused by the tests below.
        /// </summary>
        private const string Employee = Client + "/employees/00042";
        /// <summary>
        /// Reference-date query for August 2024, appended to paths of reads and updates.
        /// </summary>
        private const string August = "?reference-date=2024-08-01";

        [Fact]
        public void AnEmployeesTaxCardInsurancesAndVacationEntitlementAreRead()
        {
            // Eight reads valid in August or July, followed by an unknown employee and a tax card
            // read without reference date.
            var answers = Connect(
                Employee + "/personal-data" + August,
                Employee + "/taxation" + August,
                Employee + "/social-insurance" + August,
                Employee + "/private-insurance" + August,
                ClientV2 + "/employees/00044/voluntary-insurance" + August,
                Employee + "/vacation-entitlement" + August,
                Employee + "/tax-card?reference-date=2024-07-01",
                ClientV2 + "/employees/00042/tax-card" + August,
                Client + "/employees/00099/tax-card" + August,
                Employee + "/tax-card");
            // Each index matches the request of the same position in the list above.
            Assert.Equal("12170580M012", (string)Result(answers[0])["social_security_number"]);
            Assert.Equal("12345678901", (string)Result(answers[1])["tax_identification_number"]);
            Assert.Equal(1234567, (int)Result(answers[2])["company_number_of_health_insurer"]);
            Assert.True((bool)Result(answers[3])["is_private_health_insured"]);
            Assert.Equal(420.5, (double)Result(answers[3])["monthly_premium_for_private_health_insurance"]);
            Assert.Equal("hoechstbeitrag_automatisch_berechnet", (string)Result(answers[4])["maximal_premium_for_voluntary_health_insurance"]);
            Assert.Equal("manuell_mit_betragsangabe", (string)Result(answers[4])["maximal_premium_for_voluntary_nursing_insurance"]);
            // Vacation entitlement fields, read in this order: 30 basic days, 28 for the current
            // year, 2 remaining from the previous year.
            Assert.Equal(new[] { 30.0, 28.0, 2.0 }, new[] { "basic_vacation_entitlement", "current_year_vacation_entitlement", "remaining_days_of_vacation_previous_year" }.Select(f => (double)Result(answers[5])[f]));

            // The tax class entry of 08/2024 follows the one of 01/2024; the denominations and allowances stay.
            var july = Result(answers[6]);
            Assert.Equal(new[] { 3.0, 1.0, 1200.0, 100.0 }, new[] { "tax_class", "child_tax_allowances", "annual_tax_allowance", "monthly_tax_allowance" }.Select(f => (double)july[f]));
            Assert.Equal("rk_roemisch_katholische_kirchensteuer", (string)july["denomination"]);
            Assert.Equal("ev_evangelische_kirchensteuer", (string)july["spouses_denomination"]);
            var august = Result(answers[7]);
            // August carries tax class 4 with factor 0.9 and half a child allowance, while the
            // annual allowance stays 1200.
            Assert.Equal(new[] { 4.0, 0.5, 0.9, 1200.0 }, new[] { "tax_class", "child_tax_allowances", "factor", "annual_tax_allowance" }.Select(f => (double)august[f]));
            Assert.Equal("rk_roemisch_katholische_kirchensteuer", (string)august["denomination"]);
            // The last two requests, unknown employee and missing reference date, answer LN22622
            // and LN22613.
            Assert.Equal(new[] { "LN22622", "LN22613" }, answers.Skip(8).Select(a => (string)a["messages"].Single()["id"]));
        }

        [Fact]
        public void TheClientAndAnEmployeesDataAreUpdated()
        {
            // Seven PATCH requests in August, then reads of the client, the address and the
            // activity in August and July; each PATCH answer carries the updated resource.
            var answers = Connect(
                "PATCH " + Client + August + " {\"name\":\"Muster AG\"}",
                "PATCH " + Employee + "/address" + August + " {\"id\":\"00042\",\"street\":\"Ringstr.\",\"house_number\":\"7\"}",
                "PATCH " + Employee + "/account" + August + " {\"id\":\"00042\",\"iban\":\"DE89370400440532013000\"}",
                "PATCH " + Employee + "/activity" + August + " {\"id\":\"00042\",\"job_title\":\"Teamleiter\",\"highest_level_of_education\":\"mittlere_reife_oder_gleichwertiger_abschluss\",\"individual_cost_center_id\":\"200\"}",
                "PATCH " + Employee + "/personal-data" + August + " {\"id\":\"00042\",\"surname\":\"Muster-Meier\",\"social_security_number\":\"12170580M013\"}",
                "PATCH " + Employee + "/social-insurance" + August + " {\"id\":\"00042\",\"contribution_class_health_insurance\":\"ermaessigter_beitrag\",\"legal_treatment\":\"anwendung_der_sv_bestimmungen_ost\",\"company_number_of_health_insurer\":7654321}",
                "PATCH " + Employee + "/taxation" + August + " {\"id\":\"00042\",\"employment_type\":\"nebenarbeitgeber\",\"is_two_percent_flat_rate_taxation\":true}",
                Client,
                Employee + "/address",
                Employee + "/activity" + August,
                Employee + "/activity?reference-date=2024-07-01");
            // The social insurance answer already holds the patched legal treatment and health
            // insurer number.
            var social = Result(answers[5]);
            Assert.Equal("anwendung_der_sv_bestimmungen_ost", (string)social["legal_treatment"]);
            Assert.Equal(7654321, (int)social["company_number_of_health_insurer"]);
            Assert.True((bool)Result(answers[6])["is_two_percent_flat_rate_taxation"]);
            Assert.Equal("12170580M013", (string)Result(answers[4])["social_security_number"]);
            // The renamed client is seen by a later read in the same run.
            Assert.Equal("Muster AG", (string)Result(answers[7])["name"]);
            Assert.Equal("Ringstr.", (string)Result(answers[8])["street"]);
            // The city was not in the PATCH body and keeps its stored value.
            Assert.Equal("Nürnberg", (string)Result(answers[8])["city"]);
            Assert.Equal("200", (string)Result(answers[9])["individual_cost_center_id"]);
            Assert.Equal("mittlere_reife_oder_gleichwertiger_abschluss", (string)Result(answers[9])["highest_level_of_education"]);

            // History entries are written from the reference month on; July keeps the earlier ones.
            Assert.Equal("100", (string)Result(answers[10])["individual_cost_center_id"]);
            Assert.Equal("abitur_fachabitur", (string)Result(answers[10])["highest_level_of_education"]);
        }

        [Fact]
        public void ClientSettingsAndTheVacationEntitlementAreWritten()
        {
            // "wie_mandanteneinstellung" is stored as the employee's marker and answered with the client's setting.
            var answers = Connect(
                "PATCH " + Employee + "/social-insurance" + August + " {\"id\":\"00042\",\"allocation_method\":\"wie_mandanteneinstellung\"}",
                "PATCH " + Employee + "/activity" + August + " {\"id\":\"00042\",\"personnel_leasing\":\"wie_mandanteneinstellung\"}",
                Employee + "/activity" + August,
                "PATCH " + Employee + "/vacation-entitlement" + August + " {\"id\":\"00042\",\"basic_vacation_entitlement\":30,\"current_year_vacation_entitlement\":28,\"remaining_days_of_vacation_previous_year\":2.5}");
            // The marker is answered with the client's setting, here umlage_1_und_2.
            Assert.Equal("umlage_1_und_2", (string)Result(answers[0])["allocation_method"]);
            Assert.Equal("nein", (string)Result(answers[1])["personnel_leasing"]);
            // A later read of the activity gives the client's setting as well, not the marker.
            Assert.Equal("nein", (string)Result(answers[2])["personnel_leasing"]);
            var vacation = Result(answers[3]);
            // The remaining vacation days keep their fraction of 2.5.
            Assert.Equal(new[] { 30.0, 28.0, 2.5 }, new[] { (double)vacation["basic_vacation_entitlement"], (double)vacation["current_year_vacation_entitlement"], (double)vacation["remaining_days_of_vacation_previous_year"] });
        }

        [Fact]
        public void AnUpdateWithoutAReferenceDateMustNameEveryField()
        {
            // The body's id is no field of the resource.
            var answers = Connect(
                "PATCH " + Client + " {\"name\":\"Muster AG\"}",
                "PATCH " + Client + " {\"id\":\"6b1b6c1e-2f6a-4b8e-9d7a-0c1e2f3a4b5c\",\"name\":\"Muster AG\",\"number\":12}",
                "PATCH " + Client + " {\"name\":\"Muster AG\",\"number\":12,\"consultant_number\":4711}",
                Client);
            // Without a reference date a body naming only the name is refused with LN22618.
            Assert.Equal("LN22618", (string)answers[0]["messages"].Single()["id"]);
            // Id, name and number still lack consultant_number, since the id counts as no field,
            // so this is refused with the same message.
            Assert.Equal("LN22618", (string)answers[1]["messages"].Single()["id"]);
            // Only the third body, naming all three fields, was saved, as the final read shows.
            Assert.Equal("Muster AG", (string)Result(answers[3])["name"]);
        }

        [Fact]
        public void CalendarAndMonthRecordsAreCreatedUpdatedAndDeleted()
        {
            var answers = Connect(
                "POST " + Client + "/calendar-records {\"personnel_number\":\"00042\",\"date_of_emergence\":\"2024-07-22\",\"reason_for_absence_id\":\"U\",\"hours\":8,\"days\":1}",
                "PATCH " + Client + "/calendar-records/1" + August + " {\"id\":\"1\",\"personnel_number\":\"00042\",\"date_of_emergence\":\"2024-07-15\",\"hours\":4}",
                "DELETE " + Client + "/calendar-records/2 {\"personnel_number\":\"00042\"}",
                "POST " + Client + "/month-records {\"personnel_number\":\"00042\",\"month_of_emergence\":\"2024-07\",\"salary_type_id\":2000,\"value\":99.5}",
                "PATCH " + Client + "/month-records/1" + August + " {\"id\":\"1\",\"personnel_number\":\"00042\",\"month_of_emergence\":\"2024-07\",\"value\":175}",
                "DELETE " + Client + "/month-records/1 {\"personnel_number\":\"00042\"}",
                Client + "/calendar-records",
                Client + "/month-records");
            // The new calendar record gets id 3, after the example's records 1 and 2.
            Assert.Equal("3", (string)Result(answers[0])["id"]);

            // The new month record answers itself, not yet accounted.
            Assert.Equal(new object[] { "2", 99.5, null }, new object[] { (string)Result(answers[3])["id"], (double)Result(answers[3])["value"], (string)Result(answers[3])["accounting_month"] });
            // The PATCH answer of month record 1 shows 175 before the record is deleted.
            Assert.Equal(175.0, (double)Result(answers[4])["value"]);
            var calendar = Result(answers[6]);
            // Record 2 was deleted and record 1 patched to 4 hours, so records 1 and 3 remain.
            Assert.Equal(new[] { "1", "3" }, calendar.Select(c => (string)c["id"]));
            Assert.Equal(4.0, (double)calendar.First()["hours"]);
            var month = Result(answers[7]).Single();
            // Month record 1 is gone; only the new record 2 remains, carrying the origin value
            // written by the plug-in.
            Assert.Equal(new object[] { "2", 99.5, "torderel_connect" }, new object[] { (string)month["id"], (double)month["value"], (string)month["origin"] });
        }

        [Fact]
        public void BatchesWriteEachItemAndAnswerWithItsResult()
        {
            // Two calendar items: one for 00042 and one for the unknown employee 00099.
            var items = "[{\"personnel_number\":\"00042\",\"date_of_emergence\":\"2024-07-23\",\"reason_for_absence_id\":\"U\",\"hours\":8,\"days\":1},"
                        + "{\"personnel_number\":\"00099\",\"date_of_emergence\":\"2024-07-24\",\"reason_for_absence_id\":\"U\",\"hours\":8,\"days\":1}]";
            var answers = Connect(
                "POST " + Client + "/calendar-records-list {\"batch_list\":" + items + "}",
                "POST " + Client + "/month-records-list {\"batch_list\":[{\"personnel_number\":\"00044\",\"month_of_emergence\":\"2024-07\",\"salary_type_id\":2100,\"value\":20}]}",
                "POST " + ClientV2 + "/calendar-records-batch {\"batch_list\":" + items + "}",
                "PATCH " + ClientV2 + "/calendar-records-batch/1" + August + " {\"batch_list\":[{\"id\":\"1\",\"personnel_number\":\"00042\",\"date_of_emergence\":\"2024-07-15\",\"hours\":2}]}",
                Client + "/calendar-records",
                Client + "/month-records");
            // The version 1 list answers a batch_list holding only the items that succeeded.
            Assert.Equal("00042", (string)Result(answers[0])["batch_list"].Single()["personnel_number"]);
            Assert.Equal("00044", (string)Result(answers[1])["batch_list"].Single()["personnel_number"]);
            // Failed items become messages prefixed with their position counted from 1, here
            // "[#2]".
            Assert.Equal("[#2] Could not find object of type Employee with id 00099.", (string)answers[0]["messages"].Single()["description"]);
            var response = Result(answers[2]);
            // Version 2 answers succeeded and failed entries with indexes from 1; a failed entry
            // carries the messages of its reason.
            Assert.Equal(1, (int)response["succeeded"].Single()["index"]);
            Assert.Equal(2, (int)response["failed"].Single()["index"]);
            Assert.Equal("LN22622", (string)response["failed"].Single()["reason"]["messages"].Single()["id"]);
            Assert.Equal("1", (string)Result(answers[3])["succeeded"].Single()["id"]);
            // The example records (record 1 patched to 2 hours) plus one new 00042 record from
            // each of the two batches; neither 00099 item was saved.
            Assert.Equal(new[] { 2.0, 8.0, 8.0, 8.0 }, Result(answers[4]).Select(c => (double)c["hours"]));
            // The month record list ends with the new record of 00044.
            Assert.Equal("00044", (string)Result(answers[5]).Last()["personnel_number"]);
        }

        [Fact]
        public void AnEmployeesPeriodsPaymentsTrainingsAndHourlyWagesAreWritten()
        {
            // Writes to employment periods, gross payments, trainings and hourly wages, followed
            // by reads of each.
            var answers = Connect(
                "POST " + Employee + "/employment-periods {\"date_of_commencement_of_employment\":\"2024-08-01\"}",
                "PATCH " + Employee + "/employment-periods/102 {\"id\":\"102\",\"date_of_commencement_of_employment\":\"2023-02-01\",\"date_of_termination_of_employment\":\"2024-06-30\"}",
                "DELETE " + Employee + "/employment-periods/101",
                "POST " + Employee + "/gross-payments" + August + " {\"salary_type_id\":2000,\"amount\":100,\"reduction\":\"teilmonat_kuerzen_ausfallmonat_kuerzen\"}",
                "PATCH " + Employee + "/gross-payments/1" + August + " {\"id\":\"1\",\"amount\":3400}",
                "DELETE " + Employee + "/gross-payments/2" + August,
                "POST " + Employee + "/vocational-trainings {\"start\":\"2024-09-01\",\"expected_end\":\"2027-08-31\"}",
                "PATCH " + Employee + "/vocational-trainings/111" + August + " {\"id\":\"111\",\"actual_end\":\"2020-04-15\"}",
                "PUT " + Employee + "/hourly-wages/3" + August + " {\"id\":\"3\",\"amount\":25.5}",
                "DELETE " + Employee + "/hourly-wages/1" + August,
                Employee + "/employment-periods",
                Employee + "/gross-payments" + August,
                Employee + "/gross-payments?reference-date=2024-07-01",
                Employee + "/vocational-trainings",
                Employee + "/hourly-wages" + August);
            // Period 101 was deleted and the new period got id 1000, listed after 102.
            Assert.Equal(new[] { "102", "1000" }, Result(answers[10]).Select(p => (string)p["id"]));
            Assert.Equal("2024-06-30", (string)Result(answers[10]).First()["date_of_termination_of_employment"]);
            // In August the patched payment 1 shows 3400, payment 2 is deleted from August on, and
            // the new payment shows 100.
            Assert.Equal(new[] { 3400.0, 100.0 }, Result(answers[11]).Select(p => (double)p["amount"]));
            // July still shows payment 1's earlier amount, 3250, since history is written from the
            // reference month on.
            Assert.Equal(3250.0, (double)Result(answers[12]).First()["amount"]);
            // The patched training 111 has its new actual end; the new training has none.
            Assert.Equal(new[] { "2020-04-15", null }, Result(answers[13]).Select(t => (string)t["actual_end"]));
            // Wage 1 was deleted and wage 3 put, so wages 2 and 3 remain in August.
            Assert.Equal(new[] { "2", "3" }, Result(answers[14]).Select(w => (string)w["id"]));
        }

        [Fact]
        public void CostCentersCostUnitsAndEmployeeGroupsAreWritten()
        {
            // K1 is put and then patched, K2 and cost center 300 are put, cost center 200 and cost
            // unit K1 are deleted.
            var answers = Connect(
                "PUT " + Client + "/cost-units/K1" + August + " {\"id\":\"K1\",\"name\":\"Projekt Süd\"}",
                "PATCH " + Client + "/cost-units/K1" + August + " {\"id\":\"K1\",\"name\":\"Projekt Ost\"}",
                "PUT " + ClientV2 + "/cost-units/K2 {\"id\":\"K2\",\"name\":\"Projekt West\"}",
                "PUT " + ClientV2 + "/cost-centers/300 {\"id\":\"300\",\"name\":\"Lager\"}",
                "DELETE " + ClientV2 + "/cost-centers/200",
                "DELETE " + ClientV2 + "/cost-units/K1",
                "PATCH " + Client + "/employee-groups/Angestellte" + August + " {\"id\":\"Angestellte\",\"clearing_account_id\":4130}",
                Client + "/cost-centers",
                Client + "/cost-units",
                Client + "/employee-groups");
            Assert.Equal("Projekt Ost", (string)Result(answers[1])["name"]);
            // Cost center 200 is gone and 300 is listed after 100.
            Assert.Equal(new[] { "100", "300" }, Result(answers[7]).Select(c => (string)c["id"]));
            // With K1 deleted, K2 is the only cost unit left.
            Assert.Equal("Projekt West", (string)Result(answers[8]).Single()["name"]);
            Assert.Equal(4130, (int)Result(answers[9]).Single()["clearing_account_id"]);
        }

        [Fact]
        public void ANewEmployeeIsCreatedByTheBusinessAction()
        {
            var configDb = ConfigDb(true);
            // Two new-employee actions, the second reusing the existing personnel number 00042,
            // then an employee list.
            var answers = ConnectWith(
                configDb,
                "POST " + ClientV2 + "/new-employee {\"surname\":\"Neumann\",\"first_name\":\"Nora\",\"personnel_number\":\"00050\",\"first_accounting_month\":\"2024-08\",\"date_of_commencement_of_employment\":\"2024-08-01\"}",
                "POST " + ClientV2 + "/new-employee {\"surname\":\"Zweit\",\"first_name\":\"Zora\",\"personnel_number\":\"00042\",\"first_accounting_month\":\"2024-08\",\"date_of_commencement_of_employment\":\"2024-08-01\"}",
                Client + "/employees");
            Assert.Equal(new[] { "00050", "Neumann" }, new[] { (string)Result(answers[0])["id"], (string)Result(answers[0])["surname"] });
            // The second action is not answered as Processing, since its personnel number is
            // taken.
            Assert.NotEqual("Processing", (string)answers[1]["state"]);
            Assert.Equal("Neumann", (string)Result(answers[2]).Single(e => (string)e["id"] == "00050")["surname"]);

            // The engine keeps its first month as a month, and its object id in the client's range.
            var nora = JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(configDb), "data", "LugEngine.json"))).SelectToken("$..Arbeitnehmer[?(@.Values.Mitarbeiternummer == '00050')]");
            Assert.Equal("2024-08", (string)nora["Values"]["MA_Verarbeitungsstand.M_ErsterAbzurechnMonat"]);
            // Integer division of the object Id by the per-client range gives the client number,
            // 12.
            Assert.Equal(12, (long)nora["Id"] / LugEngine.Database.ClientIdRange);
        }

        [Fact]
        public void RefusedValuesAnswerWithTheMessagesAndSaveNothing()
        {
            var configDb = ConfigDb(true);
            var data = Path.Combine(Path.GetDirectoryName(configDb), "data", "LugEngine.json");
            var before = File.ReadAllText(data);
            // A house number that is too long, a commencement date in 1850, and an accounting
            // month set on a calendar record.
            var answers = ConnectWith(
                configDb,
                "PATCH " + Employee + "/address" + August + " {\"id\":\"00042\",\"street\":\"Ringstr.\",\"house_number\":\"1234567890\"}",
                "POST " + Employee + "/employment-periods {\"date_of_commencement_of_employment\":\"1850-01-01\"}",
                "PATCH " + Client + "/calendar-records/1" + August + " {\"id\":\"1\",\"personnel_number\":\"00042\",\"date_of_emergence\":\"2024-07-15\",\"accounting_month\":\"2024-07\"}");
            Assert.Equal(new[] { "LN22616" }, answers[0]["messages"].Select(m => (string)m["id"]));
            // The old date raises two messages, LN00313 and LN22616, in this order.
            Assert.Equal(new[] { "LN00313", "LN22616" }, answers[1]["messages"].Select(m => (string)m["id"]));
            // Setting the accounting month of a calendar record is refused with LN22604.
            Assert.Equal(new[] { "LN22604" }, answers[2]["messages"].Select(m => (string)m["id"]));
            // The file's text is unchanged, so none of the refused requests saved anything.
            Assert.Equal(before, File.ReadAllText(data));
        }

        [Fact]
        public void MessagesBecomeProcessMessagesAndStopTheRequest()
        {
            var request = new Request();
            // A NotFound warning leaves the request in Processing.
            request.HandleMessage(new Message { Id = "LN1", MessageType = MessageType.NotFound, Severity = MessageSeverity.Warning }, false);
            Assert.Equal(RequestState.Processing, request.State);
            // LN02003 with no type neither changes the state nor appears among the process
            // messages.
            request.HandleMessage(new Message { Id = "LN02003", Severity = MessageSeverity.Error }, false);
            Assert.Equal(RequestState.Processing, request.State);
            // A request-type error passed with true still leaves the request in Processing.
            request.HandleMessage(new Message { Id = "LN2", MessageType = MessageType.Request, Severity = MessageSeverity.Error }, true);
            Assert.Equal(RequestState.Processing, request.State);
            // A database error stops the request.
            request.HandleMessage(new Message { Id = "LN3", MessageType = MessageType.Database, Severity = MessageSeverity.Error }, false);
            Assert.Equal(RequestState.Stopped, request.State);
            // A message with an exception makes the request erroneous even at information
            // severity.
            request.HandleMessage(new Message { Id = "LN4", MessageType = MessageType.Conceptual, Severity = MessageSeverity.Information, Exception = new InvalidOperationException() }, false);
            Assert.Equal(RequestState.Erroneous, request.State);
            var messages = request.GetTorderelConnectOperationResult().ProcessMessages;
            // Process messages keep arrival order, and LN02003 is absent.
            Assert.Equal(new[] { "LN1", "LN2", "LN3", "LN4" }, messages.Select(m => m.Id));
            // Each message type maps to a reason: NotFound to ResourceNotFound, Request to
            // BadRequest, Database to InternalServerError, and the message with an exception to
            // UndefinedIssue.
            Assert.Equal(new[] { "ResourceNotFound", "BadRequest", "InternalServerError", "UndefinedIssue" }, messages.Select(m => m.Reason.ToString()));
            // A warning is reported with severity WARN.
            Assert.Equal(Severity.WARN, messages[0].Severity);
        }
    }
}
