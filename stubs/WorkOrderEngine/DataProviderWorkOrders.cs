/*
 * Stand-in for the payroll engine's work orders that answer the application suite's data provider (008):
 * ExistsBeraterMandant, ExistsBeraterMandantPersNr, GetMitarbeiterInfos, GetBearbeitungsmonat,
 * GetSchnellInfoLohn and VgDapSaveBemerkung. Each works on the engine's data (LugEngine) of the data path
 * its parameter names: the client by consultant and client number, its employees, its long-term user lock
 * (Langzeitbenutzersperre), processing month, remark and contacts. The remark is saved as a value of its
 * data type, which may refuse it. Parameters travel as their data contracts' XML (WorkOrderParameter).
 */
using System;
using System.Globalization;
using System.Linq;
using LugEngine;
using Torderel.Pws.LugPro.Vorgangsparameter;

namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    internal static class DataProviderWorkOrders
    {
        private const string Employees = "Arbeitnehmer";
        private const string Locked = "Langzeitbenutzersperre";
        private const string Remark = "Bemerkung";
        private const string RemarkReadOnly = "Bemerkung_schreibgeschuetzt";
        private const string PayForm = "Entlohnungsform";
        private const string Entry = "MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum";
        private const string Exit = "MA_Kal.MA_KalVw.MTB_Austritt_Datum";

        /// <summary>
        /// Runs a work order of the data provider and puts its serialised output into the result; other work
        /// orders have nothing to do here. The error text, null when the work order ran.
        /// </summary>
        public static string Run(GenericCommand command, GenericResult result)
        {
            try
            {
                switch (command.Id)
                {
                    case NilsWorkOrderIds.ExistsBeraterMandant:
                        result.Parameter = Answer<ElsaProductivity, ElsaParamOutBase>(command, p => Exists(p, 0));
                        break;
                    case NilsWorkOrderIds.ExistsBeraterMandantPersNr:
                        result.Parameter = Answer<ElsaProductivityInclPNr, ElsaParamOutBase>(command, p => Exists(p, p.PersNr));
                        break;
                    case NilsWorkOrderIds.GetMitarbeiterInfos:
                        result.Parameter = Answer<ElsaProductivityInclPNr, GetMitarbeiterInfosParamOut>(command, EmployeeInfos);
                        break;
                    case NilsWorkOrderIds.GetBearbeitungsmonat:
                        result.Parameter = Answer<ElsaProductivity, GetBearbeitungsmonatParamOut>(command, ProcessingMonth);
                        break;
                    case NilsWorkOrderIds.GetSchnellInfoLohn:
                        result.Parameter = Answer<ElsaProductivity, GetSchnellInfoLohnParamOut>(command, QuickInfo);
                        break;
                    case NilsWorkOrderIds.VgDapSaveBemerkung:
                        result.Parameter = Answer<VgDapSaveBemerkungParamIn, VgDapSaveBemerkungParamOut>(command, SaveRemark);
                        break;
                }
                return null;
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }

        private static string Answer<TIn, TOut>(GenericCommand command, Func<TIn, TOut> work)
        {
            return WorkOrderParameter.Serialize(work(WorkOrderParameter.Deserialize<TIn>(command.Parameter)));
        }

        private static ElsaParamOutBase Exists(ElsaProductivity productivity, int persNr)
        {
            var paramOut = new ElsaParamOutBase();
            var client = Check(productivity, paramOut);
            paramOut.OBNichtVorhanden |= client != null && persNr > 0 && !EmployeesOf(client, persNr).Any();
            return paramOut;
        }

        /// <summary>All employees of the client (personnel number 0) or the one with the number.</summary>
        private static GetMitarbeiterInfosParamOut EmployeeInfos(ElsaProductivityInclPNr productivity)
        {
            var paramOut = new GetMitarbeiterInfosParamOut();
            var client = Check(productivity, paramOut);
            if (client != null)
            {
                paramOut.VecMitarbeiter = EmployeesOf(client, productivity.PersNr).Select(e => new ElsaMitarbeiter
                {
                    PersNr = (int)Attribute(e, "Mitarbeiternummer").GetNumber(),
                    BetrPersNr = Attribute(e, "Betr_PersNr").Text,
                    Vorname = Attribute(e, "MA_Allgemeine_Daten.Name.Vorname").Text,
                    Nachname = Attribute(e, "MA_Allgemeine_Daten.Name.Familienname").Text,
                    Eintritt = Attribute(e, Entry).GetDate(),
                    Austritt = Date(Attribute(e, Exit)),
                    AbteilungsBezeichnung = Attribute(e, "Abteilung").Text
                }).ToList();
                paramOut.OBNichtVorhanden = productivity.PersNr > 0 && paramOut.VecMitarbeiter.Count == 0;
            }
            return paramOut;
        }

        private static GetBearbeitungsmonatParamOut ProcessingMonth(ElsaProductivity productivity)
        {
            var paramOut = new GetBearbeitungsmonatParamOut();
            var client = Check(productivity, paramOut);
            paramOut.BearbeitungsMonat = client == null ? null : Date(Attribute(client, CielService.ProcessingMonth));
            return paramOut;
        }

        /// <summary>
        /// The client's remark, contacts and numbers; its wage and salary earners are the employees who have not
        /// left before its processing month, by their pay form.
        /// </summary>
        private static GetSchnellInfoLohnParamOut QuickInfo(ElsaProductivity productivity)
        {
            var paramOut = new GetSchnellInfoLohnParamOut();
            var client = Check(productivity, paramOut);
            if (client != null)
            {
                var month = Date(Attribute(client, CielService.ProcessingMonth)) ?? DateTime.MinValue;
                var payForms = EmployeesOf(client, 0).Where(e => (Date(Attribute(e, Exit)) ?? DateTime.MaxValue) >= month)
                                                     .Select(e => Attribute(e, PayForm).ToOfl()).ToList();
                paramOut.SchnellInfo = new ElsaSchnellInfo
                {
                    Bemerkung = new ElsaBemerkung { Text = Attribute(client, Remark).GetString(), IsReadOnly = Attribute(client, RemarkReadOnly).GetNumber() == 1 },
                    AnsprechpartnerLohn = Contact(client, "Ansprechpartner_Lohn"),
                    AnsprechpartnerMandant = Contact(client, "Ansprechpartner_Mandant"),
                    MandantenInfos = new ElsaMandantenInfos
                    {
                        BeraterNr = (int)Attribute(client, "Beraternr").GetNumber(),
                        MandantNr = (int)Attribute(client, "Mandant_ZMSD_Nr").GetNumber(),
                        MdtName = Attribute(client, "Interner_Name").GetString(),
                        AnzLohnEmpfaenger = payForms.Count(f => f == "Stundenlohn" || f == "Tageslohn"),
                        AnzGehaltsEmpfaenger = payForms.Count(f => f == "Gehalt")
                    }
                };
            }
            return paramOut;
        }

        /// <summary>
        /// Saves the remark unless the client is locked or its remark read-only or the remark's data type refuses
        /// the text (the engine's message); the output carries the remark as it is stored then.
        /// </summary>
        private static VgDapSaveBemerkungParamOut SaveRemark(VgDapSaveBemerkungParamIn paramIn)
        {
            var paramOut = new VgDapSaveBemerkungParamOut();
            var productivity = paramIn.Productivity;
            var client = Client(productivity, out var database);
            var name = productivity.BeraterNr + "/" + productivity.MandantenNr;
            if (client == null)
            {
                paramOut.FehlerText = "Der Mandant " + name + " ist im Datenpfad nicht vorhanden.";
                return paramOut;
            }

            var remark = Attribute(client, Remark);
            if (Attribute(client, Locked).GetNumber() == 1)
            {
                paramOut.FehlerText = "Warnung: Der Mandant " + name + " ist gesperrt (Langzeitbenutzersperre), die Bemerkung wurde nicht gespeichert.";
            }
            else if (Attribute(client, RemarkReadOnly).GetNumber() == 1)
            {
                paramOut.FehlerText = "Hinweis: Die Bemerkung des Mandanten " + name + " ist schreibgeschützt und wurde nicht gespeichert.";
            }
            else if (!remark.FromOfl(paramIn.Bemerkung?.Text ?? string.Empty, true))
            {
                paramOut.FehlerText = MessageList.Current.GetText(MessageList.Current.Count - 1);
            }
            else
            {
                database.Changed();
                paramOut.SaveSuccessfull = true;
            }
            paramOut.Bemerkung = remark.GetString();
            return paramOut;
        }

        /// <summary>The client of the productivity in its data path; null when there is none.</summary>
        private static Record Client(ElsaProductivity productivity, out Database database)
        {
            database = Database.Open(productivity.AktiverDatenpfad);
            var filter = string.Format(CultureInfo.InvariantCulture, "Beraternr = {0} und Mandant_ZMSD_Nr = {1}", productivity.BeraterNr, productivity.MandantenNr);
            return database.Root("Mandant").FirstOrDefault(r => Cursor.Matches(r.Class, r, filter));
        }

        /// <summary>The client; null, with the output's flags set, when it is not there or locked.</summary>
        private static Record Check(ElsaProductivity productivity, ElsaParamOutBase paramOut)
        {
            var client = Client(productivity, out _);
            paramOut.OBNichtVorhanden = client == null;
            paramOut.NukoGesperrt = client != null && Attribute(client, Locked).GetNumber() == 1;
            return paramOut.OBNichtVorhanden || paramOut.NukoGesperrt ? null : client;
        }

        private static IOrderedEnumerable<Record> EmployeesOf(Record client, int persNr)
        {
            return client.Set(Employees).Where(e => persNr == 0 || Attribute(e, "Mitarbeiternummer").GetNumber() == persNr)
                         .OrderBy(e => Attribute(e, "Mitarbeiternummer").GetNumber());
        }

        private static ElsaAnsprechpartner Contact(Record client, string part)
        {
            return new ElsaAnsprechpartner
            {
                Anrede = Attribute(client, part + ".Anrede").ToOfl(),
                Name = Attribute(client, part + ".Name").GetString(),
                Telefon = Attribute(client, part + ".Telefon").GetString(),
                Fax = Attribute(client, part + ".Fax").GetString(),
                EMail = Attribute(client, part + ".EMail").GetString()
            };
        }

        /// <summary>The engine's value of the record's attribute at the path, of the attribute's data type.</summary>
        private static Value Attribute(Record record, string path)
        {
            var attribute = Schema.Current.Resolve(record.Class, path);
            return new Value(new Aggregate(record, new[] { record.Class }), path, attribute == null ? new string[0] : new[] { attribute.Type });
        }

        private static DateTime? Date(Value value)
        {
            return value.IsDefined() ? value.GetDate() : (DateTime?)null;
        }
    }
}
