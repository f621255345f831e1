/*
 * Runs the data-exchange service end to end against a private copy of the example engine data. The
 * constructor copies the config database with its data path redirected to a new "data" folder,
 * copies the example data file into it, sets LUG_CONFIGDB, loads the plug-in and initializes the
 * service; Dispose uninitializes the service and clears the variable. Read asks for named
 * resources of consultant 4711 and client 12, Write sends client.json with its second employee
 * edited, and Content checks the status and parses the JSON. Employee opens the engine data
 * directly, so a test can check what a write actually stored.
 */
using System;
using System.IO;
using System.Linq;
using LugEngine;
using Newtonsoft.Json.Linq;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.PwsBasis.DxClient.Lohn.Interface;
using Xunit;

namespace Lug.Tests
{
    /// <summary>
    /// 011: the data-exchange service as the framework registers it when its plug-in loads, on a data path of its own
    /// that holds the example client (DataExchange/LugEngine.json: employees 1 and 2, employee 3 left in 2024).
    /// </summary>
    public class DataExchangeTests : IDisposable
    {
        /// <summary>
        /// Guid1 is the GUID the example data gives the first employee, as the client read asserts.
        /// NewGuid is the GUID client.json carries for the employee it creates, which a successful
        /// write stores as MA_LOVIGuid.
        /// </summary>
        private const string Guid1 = "6b1e8c2a-0f4e-4d0b-9a55-3c1f0e7d2a11";
        private const string NewGuid = "0d9c2f7e-1111-4a2b-8c3d-5e6f7a8b9c0d";
        private readonly string dataFile;
        private readonly IDataExchangeService service;

        public DataExchangeTests()
        {
            var folder = Programs.NewFolder();
            var configDb = Path.Combine(folder, "configdb.xml");
            // Rewrites the data path "data/LUG" to "data", the folder the next lines create and
            // fill, so the service works on this test's own copy.
            File.WriteAllText(configDb, File.ReadAllText(Path.Combine(Programs.Folder, "Torderel.ConfigDB.xml")).Replace("data/LUG", "data"));
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            this.dataFile = Path.Combine(folder, "data", Database.FileName);
            // Each test instance gets a fresh copy, so writes and the text replacements some tests
            // apply to the file neither touch the shipped example nor reach another test.
            File.Copy(Path.Combine(Programs.Folder, "DataExchange", Database.FileName), this.dataFile);
            Environment.SetEnvironmentVariable("LUG_CONFIGDB", configDb);
            MELIMessageList.GetMsgList().Reset();
            DflApplication.LoadPlugIn(DflApplication.GlobalRootWorkItem, "Torderel.Pws.Lug.DataExchange");
            // Initialize comes before any Read or Write; Dispose pairs it with Uninitialize and
            // only then clears LUG_CONFIGDB.
            this.service = DflApplication.GlobalRootWorkItem.Services.Get<IDataExchangeService>(true);
            this.service.Initialize(new RequestParameter());
        }

        public void Dispose()
        {
            this.service.Uninitialize(new RequestParameter());
            Environment.SetEnvironmentVariable("LUG_CONFIGDB", null);
        }

        /// <summary>
        /// The resources are sent in the order given. The client must come first, as
        /// ResourcesOfTheClientNeedTheClientFirst shows by failing with "employee" before "client".
        /// </summary>
        private RequestResult Read(params string[] resources)
        {
            return this.service.Read(new ReadRequestParameter
            {
                ConsultantNumber = 4711,
                ClientNumber = 12,
                Resources = resources.Select(r => new RequestedResource { Name = r }).ToList()
            });
        }

        private static JToken Content(RequestResult result, RequestResultCode expected)
        {
            // The result's JSON is the assertion message, so a wrong status shows the service's
            // own error text. A successful write returns JSON null, which parses to a token of
            // type Null.
            Assert.True(result.StatusCode == expected, result.ContentJson);
            return JToken.Parse(result.ContentJson);
        }

        /// <summary>Writes the example client with the employee to create changed by the edit.</summary>
        private RequestResult Write(Action<JObject> editNewEmployee, string resource = "client")
        {
            // In client.json employees[0] is the existing employee 1, whose values the write
            // updates, and employees[1] is the one to create. The action edits that second object
            // in place before the whole content is serialized. Passing "employee" as the resource
            // name sends the same content under that name, which the service refuses.
            var content = JObject.Parse(File.ReadAllText(Path.Combine(Programs.Folder, "DataExchange", "client.json")));
            editNewEmployee((JObject)content["client"]["employees"][1]);
            return this.service.Write(new WriteRequestParameter { Resources = new[] { new RequestedResource { Name = resource, Content = content.ToString() } } });
        }

        /// <summary>The employee with the number as the engine holds it; null for none.</summary>
        private LugEngine.Record Employee(string number)
        {
            // Opens the engine data of the test's folder and always closes it in finally, so a
            // later Read or Write can open it again. Numbers are compared as stored strings, so
            // "1" and "00001" are different employees here; no match gives null.
            var database = Database.Open(Path.GetDirectoryName(this.dataFile));
            try
            {
                return database.Root("Mandant")[0].Set("Arbeitnehmer").FirstOrDefault(e => e.Values["Mitarbeiternummer"] == number);
            }
            finally
            {
                Database.Close();
            }
        }

        [Fact]
        public void ClientAndEmployeesAreReadWithTheirData()
        {
            var client = Content(this.Read("client", "program", "employee", "business-unit", "cost-center", "health-insurer", "salary-type", "client-defaults-employee",
                "client-defaults-activity", "client-defaults-vacation-entitlement", "address", "personal-data", "account", "activity", "taxation",
                "vacation-entitlement", "social-insurance", "tax-card", "gross-payment", "hourly-wage"), RequestResultCode.Successful)["client"];

            Assert.Equal("Muster GmbH", (string)client["name"]);
            Assert.Equal("lug", (string)client["program"]["product"]);
            Assert.Equal("12345678", (string)client["business_units"][0]["number"]);
            Assert.Equal("100", (string)client["cost_centers"][0]["id"]);
            Assert.Equal("98000006", (string)client["health_insurers"][0]["company_number_of_health_insurer"]);
            Assert.Equal("Gehalt", (string)client["salary_types"][0]["name"]);
            Assert.Equal(5, (int)client["client_defaults_employee"]["payment_method"]);
            Assert.Equal(40.0, (double)client["client_defaults_employee"]["activity"]["weekly_working_hours"]);
            Assert.Equal(30.0, (double)client["client_defaults_employee"]["vacation_entitlement"]["basic_vacation_entitlement"]);
            var max = client["employees"][0];
            Assert.Equal(Guid1, (string)max["guid"]);
            Assert.Equal("Hauptstr.", (string)max["address"]["street"]);
            Assert.Equal("12170580M001", (string)max["personal_data"]["social_security_number"]);
            Assert.Equal("17.05.1980", (string)max["personal_data"]["date_of_birth"]);
            Assert.Equal("DE89370501980001234567", (string)max["account"]["iban"]);
            Assert.Equal(38.0, (double)max["activity"]["weekly_working_hours"]);
            Assert.Equal("100", (string)max["activity"]["individual_cost_center_id"]);
            Assert.Equal("12345678901", (string)max["taxation"]["tax_identification_number"]);
            Assert.Equal(28.0, (double)max["vacation_entitlement"]["basic_vacation_entitlement"]);
            Assert.Equal("98000006", (string)max["social_insurance"]["company_number_of_health_insurer"]);
            Assert.Equal("3", (string)max["tax_card"]["tax_class"]);
            Assert.Equal(3500.0, (double)max["gross_payments"][0]["amount"]);
            Assert.Equal(21.5, (double)max["hourly_wages"][0]["amount"]);
        }

        [Fact]
        public void FreePersonnelNumbersKeepTheBoundNumberAndGiveTheNextFreeOne()
        {
            // Each additional parameter is one GUID to get a number for. Guid1 is bound to
            // employee 1 and keeps 1; NewGuid is unbound and gets 4, since 2 and 3 are held, 3 by
            // the employee who left.
            var resource = new RequestedResource { Name = "free_personnel_numbers" };
            resource.AdditionalParameters.Add("1", Guid1);
            resource.AdditionalParameters.Add("2", NewGuid);

            var numbers = Content(this.service.Read(new ReadRequestParameter { ConsultantNumber = 4711, ClientNumber = 12, Resources = new[] { resource } }), RequestResultCode.Successful);

            Assert.Equal(new[] { 1, 4 }, numbers["free_personnel_numbers"].Select(n => (int)n["number"]));
            Assert.Equal(NewGuid, (string)numbers["free_personnel_numbers"][1]["guid"]);

            // A GUID in braces is looked up as well.
            resource.AdditionalParameters.Add("3", "{11111111-2222-4333-8444-555555555555}");
            numbers = Content(this.service.Read(new ReadRequestParameter { ConsultantNumber = 4711, ClientNumber = 12, Resources = new[] { resource } }), RequestResultCode.Successful);
            // The braced GUID matches no employee, so it gets the next number after the 4 already
            // handed out in the same request: 5.
            Assert.Equal(new[] { 1, 4, 5 }, numbers["free_personnel_numbers"].Select(n => (int)n["number"]));
        }

        [Fact]
        public void WriteUpdatesAnEmployeeAndCreatesANewOne()
        {
            // A write with nothing edited both updates employee 1 and creates the new employee;
            // success comes back as JSON null.
            Assert.Equal(JTokenType.Null, Content(this.Write(e => { }), RequestResultCode.Successful).Type);

            var max = this.Employee("1");
            Assert.Equal("Mustermann", max.Values["MA_Allgemeine_Daten.Name.Familienname"]);
            Assert.Equal("DE02370501980001802057", max.Values["MA_Allgemeine_Daten.Girokonto.IBAN"]);
            Assert.Equal("Controller", max.Values["MA_Beschaeftigung.Berufsbezeichnung"]);
            Assert.Equal("98765432109", max.Values["MA_Statistik.MA_Steuer.IdentifikationsNr"]);
            Assert.Contains(max.Sets["MA_Statistik.MA_Festbezuege"], p => p.Values["Betragseingabe"] == "3800");
            Assert.Contains(max.Sets["MA_StdTagesFaktoren.Faktormenge"], f => f.Values.TryGetValue("Wert", out var wert) && wert == "23.5");
            // The created employee is stored under the five-digit number 00004 with NewGuid and
            // exactly one Sofortmeldungen entry. Each of its object ids, divided by
            // Database.ClientIdRange with integer division, gives the client number 12.
            var nina = this.Employee("00004");
            Assert.Equal(NewGuid, nina.Values["MA_LOVIGuid"]);
            Assert.Equal("4711001", nina.Sets["Sofortmeldungen"].Single().Values["RZID"]);

            // The new employee and its entries have object ids in the client's range.
            Assert.All(nina.Sets.Values.SelectMany(s => s).Append(nina), r => Assert.Equal(12, r.Id / Database.ClientIdRange));
            var employees = Content(this.Read("client", "employee", "address"), RequestResultCode.Successful)["client"]["employees"];
            // The employees come back in stored order: 1 with the street client.json wrote over
            // the original, 2 with an empty street, then the created one.
            Assert.Equal(new[] { "Ringstr.", string.Empty, "Domplatz" }, employees.Select(e => (string)e["address"]["street"]));
        }

        [Fact]
        public void WriteWithAnInvalidNumberFailsAndSavesNothing()
        {
            var before = File.ReadAllText(this.dataFile);

            // 100000 is one above the largest five-digit number. The failure carries DX10000 as
            // the error, with DX10002 as the first additional message and the JSON pointer of the
            // offending field.
            var error = Content(this.Write(e => e["personnel_number"] = 100000), RequestResultCode.Failed);

            Assert.Equal("DX10000", (string)error["error"]);
            Assert.Equal("DX10002", (string)error["additional_messages"][0]["id"]);
            Assert.Equal("/client/employees/1/personnel_number", (string)error["additional_messages"][0]["affected_fields"][0]);
            Assert.Equal(before, File.ReadAllText(this.dataFile));
            // Employee 1 keeps its old family name, so the valid update sent in the same request
            // was not saved either: one bad field refuses the whole write.
            Assert.Equal("Muster", this.Employee("1").Values["MA_Allgemeine_Daten.Name.Familienname"]);
            Assert.Equal(RequestResultCode.Failed, this.Write(e => { }, "employee").StatusCode);
            Assert.Equal(before, File.ReadAllText(this.dataFile));

            // A cost centre number longer than the engine's 13 characters is refused, not dropped.
            var costCentre = Content(this.Write(e => e["activity"] = new JObject { ["individual_cost_center_id"] = "12345678901234" }), RequestResultCode.Failed);
            Assert.Equal("LN23217", (string)costCentre["additional_messages"][0]["id"]);
            Assert.Equal(before, File.ReadAllText(this.dataFile));
        }

        [Fact]
        public void GuidAndNumberStayBound()
        {
            // First the new employee gets Guid1, already bound to employee 1 (DX10005); then it
            // keeps NewGuid but takes number 2, held by employee 2 (DX10004). Both writes fail and
            // no employee 00004 appears.
            var edited = Content(this.Write(e => e["guid"] = Guid1), RequestResultCode.Failed);
            var taken = Content(this.Write(e => e["personnel_number"] = 2), RequestResultCode.Failed);

            Assert.Equal("DX10005", (string)edited["additional_messages"][0]["id"]);
            Assert.Equal("DX10004", (string)taken["additional_messages"][0]["id"]);
            Assert.Null(this.Employee("00004"));
        }

        [Fact]
        public void PersonnelNumbersWithLeadingZerosAreTheSameNumbers()
        {
            // The REST plug-in keeps five-digit numbers; 011 names them without the leading zeros.
            File.WriteAllText(this.dataFile, File.ReadAllText(this.dataFile).Replace("\"Mitarbeiternummer\": \"1\"", "\"Mitarbeiternummer\": \"00101\"").Replace("\"Mitarbeiternummer\": \"2\"", "\"Mitarbeiternummer\": \"00104\"").Replace("\"Mitarbeiternummer\": \"3\"", "\"Mitarbeiternummer\": \"00001\""));
            var employees = Content(this.Read("client", "employee", "address", "personal-data"), RequestResultCode.Successful)["client"]["employees"];
            Assert.Equal(new[] { 101, 104 }, employees.Select(e => (int)e["personnel_number"]));
            Assert.Equal("Hauptstr.", (string)employees[0]["address"]["street"]);
            Assert.Equal("12170580M001", (string)employees[0]["personal_data"]["social_security_number"]);

            // e.Parent is the employees array, so Parent[0] is the existing employee: sent as 101,
            // it must match the stored 00101, while the new employee with 21 is stored as 00021.
            Assert.Equal(RequestResultCode.Successful, this.Write(e => { e["personnel_number"] = 21; e.Parent[0]["personnel_number"] = 101; }).StatusCode);

            Assert.Equal("Mustermann", this.Employee("00101").Values["MA_Allgemeine_Daten.Name.Familienname"]);
            Assert.Equal(NewGuid, this.Employee("00021").Values["MA_LOVIGuid"]);
            Assert.Equal(new[] { 101, 104, 21 }, Content(this.Read("client", "employee"), RequestResultCode.Successful)["client"]["employees"].Select(e => (int)e["personnel_number"]));

            // 00001 (the employee who left) is taken, so an unbound GUID gets 2.
            var resource = new RequestedResource { Name = "free_personnel_numbers" };
            resource.AdditionalParameters.Add("1", "11111111-2222-4333-8444-555555555555");
            Assert.Equal(2, (int)Content(this.service.Read(new ReadRequestParameter { ConsultantNumber = 4711, ClientNumber = 12, Resources = new[] { resource } }), RequestResultCode.Successful)["free_personnel_numbers"][0]["number"]);
        }

        [Fact]
        public void ResourcesOfTheClientNeedTheClientFirst()
        {
            var error = Content(this.Read("employee", "client"), RequestResultCode.Failed);

            Assert.Equal("LN23200", (string)error["id"]);
        }

        [Fact]
        public void EmployeesWhoLeftBeforeTheReferenceMonthAreSkipped()
        {
            Assert.Equal(new[] { 1, 2 }, Content(this.Read("client", "employee"), RequestResultCode.Successful)["client"]["employees"].Select(e => (int)e["personnel_number"]));
            // The leaving date of employee 3 moves from 2024-12-31 to 2025-03-01; with the later
            // date that employee is read with the others.
            File.WriteAllText(this.dataFile, File.ReadAllText(this.dataFile).Replace("\"2024-12-31\"", "\"2025-03-01\""));

            Assert.Equal(new[] { 1, 2, 3 }, Content(this.Read("client", "employee"), RequestResultCode.Successful)["client"]["employees"].Select(e => (int)e["personnel_number"]));
        }

        [Fact]
        public void AFailedReadGivesDX30000()
        {
            // Client 13 instead of 12 makes the read fail, with DX30000 as the error and LN23201
            // as the first additional message.
            var error = Content(this.service.Read(new ReadRequestParameter { ConsultantNumber = 4711, ClientNumber = 13, Resources = new[] { new RequestedResource { Name = "client" } } }), RequestResultCode.Failed);

            Assert.Equal("DX30000", (string)error["error"]);
            Assert.Equal("LN23201", (string)error["additional_messages"][0]["id"]);
        }
    }
}
