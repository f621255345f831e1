/*
 * Stand-in for the native payroll engine: the work of the processes that the data exchange (011) runs, on the
 * records of the opened data path. A new employee (VgNeuanlageMitarbeiter) joins the employees of the client
 * its parameter record names, with the number, names, entry date, first month to bill, business unit, address
 * and personal data of that record; a client, business unit or nation not found, or a number already taken,
 * fails the process. The import of instant registrations (VgLugovSofortmeldungImportieren) records each
 * registration of its list on the employee with that number: the registration itself (id, time, beginning of
 * employment) as an entry valid from the process's month, the insurance number, names, address and personal
 * data; an employee not found fails it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LugEngine
{
    public static class DataExchangeWork
    {
        private const string NewEmployee = "m_ParamInNeuanlageMa.";
        private const string ImportClient = "m_ParamImportiereSofortmeldungMdt.";

        /// <summary>The fields of a new employee's parameter record and the employee's attributes they fill.</summary>
        private static readonly Dictionary<string, string> NewEmployeeFields = new Dictionary<string, string>
        {
            { "m_PersNr", "Mitarbeiternummer" },
            { "m_Vorname", "MA_Allgemeine_Daten.Name.Vorname" },
            { "m_Familienname", "MA_Allgemeine_Daten.Name.Familienname" },
            { "m_Eintritt", "MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum" },
            { "m_ErsterAbzurechnMonat", "MA_Verarbeitungsstand.M_ErsterAbzurechnMonat" },
            { "m_StrasseWohnort", "MA_Allgemeine_Daten.Adresse.MA_Strasse" },
            { "m_HausnummerWohnort", "MA_Allgemeine_Daten.Adresse.MA_Hausnr" },
            { "m_PLZWohnort", "MA_Allgemeine_Daten.Adresse.Duevo_PLZ" },
            { "m_OrtWohnort", "MA_Allgemeine_Daten.Adresse.MA_Ort" },
            { "m_AnschriftenzusatzWohnort", "MA_Allgemeine_Daten.Adresse.Anschriftenzusatz" },
            { "m_VersicherungsnummerEU", "MA_Allgemeine_Daten.VersicherungsnummerEU" },
            { "m_Geschlecht", "MA_Allgemeine_Daten.Geschlecht" },
            { "m_Geburtsname", "MA_Allgemeine_Daten.Name.Geburtsname" },
            { "m_Geburtstag", "MA_Allgemeine_Daten.Geburtstag" },
            { "m_Geburtsort", "MA_Allgemeine_Daten.MA_Geburtsort" },
        };

        /// <summary>The fields of an instant registration and the employee's attributes they fill.</summary>
        private static readonly Dictionary<string, string> RegistrationFields = new Dictionary<string, string>
        {
            { "m_Vorname", "MA_Allgemeine_Daten.Name.Vorname" },
            { "m_Nachname", "MA_Allgemeine_Daten.Name.Familienname" },
            { "m_Titel", "MA_Allgemeine_Daten.Name.Akademischer_Titel" },
            { "m_Vorsatzwort", "MA_Allgemeine_Daten.Name.Vorsatz" },
            { "m_Namenszusatz", "MA_Allgemeine_Daten.Name.Zusatz" },
            { "m_Geburtsname", "MA_Allgemeine_Daten.Name.Geburtsname" },
            { "m_VorsatzwortGeb", "MA_Allgemeine_Daten.Name.GBVorsatz" },
            { "m_NamensatzGeb", "MA_Allgemeine_Daten.Name.GBZusatz" },
            { "m_Geschlecht", "MA_Allgemeine_Daten.Geschlecht" },
            { "m_Geburtsdatum", "MA_Allgemeine_Daten.Geburtstag" },
            { "m_Geburtsort", "MA_Allgemeine_Daten.MA_Geburtsort" },
            { "m_EuropaeischeVsnr", "MA_Allgemeine_Daten.VersicherungsnummerEU" },
            { "m_Strasse", "MA_Allgemeine_Daten.Adresse.MA_Strasse" },
            { "m_Hausnummer", "MA_Allgemeine_Daten.Adresse.MA_Hausnr" },
            { "m_Plz", "MA_Allgemeine_Daten.Adresse.Duevo_PLZ" },
            { "m_Ort", "MA_Allgemeine_Daten.Adresse.MA_Ort" },
            { "m_Anschriftenzusatz", "MA_Allgemeine_Daten.Adresse.Anschriftenzusatz" },
            { "m_Beschaeftigungsbeginn", "MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum" },
        };

        public static void NeuanlageMitarbeiter(Process process)
        {
            var input = process.ParamIn;
            var client = FindClient(process, input, "m_ParamOB.");
            var number = input.GetText(NewEmployee + "m_PersNr");
            if (client == null || number == null || Employee(client, number) != null)
            {
                process.Error(string.Format(CultureInfo.InvariantCulture, "Die Personalnummer {0} ist bereits vergeben oder fehlt.", number));
                return;
            }
            var employee = new Record { Id = Database.Current.NewId(client), Class = "Mitarbeiter" };
            var month = input.GetText(NewEmployee + "m_ErsterAbzurechnMonat") ?? input.GetText(NewEmployee + "m_AktuellerMonat");
            Copy(input, NewEmployee, NewEmployeeFields, employee);
            if (!SetBusinessUnit(process, client, employee, input.GetText(NewEmployee + "m_BetriebsstaettenNr"), month)
                || !SetPersonalData(process, input, NewEmployee + "m_LandWohnortKennz", NewEmployee + "m_Staatsangehoerigkeit", NewEmployee + "m_GeburtslandNr", NewEmployee + "m_Versicherungsnummer", employee, month))
            {
                return;
            }
            client.Set("Arbeitnehmer").Add(employee);
            Database.Current.Changed();
            process.ParamOut?.SetText("m_bErfolgreich", "1");
        }

        public static void SofortmeldungImportieren(Process process)
        {
            var input = process.ParamIn;
            var client = FindClient(process, input, ImportClient + "m_ParamOB.");
            var list = input.GetText(ImportClient + "m_ImportwerteSofortmeldungListe");
            var registrations = list == null ? null : NativeHeap.Get<Vector>(NativeHeap.HandleToPointer(long.Parse(list, CultureInfo.InvariantCulture)));
            var month = input.GetText("m_Monat");
            var imported = client != null;
            foreach (var registration in imported ? registrations?.Items.OfType<Aggregate>() ?? Enumerable.Empty<Aggregate>() : Enumerable.Empty<Aggregate>())
            {
                var number = registration.GetText("m_Mitarbeiternummer");
                var employee = Employee(client, number);
                if (employee == null)
                {
                    process.Error(string.Format(CultureInfo.InvariantCulture, "Der Mitarbeiter {0} der Sofortmeldung ist nicht angelegt.", number));
                    imported = false;
                    continue;
                }
                Copy(registration, string.Empty, RegistrationFields, employee);
                AddEntry(employee, "Sofortmeldungen", month, "Sofortmeldung", "RZID", registration.GetText("m_RZID"),
                    "Ausloesezeitpunkt", registration.GetText("m_AusloesezeitpunktSofortmeldung"), "Beschaeftigungsbeginn", registration.GetText("m_Beschaeftigungsbeginn"));
                var unit = registration.GetText("m_Betriebsstaettennr");
                imported &= (unit == null || SetBusinessUnit(process, client, employee, unit, month))
                    && SetPersonalData(process, registration, "m_LandAnschrift", "m_Staatsangehoerigkeit", "m_Geburtsland", "m_Vsnr", employee, month);
            }
            Database.Current.Changed();
            process.ParamOut?.SetText("m_bIsExecuteableErfolgreich", imported ? "1" : "0");
        }

        /// <summary>The client that the consultant and client numbers of the record's fields at the prefix name.</summary>
        private static Record FindClient(Process process, Aggregate input, string prefix)
        {
            var consultant = input.GetText(prefix + "m_Beraternummer");
            var number = input.GetText(prefix + "m_Mandantennummer");
            var client = Database.Current.Root("Mandant").FirstOrDefault(c => Get(c, "Beraternr") == consultant && Get(c, "MDT_Nr") == number);
            if (client == null)
            {
                process.Error(string.Format(CultureInfo.InvariantCulture, "Der Mandant {0}/{1} ist nicht angelegt.", consultant, number));
            }
            return client;
        }

        private static Record Employee(Record client, string number)
        {
            return client.Set("Arbeitnehmer").FirstOrDefault(e => Value.Same("Personalnummer", Get(e, "Mitarbeiternummer"), number));
        }

        /// <summary>The employee works in the client's business unit with the number from the month on.</summary>
        private static bool SetBusinessUnit(Process process, Record client, Record employee, string number, string month)
        {
            var unit = client.Set("Betriebsstaetten").FirstOrDefault(b => Get(b, "Betriebsstaettennummer") == number);
            if (unit == null)
            {
                process.Error(string.Format(CultureInfo.InvariantCulture, "Die Betriebsstätte {0} ist nicht angelegt.", number));
                return false;
            }
            AddEntry(employee, "MA_Beschaeftigung.MA_BS", month, "Hist_Betriebsstaette", "Verb_BS", Target(unit));
            return true;
        }

        /// <summary>The nations of the address, the nationality and the country of birth, and the insurance number from the month on.</summary>
        private static bool SetPersonalData(Process process, Aggregate input, string country, string nationality, string countryOfBirth, string insuranceNumber, Record employee, string month)
        {
            var number = input.GetText(insuranceNumber);
            if (number != null)
            {
                AddEntry(employee, "MA_Allgemeine_Daten.Versicherungsnummer", month, "Hist_Versicherungsnummer", "Versicherungsnummer", number);
            }
            return Connect(process, employee, "MA_Allgemeine_Daten.Adresse.VerbNation", "Duevo_KZ", input.GetText(country))
                && Connect(process, employee, "MA_Allgemeine_Daten.VerbStaatsang", "Nationenschluessel", input.GetText(nationality))
                && Connect(process, employee, "MA_Allgemeine_Daten.VerbGebland", "Nationenschluessel", input.GetText(countryOfBirth));
        }

        /// <summary>Connects the employee's attribute to the nation whose key attribute holds the value; nothing to do without one.</summary>
        private static bool Connect(Process process, Record employee, string path, string key, string value)
        {
            if (value == null)
            {
                return true;
            }
            var nation = Database.Current.Root("Nationalitaet").FirstOrDefault(n => Get(n, key) == value);
            if (nation == null)
            {
                process.Error(string.Format(CultureInfo.InvariantCulture, "Die Nation {0} ist nicht bekannt.", value));
                return false;
            }
            employee.Values[path] = Target(nation);
            return true;
        }

        private static void Copy(Aggregate input, string prefix, Dictionary<string, string> fields, Record employee)
        {
            foreach (var field in fields.Where(f => input.GetText(prefix + f.Key) != null))
            {
                employee.Values[field.Value] = input.GetText(prefix + field.Key);
            }
        }

        /// <summary>Adds an entry valid from the month (attribute, value, ...) in place of one valid from the same month.</summary>
        private static void AddEntry(Record owner, string path, string month, string className, params string[] values)
        {
            var entry = new Record { Id = Database.Current.NewId(owner), Class = className };
            entry.Values[Record.ValidFrom] = month;
            for (var i = 0; i < values.Length; i += 2)
            {
                if (values[i + 1] != null)
                {
                    entry.Values[values[i]] = values[i + 1];
                }
            }
            var entries = owner.Set(path);
            entries.RemoveAll(e => Get(e, Record.ValidFrom) == month);
            entries.Add(entry);
        }

        private static string Get(Record record, string path)
        {
            return record.Values.TryGetValue(path, out var value) ? value : null;
        }

        private static string Target(Record record)
        {
            return record.Class + ":" + record.Id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
