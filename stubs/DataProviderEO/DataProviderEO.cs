/*
 * Stand-in for the application suite's data-provider contract (Torderel.Pws.Lsa.DataProviderEO.Interface):
 * the services a product offers the suite for its client and employee views (checks, processing month,
 * employees, quick info with the client's remark) and for starting the product, with the suite's
 * objects they answer in.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Messages;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Pws.Lsa.DataProviderEO.Interface
{
    public interface ILohnDapDataProvider
    {
        int GetHostProcessId();

        bool ExistsBeraterMandant(Productivity productivity, out IMessageObject messageObject);

        bool ExistsBeraterMandantPersNr(Productivity productivity, int PersNr, out IMessageObject messageObject);

        DateTime GetBearbeitungsmonat(Productivity productivity, int PersNr, out IMessageObject messageObject);

        IList<Mitarbeiter> GetMitarbeiterInfos(Productivity productivity, int PersNr, out IMessageObject messageObject);

        SchnellInfo GetSchnellInfoLohn(Productivity productivity, out IMessageObject messageObject);

        bool SaveBemerkung(Productivity productivity, Bemerkung bemerkung, out IMessageObject messageObject);
    }

    public interface ILohnDapCommandProvider
    {
        bool StartApplication(Productivity productivity, int personalNr, int fieldId, out IMessageObject messageObject);
    }

    public class Mitarbeiter
    {
        public int PersNr { get; set; }

        public string BetrPersNr { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public DateTime Eintritt { get; set; }

        public DateTime? Austritt { get; set; }

        public string Abteilung { get; set; }
    }

    public class SchnellInfo
    {
        public Bemerkung Bemerkung { get; set; }

        public Ansprechpartner AnsprechpartnerLohn { get; set; }

        public Ansprechpartner AnsprechpartnerMandant { get; set; }

        public MandantenInfos MandantenInfos { get; set; }
    }

    public class Bemerkung
    {
        public string Text { get; set; }

        public bool IsReadOnly { get; set; }
    }

    public class Ansprechpartner
    {
        public string Anrede { get; set; }

        public string Name { get; set; }

        public string Telefon { get; set; }

        public string Fax { get; set; }

        public string EMail { get; set; }
    }

    public class MandantenInfos
    {
        public string BeraterNr { get; set; }

        public string MandantNr { get; set; }

        public string Name { get; set; }

        public int AnzLohnEmpfaenger { get; set; }

        public int AnzGehaltsEmpfaenger { get; set; }
    }
}
