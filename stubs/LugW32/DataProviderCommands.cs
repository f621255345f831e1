/*
 * Host commands of 008 (data provider): the application suite's part. The suite's remote-service framework
 * builds LohnDapDataProvider once, in a root work item whose state names the suite's current data path (the
 * active DATABASE directory of the config database), and disposes it when the suite ends; it asks it for the
 * productivity (data path GUID, consultant, client, personnel number) that dap-exists names, the later commands
 * for the same one. LohnDapCmdProvider starts the payroll program. Started so, with -Md=, this host prints what
 * it was started for.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Torderel.ConfigDB;
using Torderel.Framework.Messages;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lsa.DataProviderEO.Interface;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.DataProviderEo;

namespace LugW32
{
    internal static partial class Program
    {
        private const string SuiteDataPath = "Torderel.Pws.Lsa.Application.Datapath";
        private static LohnDapDataProvider dataProvider;
        private static Productivity productivity = new Productivity();
        private static int personalNumber;

        private static ILohnDapDataProvider DataProvider
        {
            get
            {
                if (dataProvider == null)
                {
                    var root = DflApplication.GlobalRootWorkItem;
                    root.State[SuiteDataPath] = root.Services.Get<IConfigDBManager>().ConfigDB.GetComponent("P0000000")
                                                    ?.GetDataCategory("DATABASE")?.GetActiveDirectory()?.Path;
                    dataProvider = root.Items.AddNew<LohnDapDataProvider>();
                    AppDomain.CurrentDomain.ProcessExit += (sender, e) => dataProvider.Dispose();
                }

                return dataProvider;
            }
        }

        /// <summary>The productivity and personnel number of the words data path GUID, consultant, client, [personnel number].</summary>
        private static Productivity ReadProductivity(string[] args, out int number)
        {
            number = args.Length > 3 ? int.Parse(args[3], CultureInfo.InvariantCulture) : 0;
            return new Productivity { DataPathGuid = Guid.Parse(args[0]), ConsultantNumber = int.Parse(args[1], CultureInfo.InvariantCulture), ClientNumber = int.Parse(args[2], CultureInfo.InvariantCulture) };
        }

        private static void PrintMessage(IMessageObject message)
        {
            Console.WriteLine(message == null ? "message: none" : "message " + message.Key + ": " + message.Severity + " [" + message.Identification + "] " + message.Title + ": " + message.Text);
        }

        private static string Day(DateTime? date)
        {
            return date?.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        [Command("dap-exists", "<data path GUID> <consultant> <client> [personnel number] - whether the client (the employee) is there and not locked")]
        private static void DapExists(string[] args)
        {
            productivity = ReadProductivity(args, out personalNumber);
            IMessageObject message;
            var exists = args.Length > 3 ? DataProvider.ExistsBeraterMandantPersNr(productivity, personalNumber, out message) : DataProvider.ExistsBeraterMandant(productivity, out message);
            Console.WriteLine("exists: " + exists);
            PrintMessage(message);
        }

        [Command("dap-month", "- the client's processing month")]
        private static void DapMonth(string[] args)
        {
            var month = DataProvider.GetBearbeitungsmonat(productivity, personalNumber, out var message);
            Console.WriteLine("processing month: " + Day(month));
            PrintMessage(message);
        }

        [Command("dap-employees", "[personnel number] - the client's employees (all, or the one with the number)")]
        private static void DapEmployees(string[] args)
        {
            var employees = DataProvider.GetMitarbeiterInfos(productivity, args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 0, out var message);
            Console.WriteLine(employees.Count + " employees");
            foreach (var employee in employees)
            {
                Console.WriteLine("employee " + employee.PersNr + " (" + employee.BetrPersNr + "): " + employee.Vorname + " " + employee.Nachname + ", entry " + Day(employee.Eintritt)
                                  + ", exit " + Day(employee.Austritt) + ", department " + employee.Abteilung);
            }

            PrintMessage(message);
        }

        [Command("dap-quickinfo", "- the client's quick info: remark, contacts, numbers")]
        private static void DapQuickInfo(string[] args)
        {
            var info = DataProvider.GetSchnellInfoLohn(productivity, out var message);
            if (info == null)
            {
                Console.WriteLine("no quick info");
            }
            else
            {
                var client = info.MandantenInfos;
                Console.WriteLine("client " + client.BeraterNr + "/" + client.MandantNr + " " + client.Name + ": " + client.AnzLohnEmpfaenger + " wage earners, " + client.AnzGehaltsEmpfaenger + " salary earners");
                foreach (var contact in new[] { ("payroll", info.AnsprechpartnerLohn), ("client", info.AnsprechpartnerMandant) })
                {
                    Console.WriteLine(contact.Item1 + " contact: " + contact.Item2.Anrede + " " + contact.Item2.Name + ", phone " + contact.Item2.Telefon + ", fax " + contact.Item2.Fax + ", e-mail " + contact.Item2.EMail);
                }

                Console.WriteLine("remark" + (info.Bemerkung.IsReadOnly ? " (read-only)" : string.Empty) + ": " + info.Bemerkung.Text);
            }

            PrintMessage(message);
        }

        [Command("dap-remark", "<text> - saves the client's remark")]
        private static void DapRemark(string[] args)
        {
            var remark = new Bemerkung { Text = args.Length > 0 ? args[0] : string.Empty };
            var saved = DataProvider.SaveBemerkung(productivity, remark, out var message);
            Console.WriteLine("saved: " + saved + ", remark: " + remark.Text);
            PrintMessage(message);
        }

        [Command("dap-start", "<data path GUID> <consultant> <client> [personnel number] [field id] - starts the payroll program for the client (the employee)")]
        private static void DapStart(string[] args)
        {
            var started = DflApplication.GlobalRootWorkItem.Items.AddNew<LohnDapCmdProvider>()
                                        .StartApplication(ReadProductivity(args, out var number), number, args.Length > 4 ? int.Parse(args[4], CultureInfo.InvariantCulture) : 0, out var message);
            Console.WriteLine("started: " + started);
            PrintMessage(message);
        }

        [Command("dap-pid", "- the process id of the work-order host the data provider uses")]
        private static void DapPid(string[] args)
        {
            Console.WriteLine("host process id: " + DataProvider.GetHostProcessId());
        }

        /// <summary>The payroll program (WLRC.EXE, WLMASQRC.EXE) started with -Md=client [-Ma=employee] [-FieldId=field] -MDUPATH=data path.</summary>
        private static int StartedFor(string[] args)
        {
            string Switch(string name) => args.Where(a => a.StartsWith("-" + name + "=", StringComparison.OrdinalIgnoreCase)).Select(a => a.Substring(name.Length + 2)).FirstOrDefault() ?? "-";
            Console.WriteLine(Path.GetFileName(Assembly.GetEntryAssembly().Location) + " started for client " + Switch("Md") + ", employee " + Switch("Ma") + ", field " + Switch("FieldId")
                              + ", data path " + Switch("MDUPATH"));
            return 0;
        }
    }
}
