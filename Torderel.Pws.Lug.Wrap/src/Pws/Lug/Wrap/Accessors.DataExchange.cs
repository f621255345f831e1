/*
 * The accessors of the payroll aggregates that the data exchange (011) reads and writes (generated from the
 * attribute table of the engine's schema, as Accessors.Native.cs): each
 * gives the wrapper of an attribute, embedded part, owner set or connection of the aggregate, bound to the
 * record the aggregate stands on, so reading and assigning through it reads and changes that record. A history
 * array gives its collection, the entry valid in a month (copied into the entry given) and adds an entry in place
 * of one valid from the same month.
 */
using LugEngine;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class MandantNativeBase
    {
        /// <summary>
        /// Each accessor picks its engine call by the kind of attribute. Owner sets and history
        /// arrays go through Set, embedded parts through Part, plain attributes through Member and
        /// links to another aggregate through Connection. In every accessor here, the generic
        /// argument of Own and the type handed to TypeChain are the same type, so changing a
        /// property's type means changing both places. The quoted string is the attribute's name in
        /// the aggregate. It is not taken from the property name, so renaming the property leaves
        /// the lookup unchanged.
        /// </summary>
        public PS.OMTypedOwnerSet_Betriebsstaette Betriebsstaetten
            { get { return Own<PS.OMTypedOwnerSet_Betriebsstaette>(Native<Aggregate>().Set("Betriebsstaetten", TypeChain(typeof(PS.OMTypedOwnerSet_Betriebsstaette)))); } }
        /// <summary>
        /// The getter keeps nothing between calls. Every read runs Native, Part, TypeChain and Own
        /// again, so two reads of MDTVerarbeitungsstand are two separate calls into the aggregate.
        /// A caller that needs the part several times can hold the returned wrapper in a local.
        /// </summary>
        public PS.MDTStatus MDTVerarbeitungsstand
            { get { return Own<PS.MDTStatus>(Native<Aggregate>().Part("MDTVerarbeitungsstand", TypeChain(typeof(PS.MDTStatus)))); } }
        public PS.Mandanteneinstellungen MDT_Einstellungen
            { get { return Own<PS.Mandanteneinstellungen>(Native<Aggregate>().Part("MDT_Einstellungen", TypeChain(typeof(PS.Mandanteneinstellungen)))); } }
        public PS.Kostenrechnung MDT_KOST
            { get { return Own<PS.Kostenrechnung>(Native<Aggregate>().Part("MDT_KOST", TypeChain(typeof(PS.Kostenrechnung)))); } }
        public PS.MDT_Kal_Oberflaeche MDT_Kalender
            { get { return Own<PS.MDT_Kal_Oberflaeche>(Native<Aggregate>().Part("MDT_Kalender", TypeChain(typeof(PS.MDT_Kal_Oberflaeche)))); } }
        public PS.Zahlungen MDT_Zahlungsverkehr
            { get { return Own<PS.Zahlungen>(Native<Aggregate>().Part("MDT_Zahlungsverkehr", TypeChain(typeof(PS.Zahlungen)))); } }
        /// <summary>
        /// SetLohnarten is a typed owner set rather than an OMHistCollection. For that reason it
        /// has no date lookup or add method beside it, unlike the history arrays further down.
        /// </summary>
        public PS.OMTypedOwnerSet_Lohnart SetLohnarten
            { get { return Own<PS.OMTypedOwnerSet_Lohnart>(Native<Aggregate>().Set("SetLohnarten", TypeChain(typeof(PS.OMTypedOwnerSet_Lohnart)))); } }
        /// <summary>
        /// Testmandant is a DT.Wahrheit read through Member. The same wrapper type comes back from
        /// Pflicht_zur_Sofortmeldung and from HistWahrheitWrapper.Wahr, so all three convert and
        /// assign alike.
        /// </summary>
        public DT.Wahrheit Testmandant
            { get { return Own<DT.Wahrheit>(Native<Aggregate>().Member("Testmandant", TypeChain(typeof(DT.Wahrheit)))); } }
    }

    public partial class MDTStatusHandle
    {
        /// <summary>
        /// Both members here are DT.Abrechnungsdatum. That is the type every history lookup in this
        /// file takes as its date argument, so a value read here can be passed straight to those
        /// lookups.
        /// </summary>
        public DT.Abrechnungsdatum M_AktAbrDatum
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("M_AktAbrDatum", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
        public DT.Abrechnungsdatum M_ErsterAbzuschlMonat
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("M_ErsterAbzuschlMonat", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
    }

    public partial class MandanteneinstellungenNativeWrapper
    {
        public PS.MD_DEUEV MDDEUEV
            { get { return Own<PS.MD_DEUEV>(Native<Aggregate>().Part("MDDEUEV", TypeChain(typeof(PS.MD_DEUEV)))); } }
    }

    public partial class MdDeuevNativeWrapper
    {
        public DT.Wahrheit Pflicht_zur_Sofortmeldung
            { get { return Own<DT.Wahrheit>(Native<Aggregate>().Member("Pflicht_zur_Sofortmeldung", TypeChain(typeof(DT.Wahrheit)))); } }
    }

    public partial class KostenrechnungHandle
    {
        public PS.OMTypedOwnerSet_Kostenstelle Kostenstellen
            { get { return Own<PS.OMTypedOwnerSet_Kostenstelle>(Native<Aggregate>().Set("Kostenstellen", TypeChain(typeof(PS.OMTypedOwnerSet_Kostenstelle)))); } }
    }

    public partial class CalendarSurfaceNativeBase
    {
        public PS.Kalender_Oberflaeche MDT_KO
            { get { return Own<PS.Kalender_Oberflaeche>(Native<Aggregate>().Part("MDT_KO", TypeChain(typeof(PS.Kalender_Oberflaeche)))); } }
    }

    public partial class KalenderOberflaecheNativeWrapper
    {
        /// <summary>
        /// Grundurlaubsansprueche is an owner set, while AZ_rglm below is a history array. The
        /// first is reached only through Set and Own. The second also has a lookup by date and an
        /// add method.
        /// </summary>
        public PS.OMTypedOwnerSet_Grundurlaubsanspruch Grundurlaubsansprueche
            { get { return Own<PS.OMTypedOwnerSet_Grundurlaubsanspruch>(Native<Aggregate>().Set("Grundurlaubsansprueche", TypeChain(typeof(PS.OMTypedOwnerSet_Grundurlaubsanspruch)))); } }
        /// <summary>
        /// The parameterless overload returns the whole history array as an OMHistCollection. The
        /// two methods that follow address the same attribute, "AZ_rglm", so all three strings must
        /// stay identical or they would reach different arrays.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_AZ_rglm()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("AZ_rglm", TypeChain(typeof(OM.OMHistCollection)))); }
        /// <summary>
        /// The date is reduced to the engine's date through NativeOf&lt;Value&gt;(date).GetDate(),
        /// and the entry is passed as its Aggregate. The bool from LoadValidEntry is returned
        /// unchanged. The global:: prefix pins LugEngine.Value, so no type named Value in the
        /// enclosing namespaces can capture the name.
        /// </summary>
        public bool liefere_Hist_Array_AZ_rglm(DT.Abrechnungsdatum date, PS.Hist_regelm_ArbZeit entry)
            { return Native<Aggregate>().LoadValidEntry("AZ_rglm", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        /// <summary>
        /// AddEntry receives the Aggregate found under the entry wrapper, not the wrapper itself.
        /// Its bool result is passed straight back to the caller, and nothing here checks it.
        /// </summary>
        public bool hinzufuegen_Hist_Array_AZ_rglm(PS.Hist_regelm_ArbZeit entry)
            { return Native<Aggregate>().AddEntry("AZ_rglm", NativeOf<Aggregate>(entry)); }
    }

    public partial class ZahlungenNativeWrapper
    {
        public PS.Zahlungsparameter Zahlungspara_staendig
            { get { return Own<PS.Zahlungsparameter>(Native<Aggregate>().Part("Zahlungspara_staendig", TypeChain(typeof(PS.Zahlungsparameter)))); } }
    }

    public partial class ZahlungsparameterNativeWrapper
    {
        public DT.Zahlungsweise Zahlart_Lohn_Gehalt
            { get { return Own<DT.Zahlungsweise>(Native<Aggregate>().Member("Zahlart_Lohn_Gehalt", TypeChain(typeof(DT.Zahlungsweise)))); } }
    }

    public partial class MitarbeiterWrapper
    {
        /// <summary>
        /// MA_LOVIGuid is stored as text in a DT.Text_GUID wrapper and read as a Member, so it
        /// comes back through that wrapper rather than as a structured value.
        /// </summary>
        public DT.Text_GUID MA_LOVIGuid
            { get { return Own<DT.Text_GUID>(Native<Aggregate>().Member("MA_LOVIGuid", TypeChain(typeof(DT.Text_GUID)))); } }
        public PS.Beschaeftigungsdaten MA_Beschaeftigung
            { get { return Own<PS.Beschaeftigungsdaten>(Native<Aggregate>().Part("MA_Beschaeftigung", TypeChain(typeof(PS.Beschaeftigungsdaten)))); } }
        /// <summary>
        /// MA_Kal is the first step of the dotted path "MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum"
        /// that MaAuswahlViewWrapper.Eintritt names in a single Member call.
        /// </summary>
        public PS.Individualkalender MA_Kal
            { get { return Own<PS.Individualkalender>(Native<Aggregate>().Part("MA_Kal", TypeChain(typeof(PS.Individualkalender)))); } }
        public PS.Std_Tagelohnverwaltung MA_StdTagesFaktoren
            { get { return Own<PS.Std_Tagelohnverwaltung>(Native<Aggregate>().Part("MA_StdTagesFaktoren", TypeChain(typeof(PS.Std_Tagelohnverwaltung)))); } }
        public PS.MAStatus MA_Verarbeitungsstand
            { get { return Own<PS.MAStatus>(Native<Aggregate>().Part("MA_Verarbeitungsstand", TypeChain(typeof(PS.MAStatus)))); } }
    }

    public partial class EmploymentDataNativeWrapper
    {
        /// <summary>
        /// This wrapper carries three history arrays: MA_BS, Merkmal_2010 and Pers_GS. They follow
        /// the same collection, lookup and add pattern. Only the key string and the entry type
        /// differ, and the entry types come from both PS and DT.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_MA_BS()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("MA_BS", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_MA_BS(DT.Abrechnungsdatum date, PS.Hist_Betriebsstaette entry)
            { return Native<Aggregate>().LoadValidEntry("MA_BS", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_MA_BS(PS.Hist_Betriebsstaette entry)
            { return Native<Aggregate>().AddEntry("MA_BS", NativeOf<Aggregate>(entry)); }
        public OM.OMHistCollection liefere_Hist_Array_Merkmal_2010()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("Merkmal_2010", TypeChain(typeof(OM.OMHistCollection)))); }
        /// <summary>
        /// The entry type here is DT.Hist_Taetigkeitsmerkmal_2010. HistActivityTraitHandle further
        /// down reads its Taetigkeit through Part, not Member.
        /// </summary>
        public bool liefere_Hist_Array_Merkmal_2010(DT.Abrechnungsdatum date, DT.Hist_Taetigkeitsmerkmal_2010 entry)
            { return Native<Aggregate>().LoadValidEntry("Merkmal_2010", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_Merkmal_2010(DT.Hist_Taetigkeitsmerkmal_2010 entry)
            { return Native<Aggregate>().AddEntry("Merkmal_2010", NativeOf<Aggregate>(entry)); }
        public OM.OMHistCollection liefere_Hist_Array_Pers_GS()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("Pers_GS", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_Pers_GS(DT.Abrechnungsdatum date, DT.Hist_PGS entry)
            { return Native<Aggregate>().LoadValidEntry("Pers_GS", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_Pers_GS(DT.Hist_PGS entry)
            { return Native<Aggregate>().AddEntry("Pers_GS", NativeOf<Aggregate>(entry)); }
        /// <summary>
        /// Berufsbezeichnung, Kostenstellenname and KK_Name all use DT.Text40, so they share one
        /// wrapper and its conversions.
        /// </summary>
        public DT.Text40 Berufsbezeichnung
            { get { return Own<DT.Text40>(Native<Aggregate>().Member("Berufsbezeichnung", TypeChain(typeof(DT.Text40)))); } }
        /// <summary>
        /// Set_Kost_MA_Verteilung is a typed owner set, not an OMHistCollection. No LoadValidEntry
        /// or AddEntry methods exist for it here, even though it is named like a history.
        /// </summary>
        public PS.OMTypedOwnerSet_Hist_MA_Kost_Verteilungen Set_Kost_MA_Verteilung
            { get { return Own<PS.OMTypedOwnerSet_Hist_MA_Kost_Verteilungen>(Native<Aggregate>().Set("Set_Kost_MA_Verteilung", TypeChain(typeof(PS.OMTypedOwnerSet_Hist_MA_Kost_Verteilungen)))); } }
    }

    public partial class IndividualCalendarNativeWrapper
    {
        /// <summary>
        /// MA_KalVw is the second step of MaAuswahlViewWrapper's dotted path. Renaming this
        /// attribute would break that path as well as this accessor.
        /// </summary>
        public PS.Kalender_Verwaltung MA_KalVw
            { get { return Own<PS.Kalender_Verwaltung>(Native<Aggregate>().Part("MA_KalVw", TypeChain(typeof(PS.Kalender_Verwaltung)))); } }
    }

    public partial class CalendarManagementNativeWrapper
    {
        /// <summary>
        /// MTB_KO has the same type, PS.Kalender_Oberflaeche, as MDT_KO above, so the same members
        /// are available on both.
        /// </summary>
        public PS.Kalender_Oberflaeche MTB_KO
            { get { return Own<PS.Kalender_Oberflaeche>(Native<Aggregate>().Part("MTB_KO", TypeChain(typeof(PS.Kalender_Oberflaeche)))); } }
        /// <summary>
        /// MTB_Erst_Eintritt_Datum is the final name in the path that MaAuswahlViewWrapper.Eintritt
        /// reads in one call. Both accessors return DT.Datum.
        /// </summary>
        public DT.Datum MTB_Erst_Eintritt_Datum
            { get { return Own<DT.Datum>(Native<Aggregate>().Member("MTB_Erst_Eintritt_Datum", TypeChain(typeof(DT.Datum)))); } }
    }

    public partial class TagelohnverwaltungWrapper
    {
        /// <summary>
        /// Faktormenge is an owner set whose element type, PS.OMTypedOwnerSet_Std_Tages_Faktoren,
        /// is the only link to StdTagesFaktorenWrapper that this file shows.
        /// </summary>
        public PS.OMTypedOwnerSet_Std_Tages_Faktoren Faktormenge
            { get { return Own<PS.OMTypedOwnerSet_Std_Tages_Faktoren>(Native<Aggregate>().Set("Faktormenge", TypeChain(typeof(PS.OMTypedOwnerSet_Std_Tages_Faktoren)))); } }
    }

    public partial class MAStatusWrapper
    {
        public DT.Abrechnungsdatum M_ErsterAbzurechnMonat
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("M_ErsterAbzurechnMonat", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
    }

    public partial class MitarbeiterAllgemeinNativeBase
    {
        /// <summary>
        /// Geschlecht is a Member with its own DT.Personengeschlecht wrapper. The accessor does no
        /// check of the value.
        /// </summary>
        public DT.Personengeschlecht Geschlecht
            { get { return Own<DT.Personengeschlecht>(Native<Aggregate>().Member("Geschlecht", TypeChain(typeof(DT.Personengeschlecht)))); } }
        /// <summary>
        /// Girokonto is the only accessor here with a ZI type. It is read through Part, so the bank
        /// data is an embedded part of this aggregate rather than a Connection to another one.
        /// </summary>
        public ZI.Bankverbindung Girokonto
            { get { return Own<ZI.Bankverbindung>(Native<Aggregate>().Part("Girokonto", TypeChain(typeof(ZI.Bankverbindung)))); } }
        public DT.Ortsname34 MA_Geburtsort
            { get { return Own<DT.Ortsname34>(Native<Aggregate>().Member("MA_Geburtsort", TypeChain(typeof(DT.Ortsname34)))); } }
        /// <summary>
        /// VerbGebland and VerbStaatsang have the same connection type and differ only by their
        /// name strings. Swapping the strings would swap which link each property reads.
        /// </summary>
        public PS.OMTypedCoPersAgg_Nationalitaet VerbGebland
            { get { return Own<PS.OMTypedCoPersAgg_Nationalitaet>(Native<Aggregate>().Connection("VerbGebland", TypeChain(typeof(PS.OMTypedCoPersAgg_Nationalitaet)))); } }
        public PS.OMTypedCoPersAgg_Nationalitaet VerbStaatsang
            { get { return Own<PS.OMTypedCoPersAgg_Nationalitaet>(Native<Aggregate>().Connection("VerbStaatsang", TypeChain(typeof(PS.OMTypedCoPersAgg_Nationalitaet)))); } }
        public DT.Text20 VersicherungsnummerEU
            { get { return Own<DT.Text20>(Native<Aggregate>().Member("VersicherungsnummerEU", TypeChain(typeof(DT.Text20)))); } }
        public DT.Zahlungsweise Zahlungsart
            { get { return Own<DT.Zahlungsweise>(Native<Aggregate>().Member("Zahlungsart", TypeChain(typeof(DT.Zahlungsweise)))); } }
        /// <summary>
        /// Here "Versicherungsnummer" names a history array, while HistVersicherungsnummerHandle
        /// has a Member of the same name. Each call runs on its own Native&lt;Aggregate&gt;(), so
        /// the two names do not meet.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_Versicherungsnummer()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("Versicherungsnummer", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_Versicherungsnummer(DT.Abrechnungsdatum date, DT.Hist_Versicherungsnummer entry)
            { return Native<Aggregate>().LoadValidEntry("Versicherungsnummer", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_Versicherungsnummer(DT.Hist_Versicherungsnummer entry)
            { return Native<Aggregate>().AddEntry("Versicherungsnummer", NativeOf<Aggregate>(entry)); }
    }

    public partial class PersonennameNativeBase
    {
        /// <summary>
        /// Familienname and Geburtsname share DT.Nachnamen. The name parts below come in the same
        /// pairs: GBZusatz with Zusatz and GBVorsatz with Vorsatz. Within each pair, only the
        /// string decides which value is read.
        /// </summary>
        public DT.Nachnamen Familienname
            { get { return Own<DT.Nachnamen>(Native<Aggregate>().Member("Familienname", TypeChain(typeof(DT.Nachnamen)))); } }
        public DT.Akademischer_Grad Akademischer_Titel
            { get { return Own<DT.Akademischer_Grad>(Native<Aggregate>().Member("Akademischer_Titel", TypeChain(typeof(DT.Akademischer_Grad)))); } }
        public DT.Nachnamen Geburtsname
            { get { return Own<DT.Nachnamen>(Native<Aggregate>().Member("Geburtsname", TypeChain(typeof(DT.Nachnamen)))); } }
        public DT.Namenszusatz GBZusatz
            { get { return Own<DT.Namenszusatz>(Native<Aggregate>().Member("GBZusatz", TypeChain(typeof(DT.Namenszusatz)))); } }
        public DT.Namenszusatz Zusatz
            { get { return Own<DT.Namenszusatz>(Native<Aggregate>().Member("Zusatz", TypeChain(typeof(DT.Namenszusatz)))); } }
        public DT.Vorsatzwort GBVorsatz
            { get { return Own<DT.Vorsatzwort>(Native<Aggregate>().Member("GBVorsatz", TypeChain(typeof(DT.Vorsatzwort)))); } }
        public DT.Vorsatzwort Vorsatz
            { get { return Own<DT.Vorsatzwort>(Native<Aggregate>().Member("Vorsatz", TypeChain(typeof(DT.Vorsatzwort)))); } }
    }

    public partial class MitarbeiteranschriftNativeBase
    {
        /// <summary>
        /// VerbNation uses the same connection type as VerbGebland and VerbStaatsang above.
        /// </summary>
        public PS.OMTypedCoPersAgg_Nationalitaet VerbNation
            { get { return Own<PS.OMTypedCoPersAgg_Nationalitaet>(Native<Aggregate>().Connection("VerbNation", TypeChain(typeof(PS.OMTypedCoPersAgg_Nationalitaet)))); } }
    }

    public partial class BankConnectionBase
    {
        /// <summary>
        /// BIC and IBAN are plain Members, each with its own DT wrapper. The accessor does not
        /// check the format of either value.
        /// </summary>
        public DT.BankIdentifierCode BIC
            { get { return Own<DT.BankIdentifierCode>(Native<Aggregate>().Member("BIC", TypeChain(typeof(DT.BankIdentifierCode)))); } }
        public DT.InternationalBankAccountNr IBAN
            { get { return Own<DT.InternationalBankAccountNr>(Native<Aggregate>().Member("IBAN", TypeChain(typeof(DT.InternationalBankAccountNr)))); } }
    }

    public partial class AbrechnungsdatenWrapper
    {
        public PS.SV_Mitarbeiter MA_SV
            { get { return Own<PS.SV_Mitarbeiter>(Native<Aggregate>().Part("MA_SV", TypeChain(typeof(PS.SV_Mitarbeiter)))); } }
        /// <summary>
        /// MA_Festbezuege is an owner set. FestbeAbzugHandle further down shows members of the type
        /// named Festbe_abzug.
        /// </summary>
        public PS.OMTypedOwnerSet_Festbe_abzug MA_Festbezuege
            { get { return Own<PS.OMTypedOwnerSet_Festbe_abzug>(Native<Aggregate>().Set("MA_Festbezuege", TypeChain(typeof(PS.OMTypedOwnerSet_Festbe_abzug)))); } }
    }

    public partial class MitarbeiterabrechnungSteuerWrapper
    {
        /// <summary>
        /// IdentifikationsNr is a single Member, while the church and allowance data below are
        /// history arrays with month lookups.
        /// </summary>
        public DT.Identifikationsnummer IdentifikationsNr
            { get { return Own<DT.Identifikationsnummer>(Native<Aggregate>().Member("IdentifikationsNr", TypeChain(typeof(DT.Identifikationsnummer)))); } }
        /// <summary>
        /// AN_Konfession and EG_Konfession take the same entry type, DT.Hist_Konfession. The
        /// compiler therefore accepts one entry object for both, and only the key string keeps the
        /// two arrays apart.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_AN_Konfession()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("AN_Konfession", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_AN_Konfession(DT.Abrechnungsdatum date, DT.Hist_Konfession entry)
            { return Native<Aggregate>().LoadValidEntry("AN_Konfession", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_AN_Konfession(DT.Hist_Konfession entry)
            { return Native<Aggregate>().AddEntry("AN_Konfession", NativeOf<Aggregate>(entry)); }
        public OM.OMHistCollection liefere_Hist_Array_EG_Konfession()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("EG_Konfession", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_EG_Konfession(DT.Abrechnungsdatum date, DT.Hist_Konfession entry)
            { return Native<Aggregate>().LoadValidEntry("EG_Konfession", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_EG_Konfession(DT.Hist_Konfession entry)
            { return Native<Aggregate>().AddEntry("EG_Konfession", NativeOf<Aggregate>(entry)); }
        /// <summary>
        /// The ElsterII entries use DT.Hist_ElsterII_Anmeldedaten. HistElsterIIRegistrationHandle
        /// below exposes Gewuenschter_Freibetrag and Kennz_Arbeitgeber.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_ElsterII_Anmeldedaten()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("ElsterII_Anmeldedaten", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_ElsterII_Anmeldedaten(DT.Abrechnungsdatum date, DT.Hist_ElsterII_Anmeldedaten entry)
            { return Native<Aggregate>().LoadValidEntry("ElsterII_Anmeldedaten", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_ElsterII_Anmeldedaten(DT.Hist_ElsterII_Anmeldedaten entry)
            { return Native<Aggregate>().AddEntry("ElsterII_Anmeldedaten", NativeOf<Aggregate>(entry)); }
        /// <summary>
        /// The FB_mtl_jhrl entries are DT.Hist_Freibetraege. The lookup fills the given entry
        /// through its Aggregate, and its bool is passed on unchanged.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_FB_mtl_jhrl()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("FB_mtl_jhrl", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_FB_mtl_jhrl(DT.Abrechnungsdatum date, DT.Hist_Freibetraege entry)
            { return Native<Aggregate>().LoadValidEntry("FB_mtl_jhrl", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_FB_mtl_jhrl(DT.Hist_Freibetraege entry)
            { return Native<Aggregate>().AddEntry("FB_mtl_jhrl", NativeOf<Aggregate>(entry)); }
    }

    public partial class HistStklWrapper
    {
        /// <summary>
        /// Anz_KinderFB and Faktor_Faktorverfahren have different DT types, Kinderfreibetraege and
        /// Berechnungsfaktor, and both are read through Member.
        /// </summary>
        public DT.Kinderfreibetraege Anz_KinderFB
            { get { return Own<DT.Kinderfreibetraege>(Native<Aggregate>().Member("Anz_KinderFB", TypeChain(typeof(DT.Kinderfreibetraege)))); } }
        public DT.Berechnungsfaktor Faktor_Faktorverfahren
            { get { return Own<DT.Berechnungsfaktor>(Native<Aggregate>().Member("Faktor_Faktorverfahren", TypeChain(typeof(DT.Berechnungsfaktor)))); } }
    }

    public partial class HistKonfessionWrapper
    {
        public DT.Konfession Konfess
            { get { return Own<DT.Konfession>(Native<Aggregate>().Member("Konfess", TypeChain(typeof(DT.Konfession)))); } }
    }

    public partial class HistFreibetraegeWrapper
    {
        /// <summary>
        /// Freibetr_jhrl, Freibetr_mtl and Gewuenschter_Freibetrag all use DT.Freibetrag. Only the
        /// name string decides which of the two values here is returned.
        /// </summary>
        public DT.Freibetrag Freibetr_jhrl
            { get { return Own<DT.Freibetrag>(Native<Aggregate>().Member("Freibetr_jhrl", TypeChain(typeof(DT.Freibetrag)))); } }
        public DT.Freibetrag Freibetr_mtl
            { get { return Own<DT.Freibetrag>(Native<Aggregate>().Member("Freibetr_mtl", TypeChain(typeof(DT.Freibetrag)))); } }
    }

    public partial class HistElsterIIRegistrationHandle
    {
        public DT.Freibetrag Gewuenschter_Freibetrag
            { get { return Own<DT.Freibetrag>(Native<Aggregate>().Member("Gewuenschter_Freibetrag", TypeChain(typeof(DT.Freibetrag)))); } }
        public DT.ElsterII_Kennzeichen_Arbeitgeber Kennz_Arbeitgeber
            { get { return Own<DT.ElsterII_Kennzeichen_Arbeitgeber>(Native<Aggregate>().Member("Kennz_Arbeitgeber", TypeChain(typeof(DT.ElsterII_Kennzeichen_Arbeitgeber)))); } }
    }

    public partial class HistActivityTraitHandle
    {
        /// <summary>
        /// Taetigkeit is a DT type read through Part, not Member. The three Members of
        /// ActivityTraitHandle below are reached as plain attributes.
        /// </summary>
        public DT.Taetigkeitsmerkmal_2010 Taetigkeit
            { get { return Own<DT.Taetigkeitsmerkmal_2010>(Native<Aggregate>().Part("Taetigkeit", TypeChain(typeof(DT.Taetigkeitsmerkmal_2010)))); } }
    }

    public partial class ActivityTraitHandle
    {
        public DT.Hoechster_Ausbildungsabschluss Berufsabschluss
            { get { return Own<DT.Hoechster_Ausbildungsabschluss>(Native<Aggregate>().Member("Berufsabschluss", TypeChain(typeof(DT.Hoechster_Ausbildungsabschluss)))); } }
        public DT.Hoechster_Schulabschluss Schulabschluss
            { get { return Own<DT.Hoechster_Schulabschluss>(Native<Aggregate>().Member("Schulabschluss", TypeChain(typeof(DT.Hoechster_Schulabschluss)))); } }
        public DT.Art_der_Vertragsform Vertragsform
            { get { return Own<DT.Art_der_Vertragsform>(Native<Aggregate>().Member("Vertragsform", TypeChain(typeof(DT.Art_der_Vertragsform)))); } }
    }

    public partial class HistPgsNativeBase
    {
        public DT.Personengruppenschluessel PGS
            { get { return Own<DT.Personengruppenschluessel>(Native<Aggregate>().Member("PGS", TypeChain(typeof(DT.Personengruppenschluessel)))); } }
    }

    public partial class HistRegelmArbZeitNativeWrapper
    {
        /// <summary>
        /// There are eight DTDecimal members: one for each weekday from MO to SO, plus wtl. They
        /// come back as bare OM.DTDecimal with no DT wrapper, and the accessors do not check that
        /// wtl matches the daily values.
        /// </summary>
        public OM.DTDecimal FRA_Std_regelm_MO
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("FRA_Std_regelm_MO", TypeChain(typeof(OM.DTDecimal)))); } }
        public OM.DTDecimal FRA_Std_regelm_DI
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("FRA_Std_regelm_DI", TypeChain(typeof(OM.DTDecimal)))); } }
        public OM.DTDecimal FRA_Std_regelm_MI
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("FRA_Std_regelm_MI", TypeChain(typeof(OM.DTDecimal)))); } }
        public OM.DTDecimal FRA_Std_regelm_DO
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("FRA_Std_regelm_DO", TypeChain(typeof(OM.DTDecimal)))); } }
        public OM.DTDecimal FRA_Std_regelm_FR
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("FRA_Std_regelm_FR", TypeChain(typeof(OM.DTDecimal)))); } }
        public OM.DTDecimal FRA_Std_regelm_SA
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("FRA_Std_regelm_SA", TypeChain(typeof(OM.DTDecimal)))); } }
        public OM.DTDecimal FRA_Std_regelm_SO
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("FRA_Std_regelm_SO", TypeChain(typeof(OM.DTDecimal)))); } }
        public OM.DTDecimal FRA_Std_regelm_wtl
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("FRA_Std_regelm_wtl", TypeChain(typeof(OM.DTDecimal)))); } }
    }

    public partial class HistBetriebsstaetteNativeBase
    {
        /// <summary>
        /// Verb_BS is a Connection, so it reaches a separate Betriebsstaette aggregate rather than
        /// an embedded part.
        /// </summary>
        public PS.OMTypedCoPersAgg_Betriebsstaette Verb_BS
            { get { return Own<PS.OMTypedCoPersAgg_Betriebsstaette>(Native<Aggregate>().Connection("Verb_BS", TypeChain(typeof(PS.OMTypedCoPersAgg_Betriebsstaette)))); } }
    }

    public partial class BetriebsstaetteNativeWrapper
    {
        /// <summary>
        /// Betriebsstaettennummer comes as a bare OM.DTLong. By contrast, Betriebsnr and
        /// KK_Betriebsnummer come as DT.Betriebsnummer, which wraps a DTLong and adds an int Value
        /// and a ToString that goes through ConvToStr(null).
        /// </summary>
        public OM.DTLong Betriebsstaettennummer
            { get { return Own<OM.DTLong>(Native<Aggregate>().Member("Betriebsstaettennummer", TypeChain(typeof(OM.DTLong)))); } }
        /// <summary>
        /// DT.Betriebsname wraps a DTString, and its string conversion gives null for a null
        /// wrapper rather than throwing.
        /// </summary>
        public DT.Betriebsname Betriebsstaettenname
            { get { return Own<DT.Betriebsname>(Native<Aggregate>().Member("Betriebsstaettenname", TypeChain(typeof(DT.Betriebsname)))); } }
        public PS.OMTypedOwnerSet_Ges_KK_Zuordnung Ges_KK_Zuordnungen
            { get { return Own<PS.OMTypedOwnerSet_Ges_KK_Zuordnung>(Native<Aggregate>().Set("Ges_KK_Zuordnungen", TypeChain(typeof(PS.OMTypedOwnerSet_Ges_KK_Zuordnung)))); } }
        /// <summary>
        /// The Betriebsnr_BfA entries are PS.Hist_Betriebsnummer. HistBetriebsnummerHandle below
        /// reads their Betriebsnr member.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_Betriebsnr_BfA()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("Betriebsnr_BfA", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_Betriebsnr_BfA(DT.Abrechnungsdatum date, PS.Hist_Betriebsnummer entry)
            { return Native<Aggregate>().LoadValidEntry("Betriebsnr_BfA", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_Betriebsnr_BfA(PS.Hist_Betriebsnummer entry)
            { return Native<Aggregate>().AddEntry("Betriebsnr_BfA", NativeOf<Aggregate>(entry)); }
    }

    public partial class HistBetriebsnummerHandle
    {
        /// <summary>
        /// Converting the returned DT.Betriebsnummer to int dereferences it without a null check.
        /// If the result is null, that conversion throws, unlike the string-based wrappers in this
        /// file.
        /// </summary>
        public DT.Betriebsnummer Betriebsnr
            { get { return Own<DT.Betriebsnummer>(Native<Aggregate>().Member("Betriebsnr", TypeChain(typeof(DT.Betriebsnummer)))); } }
    }

    public partial class KostenstelleHandle
    {
        public DT.Kostenstellennr Kostenstellennummer
            { get { return Own<DT.Kostenstellennr>(Native<Aggregate>().Member("Kostenstellennummer", TypeChain(typeof(DT.Kostenstellennr)))); } }
        public DT.Text40 Kostenstellenname
            { get { return Own<DT.Text40>(Native<Aggregate>().Member("Kostenstellenname", TypeChain(typeof(DT.Text40)))); } }
    }

    public partial class CostDistributionNativeWrapper
    {
        public PS.OMTypedCoPersAgg_Kostenstelle Verb_Stammkostenstelle
            { get { return Own<PS.OMTypedCoPersAgg_Kostenstelle>(Native<Aggregate>().Connection("Verb_Stammkostenstelle", TypeChain(typeof(PS.OMTypedCoPersAgg_Kostenstelle)))); } }
        /// <summary>
        /// Gueltig_ab appears here, in FestbeAbzugHandle and in GrundurlaubsanspruchWrapper, and is
        /// always a DT.Abrechnungsdatum. Each read goes to the aggregate of its own wrapper.
        /// </summary>
        public DT.Abrechnungsdatum Gueltig_ab
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("Gueltig_ab", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
    }

    public partial class FestbeAbzugHandle
    {
        public OM.DTDecimal Betragseingabe
            { get { return Own<OM.DTDecimal>(Native<Aggregate>().Member("Betragseingabe", TypeChain(typeof(OM.DTDecimal)))); } }
        /// <summary>
        /// Festbe_abzugs_ID uses DT.LongNumber9, a different wrapper from DT.Betriebsnummer, so its
        /// conversions cannot be assumed to match.
        /// </summary>
        public DT.LongNumber9 Festbe_abzugs_ID
            { get { return Own<DT.LongNumber9>(Native<Aggregate>().Member("Festbe_abzugs_ID", TypeChain(typeof(DT.LongNumber9)))); } }
        public PS.OMTypedCoPersAgg_Lohnart VerbLA
            { get { return Own<PS.OMTypedCoPersAgg_Lohnart>(Native<Aggregate>().Connection("VerbLA", TypeChain(typeof(PS.OMTypedCoPersAgg_Lohnart)))); } }
        public DT.Abrechnungsdatum Gueltig_ab
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("Gueltig_ab", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
    }

    public partial class LohnartHandle
    {
        /// <summary>
        /// Lohnartnummer and both KK_LfdNr members are bare OM.DTShort values with no DT wrapper.
        /// </summary>
        public OM.DTShort Lohnartnummer
            { get { return Own<OM.DTShort>(Native<Aggregate>().Member("Lohnartnummer", TypeChain(typeof(OM.DTShort)))); } }
        /// <summary>
        /// Set_Lohnartenname is a typed owner set, so it has no lookup by month even though its
        /// elements are named like a history.
        /// </summary>
        public PS.OMTypedOwnerSet_Lohnartenname Set_Lohnartenname
            { get { return Own<PS.OMTypedOwnerSet_Lohnartenname>(Native<Aggregate>().Set("Set_Lohnartenname", TypeChain(typeof(PS.OMTypedOwnerSet_Lohnartenname)))); } }
    }

    public partial class LohnartNameHistorieHandle
    {
        public DT.Text20 Lohnartenname
            { get { return Own<DT.Text20>(Native<Aggregate>().Member("Lohnartenname", TypeChain(typeof(DT.Text20)))); } }
    }

    public partial class GrundurlaubsanspruchWrapper
    {
        /// <summary>
        /// Anzeigejahr and GrundurlaubsanspruchJahr use DT.Jahre and DT.Urlaubstage. Gueltig_ab
        /// below uses the same date type as the history lookups.
        /// </summary>
        public DT.Jahre Anzeigejahr
            { get { return Own<DT.Jahre>(Native<Aggregate>().Member("Anzeigejahr", TypeChain(typeof(DT.Jahre)))); } }
        public DT.Urlaubstage GrundurlaubsanspruchJahr
            { get { return Own<DT.Urlaubstage>(Native<Aggregate>().Member("GrundurlaubsanspruchJahr", TypeChain(typeof(DT.Urlaubstage)))); } }
        public DT.Abrechnungsdatum Gueltig_ab
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("Gueltig_ab", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
    }

    public partial class StdTagesFaktorenWrapper
    {
        /// <summary>
        /// Faktor and Wert are both read through Member, with DT.Faktorschluessel and DT.Tagesbezug
        /// as their wrappers.
        /// </summary>
        public DT.Faktorschluessel Faktor
            { get { return Own<DT.Faktorschluessel>(Native<Aggregate>().Member("Faktor", TypeChain(typeof(DT.Faktorschluessel)))); } }
        public DT.Tagesbezug Wert
            { get { return Own<DT.Tagesbezug>(Native<Aggregate>().Member("Wert", TypeChain(typeof(DT.Tagesbezug)))); } }
    }

    public partial class GesKkZuordnungNativeWrapper
    {
        /// <summary>
        /// Verb_Ges_KK here and VerbGKK in HistMitarbeiterGesKKWrapper share one connection type
        /// but use different names. A copy between the two classes must change the string as well.
        /// </summary>
        public OM.DTShort KK_LfdNr
            { get { return Own<OM.DTShort>(Native<Aggregate>().Member("KK_LfdNr", TypeChain(typeof(OM.DTShort)))); } }
        public PS.OMTypedCoPersAgg_Krankenkasse Verb_Ges_KK
            { get { return Own<PS.OMTypedCoPersAgg_Krankenkasse>(Native<Aggregate>().Connection("Verb_Ges_KK", TypeChain(typeof(PS.OMTypedCoPersAgg_Krankenkasse)))); } }
    }

    public partial class KrankenkasseWrapper
    {
        /// <summary>
        /// KK_Betriebsnummer is a DT.Betriebsnummer, so its implicit int conversion throws on a
        /// null wrapper, just as Betriebsnr's does.
        /// </summary>
        public DT.Betriebsnummer KK_Betriebsnummer
            { get { return Own<DT.Betriebsnummer>(Native<Aggregate>().Member("KK_Betriebsnummer", TypeChain(typeof(DT.Betriebsnummer)))); } }
        public DT.Text40 KK_Name
            { get { return Own<DT.Text40>(Native<Aggregate>().Member("KK_Name", TypeChain(typeof(DT.Text40)))); } }
    }

    public partial class HistMitarbeiterGesKKWrapper
    {
        public OM.DTShort KK_LfdNr
            { get { return Own<OM.DTShort>(Native<Aggregate>().Member("KK_LfdNr", TypeChain(typeof(OM.DTShort)))); } }
        public PS.OMTypedCoPersAgg_Krankenkasse VerbGKK
            { get { return Own<PS.OMTypedCoPersAgg_Krankenkasse>(Native<Aggregate>().Connection("VerbGKK", TypeChain(typeof(PS.OMTypedCoPersAgg_Krankenkasse)))); } }
    }

    public partial class SVMitarbeiterWrapper
    {
        public PS.SV_Mitarbeiter_KK SV_MA_KK
            { get { return Own<PS.SV_Mitarbeiter_KK>(Native<Aggregate>().Part("SV_MA_KK", TypeChain(typeof(PS.SV_Mitarbeiter_KK)))); } }
        /// <summary>
        /// Here "BGS" names a history array, while HistBeitragsgruppenschlWrapper reads a Part of
        /// the same name. Each call runs on its own aggregate.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_BGS()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("BGS", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_BGS(DT.Abrechnungsdatum date, DT.Hist_Beitragsgruppenschl entry)
            { return Native<Aggregate>().LoadValidEntry("BGS", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_BGS(DT.Hist_Beitragsgruppenschl entry)
            { return Native<Aggregate>().AddEntry("BGS", NativeOf<Aggregate>(entry)); }
        public OM.OMHistCollection liefere_Hist_Array_Kein_zusaetzl_PV_Beitrag_AN()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("Kein_zusaetzl_PV_Beitrag_AN", TypeChain(typeof(OM.OMHistCollection)))); }
        /// <summary>
        /// The entries of Kein_zusaetzl_PV_Beitrag_AN are DT.Hist_Wahrheit.
        /// HistWahrheitWrapper.Wahr further down reads their DT.Wahrheit member.
        /// </summary>
        public bool liefere_Hist_Array_Kein_zusaetzl_PV_Beitrag_AN(DT.Abrechnungsdatum date, DT.Hist_Wahrheit entry)
            { return Native<Aggregate>().LoadValidEntry("Kein_zusaetzl_PV_Beitrag_AN", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_Kein_zusaetzl_PV_Beitrag_AN(DT.Hist_Wahrheit entry)
            { return Native<Aggregate>().AddEntry("Kein_zusaetzl_PV_Beitrag_AN", NativeOf<Aggregate>(entry)); }
    }

    public partial class SVMitarbeiterKKWrapper
    {
        /// <summary>
        /// The Ges_KK_des_AN entries are PS.Hist_Mitarbeiter_Ges_KK. HistMitarbeiterGesKKWrapper
        /// below exposes KK_LfdNr and VerbGKK.
        /// </summary>
        public OM.OMHistCollection liefere_Hist_Array_Ges_KK_des_AN()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("Ges_KK_des_AN", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_Ges_KK_des_AN(DT.Abrechnungsdatum date, PS.Hist_Mitarbeiter_Ges_KK entry)
            { return Native<Aggregate>().LoadValidEntry("Ges_KK_des_AN", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_Ges_KK_des_AN(PS.Hist_Mitarbeiter_Ges_KK entry)
            { return Native<Aggregate>().AddEntry("Ges_KK_des_AN", NativeOf<Aggregate>(entry)); }
    }

    public partial class HistBeitragsgruppenschlWrapper
    {
        /// <summary>
        /// BGS is read through Part and has type DT.Beitragsgruppenschl. BeitragsgruppenschlWrapper
        /// below gives its four members.
        /// </summary>
        public DT.Beitragsgruppenschl BGS
            { get { return Own<DT.Beitragsgruppenschl>(Native<Aggregate>().Part("BGS", TypeChain(typeof(DT.Beitragsgruppenschl)))); } }
    }

    public partial class BeitragsgruppenschlWrapper
    {
        /// <summary>
        /// The four members BGS_BA_DE, BGS_KV_DE, BGS_PV_DE and BGS_RV_DE each have their own DT
        /// type, so a value of one cannot be assigned to another without conversion.
        /// </summary>
        public DT.BGS_BA BGS_BA_DE
            { get { return Own<DT.BGS_BA>(Native<Aggregate>().Member("BGS_BA_DE", TypeChain(typeof(DT.BGS_BA)))); } }
        public DT.BGS_KV BGS_KV_DE
            { get { return Own<DT.BGS_KV>(Native<Aggregate>().Member("BGS_KV_DE", TypeChain(typeof(DT.BGS_KV)))); } }
        public DT.BGS_PV BGS_PV_DE
            { get { return Own<DT.BGS_PV>(Native<Aggregate>().Member("BGS_PV_DE", TypeChain(typeof(DT.BGS_PV)))); } }
        public DT.BGS_RV BGS_RV_DE
            { get { return Own<DT.BGS_RV>(Native<Aggregate>().Member("BGS_RV_DE", TypeChain(typeof(DT.BGS_RV)))); } }
    }

    public partial class HistWahrheitWrapper
    {
        public DT.Wahrheit Wahr
            { get { return Own<DT.Wahrheit>(Native<Aggregate>().Member("Wahr", TypeChain(typeof(DT.Wahrheit)))); } }
    }

    public partial class HistVersicherungsnummerHandle
    {
        /// <summary>
        /// Versicherungsnummer here is a DT.SV_Nummer Member inside one history entry. The array of
        /// these entries is reached through MitarbeiterAllgemeinNativeBase.
        /// </summary>
        public DT.SV_Nummer Versicherungsnummer
            { get { return Own<DT.SV_Nummer>(Native<Aggregate>().Member("Versicherungsnummer", TypeChain(typeof(DT.SV_Nummer)))); } }
    }

    public partial class NationalitaetNativeWrapper
    {
        public DT.Nationalitaetskennzeichen Duevo_KZ
            { get { return Own<DT.Nationalitaetskennzeichen>(Native<Aggregate>().Member("Duevo_KZ", TypeChain(typeof(DT.Nationalitaetskennzeichen)))); } }
        /// <summary>
        /// Duevo_KZ and Nationenschluessel have separate DT wrappers, Nationalitaetskennzeichen and
        /// ShortNumber3.
        /// </summary>
        public DT.ShortNumber3 Nationenschluessel
            { get { return Own<DT.ShortNumber3>(Native<Aggregate>().Member("Nationenschluessel", TypeChain(typeof(DT.ShortNumber3)))); } }
    }

    public partial class MaAuswahlViewWrapper
    {
        /// <summary>
        /// The dotted string reaches through MA_Kal and MA_KalVw in one Member call, the same chain
        /// as MitarbeiterWrapper.MA_Kal, IndividualCalendarNativeWrapper.MA_KalVw and
        /// CalendarManagementNativeWrapper.MTB_Erst_Eintritt_Datum. Renaming any of those
        /// attributes means changing this path too.
        /// </summary>
        public DT.Datum Eintritt
            { get { return Own<DT.Datum>(Native<Aggregate>().Member("MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum", TypeChain(typeof(DT.Datum)))); } }
        /// <summary>
        /// Austritt follows the same two steps to MTB_Austritt_Datum. Like Eintritt, it returns
        /// DT.Datum rather than Abrechnungsdatum.
        /// </summary>
        public DT.Datum Austritt
            { get { return Own<DT.Datum>(Native<Aggregate>().Member("MA_Kal.MA_KalVw.MTB_Austritt_Datum", TypeChain(typeof(DT.Datum)))); } }
    }
}
