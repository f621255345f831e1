namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("STIF::YEDIFileCreator", "1.0.0.0")]
    public static class LugDataTypeIds
    {
        public const int ShortDescription = 80;

        public const int LongDescription = 81;

        public const int JahresstundenUV = 5000;

        public const int Schalter = 5001;

        public const int Lfd_Nummer = 5002;

        public const int Ziffer = 5003;

        public const int Monate_Zeitversatz = 5004;

        public const int Monatstag = 5005;

        public const int SV_Tage_mtl = 5006;

        public const int Extrembetrag = 5007;

        public const int Ganzzahl_2 = 5008;

        public const int Monate = 5009;

        public const int SV_Tage_jhrl = 5010;

        public const int Jahre = 5011;

        public const int Tage = 5013;

        public const int Wochenstunden = 5014;

        public const int Monatsstunden = 5015;

        public const int Stundenbezug = 5016;

        public const int Prozentsatz = 5017;

        public const int Tagesbezug = 5018;

        public const int Jahresstunden = 5019;

        public const int Bezug_Abzug_mtl = 5020;

        public const int Freibetrag = 5021;

        public const int Bezug_Abzug_jhrl = 5022;

        public const int Summenbetrag = 5024;

        public const int Ganzzahl = 5025;

        public const int Kinderfreibetraege = 5026;

        public const int Tagesstunden = 5027;

        public const int Buchungstage_mtl = 5028;

        public const int Buchungstage_jhrl = 5029;

        public const int Nummer_2 = 5031;

        public const int Nummer_3 = 5032;

        public const int Nummer_4 = 5033;

        public const int Bankleitzahl = 5034;

        public const int Beraternummer = 5035;

        public const int Mandantennummer = 5037;

        public const int FIBU_Kontonummer = 5038;

        public const int Betriebsstaettennr = 5039;

        public const int Wert_positiv = 5040;

        public const int Finanzamtsnr = 5041;

        public const int Lohnartennummer = 5042;

        public const int Betriebsnummer = 5043;

        public const int ZMSD_Nummer = 5045;

        public const int DTShort = 5048;

        public const int Wahrheit = 5051;

        public const int Nummer_5 = 5052;

        public const int Steuerklasse = 5054;

        public const int Urlaubstage = 5056;

        public const int Nummer_9 = 5058;

        public const int Berechnungsfaktor = 5063;

        public const int Beschaeftigungstage = 5064;

        public const int ArbeitsagenturNr = 5065;

        public const int Bezug_Abzug_4_2 = 5068;

        public const int Bezeichnung = 6001;

        public const int Kurzbezeichnung = 6002;

        public const int Kennzeichen = 6003;

        public const int Beschreibung = 6005;

        public const int Kernkuerzel = 6007;

        public const int Abteilungsnr = 6008;

        public const int Text_lang255 = 6009;

        public const int Personalnummer = 6010;

        public const int Nachnamen = 6011;

        public const int Vornamen = 6012;

        public const int Bankbezeichnung = 6013;

        public const int Akademischer_Grad = 6015;

        public const int UVMitgliedsnummer = 6016;

        public const int Dateiname = 6018;

        public const int Betriebsname = 6019;

        public const int ZMSD_MDTname = 6021;

        public const int Bankkontonummer = 6022;

        public const int Vor_und_Nachname = 6023;

        public const int Text_kurz = 6024;

        public const int Text_mittel = 6025;

        public const int Text_lang = 6026;

        public const int Verarbeitungskennzeichen = 6028;

        public const int EMailAdresse = 6029;

        public const int Steuernummer = 6030;

        public const int Text_lang1024 = 6031;

        public const int PLZ_Ausland = 6032;

        public const int Nationalitaetskennzeichen = 6033;

        public const int Nachrichtentext = 6035;

        public const int Kostenstellennr = 6036;

        public const int Kostentraegernr = 6037;

        public const int FIBU_Buchungstext = 6038;

        public const int Bezeichnung_2 = 6039;

        public const int Text80 = 6040;

        public const int Verwendungszweck = 6041;

        public const int BankIdentifierCode = 6046;

        public const int InternationalBankAccountNr = 6047;

        public const int ZVK_Bau_Nummer_AG = 6048;

        public const int ZVK_Bau_Nummer_AN = 6049;

        public const int Identifikationsnummer = 6053;

        public const int Strassenname = 6058;

        public const int Hausnummer = 6059;

        public const int Ortsname34 = 6060;

        public const int Text40 = 6062;

        public const int TelefonNr = 6063;

        public const int PDF_Kennwort = 6064;

        public const int BetrieblPersNr = 6066;

        public const int Strasse_HNr_International = 6068;

        public const int Ortsname_International = 6069;

        public const int Familienkassenschluessel = 6071;

        public const int Datum = 7000;

        public const int Geburtsdatum = 7001;

        public const int Abrechnungsdatum = 7002;

        public const int SV_Nummer = 7004;

        public const int Jahreswoche = 7029;

        public const int Text20 = 7052;

        public const int Bezeichnung_5000 = 7062;

        public const int KugStammnummer = 7063;

        public const int KugAbleitungsnummer = 7066;

        public const int Personengruppenschluessel = 8011;

        public const int BGS_KV = 8014;

        public const int BGS_RV = 8015;

        public const int BGS_BA = 8016;

        public const int Umlageschluessel = 8018;

        public const int Geringfuegigkeit = 8022;

        public const int Konfession = 8023;

        public const int Familienstand = 8024;

        public const int Kammerberechnung = 8025;

        public const int SV_Schluessel = 8026;

        public const int UV_Schluessel = 8027;

        public const int Stunden_gleichbleibend = 8028;

        public const int Tage_gleichbleibend = 8029;

        public const int KuerzFormelStunden = 8030;

        public const int Steuerschluessel = 8031;

        public const int Personengeschlecht = 8032;

        public const int Bundesland = 8034;

        public const int Vorsatzwort = 8035;

        public const int Namenszusatz = 8036;

        public const int LA_Stundenstatistik = 8037;

        public const int LSt_Anmeld_zeitraum = 8038;

        public const int Abr_intervall = 8039;

        public const int Berechnungsmodus = 8045;

        public const int Leistungsgruppe = 8047;

        public const int KUG_Schluessel = 8048;

        public const int Leistungssatz = 8050;

        public const int Kuerzung_Teilmonat = 8052;

        public const int Standardentlohnungsform = 8055;

        public const int Zahlungsweise = 8056;

        public const int DUEVO_Meldungsart = 8057;

        public const int Erstellungsort = 8058;

        public const int Faktorschluessel = 8059;

        public const int Zulagenkuerzel = 8060;

        public const int LV_Kuerzel = 8061;

        public const int Pfaendungsschluessel = 8062;

        public const int Adressenart = 8063;

        public const int Krankenkassenart = 8064;

        public const int Weitergabemonat = 8066;

        public const int Jahresmonat = 8068;

        public const int KuerzFormelKalender = 8070;

        public const int Umlageart = 8071;

        public const int Taetigkeitsschluessel = 8072;

        public const int Grundlohnbezugsart = 8073;

        public const int Basislohnbildung_SFN = 8074;

        public const int Unterbrechung = 8077;

        public const int LARechenformel = 8079;

        public const int Festbezugskuerzung = 8092;

        public const int MDT_LStJA_Schluessel = 8093;

        public const int AN_LStJA_Schluessel = 8094;

        public const int Transportpartnerwahl = 8097;

        public const int BGS_PV = 8102;

        public const int Abgabegrund = 8104;

        public const int Kennzeichen_Gegenstandswerte = 8110;

        public const int ATZ_Schluessel = 8111;

        public const int BG_Stundenstatistik = 8117;

        public const int Beitragsabfuehrungspflicht = 8118;

        public const int Mehrfachbezug = 8119;

        public const int AZMVerarbeitung = 8125;

        public const int AZMErmittelung = 8126;

        public const int AZMStdObergrenze = 8127;

        public const int AZMStdSchuld = 8128;

        public const int AZMEnde = 8129;

        public const int AZKAbgleich = 8131;

        public const int AZKVerbuchung = 8132;

        public const int AZKKennzeichen = 8133;

        public const int MA_Beziehung = 8134;

        public const int Faktorbehandlung = 8138;

        public const int AuswDienststelle = 8140;

        public const int AuswSchwerbehPGS = 8141;

        public const int DEUEV_Statuskennzeichen = 8144;

        public const int Importherkunft = 8146;

        public const int Schluessel_freiw_PV_Beitrag = 8147;

        public const int BlMeldeschluessel = 8148;

        public const int BlArbeitnehmergruppe = 8149;

        public const int BlBranche = 8150;

        public const int BlStaatencode = 8151;

        public const int BlMitarbeitertyp = 8152;

        public const int Berechnungsmodus_VersWerk = 8153;

        public const int BlBerechnungsgrundlage = 8154;

        public const int BlWintergeld = 8155;

        public const int Zeiteinheit = 8156;

        public const int BlUrlAusgleichsgruende = 8161;

        public const int BlKuerzungBeschTage = 8162;

        public const int Monatslohnvariante = 8164;

        public const int BlSpitzenausgleichszeitraum = 8165;

        public const int BlAusbildungsjahr = 8166;

        public const int BlZVK_Beitragspflicht = 8167;

        public const int AZMUeStErmittlung = 8169;

        public const int AZMFehlzeitverrechnung = 8170;

        public const int AZMVerglWerteAusglKto = 8171;

        public const int BlAufteilung_Lohnausgleich = 8173;

        public const int BlTariflZusatzRente = 8175;

        public const int BlBerufsgruppeGeruestbau = 8176;

        public const int BlSatzkennung = 8178;

        public const int BlJSZ_Berechnung = 8179;

        public const int BlJSZ_Auszahlung = 8180;

        public const int BlJSZ_Ermittlung = 8181;

        public const int BlMeldeschluessel_UKM = 8182;

        public const int Abgabegrund_DSLN_OFL = 8185;

        public const int Bl13_MEK = 8187;

        public const int LoeschzeitraumGegenstandswerte = 8188;

        public const int Firmenwagennutzung = 8189;

        public const int Rentnerschluessel_DEUEV = 8190;

        public const int BlFinanzierungWBUmlage = 8192;

        public const int SteuerBehandlJobTicket = 8193;

        public const int BlLohngruppeBHG = 8194;

        public const int Fahrzeug = 8195;

        public const int LeistungsgrStatistischeAemter = 8198;

        public const int ProzentualeBehandBAV = 8202;

        public const int BlSIKOTeilnahmeMA = 8203;

        public const int Insolvenzstatus = 8206;

        public const int Pfaendbarkeit_bes_LA = 8209;

        public const int BerechnungInsUmlage_MA = 8210;

        public const int BerechnungInsUmlage = 8211;

        public const int BV_KENNBZ = 8213;

        public const int UV_Stundenermittlung = 8216;

        public const int BAV_AutoManuelleBeitraege = 8220;

        public const int Darl_Aussetzung = 8221;

        public const int FakoPauschBetragsermittlung = 8222;

        public const int Darl_Restbetragsintervall = 8225;

        public const int ExportZahlungsverkehr = 8226;

        public const int Grund_Arbeitszeitaenderung = 8230;

        public const int Kuendigung_durch = 8232;

        public const int Art_der_Zustellung = 8233;

        public const int Sozialauswahl = 8234;

        public const int Zeiteinheit_Kuendigungsfrist = 8235;

        public const int Bezugszeitpunkt_Kuendigungsfrist = 8236;

        public const int Leistungszahlung_bei_Beendigung = 8237;

        public const int OrgEinheitKug = 8238;

        public const int Behandlung_Zinsvorteil = 8239;

        public const int Art_der_Befristung = 8244;

        public const int LStBErstellzeitpunkt = 8246;

        public const int Steuerung_MA = 8248;

        public const int Art_des_Beschaeftigungsverbots = 8256;

        public const int SteuerlBehandlVorjahr = 8258;

        public const int Art_der_Zahlung = 8260;

        public const int AbrIntervall = 8262;

        public const int Zusatzangaben_Krank = 8270;

        public const int Abgabegrund_EEL = 8273;

        public const int Art_der_Erstattung = 8275;

        public const int Besonderheiten_bei_Austritt = 8276;

        public const int Bez_Freist_Kind_ausgeschlossen = 8277;

        public const int JaNeinUnbekannt = 8279;

        public const int Art_Fehlzeit = 8285;

        public const int Rechtskreis_WO = 8287;

        public const int Art_des_Uebergangsgelds = 8288;

        public const int Anrede = 8295;

        public const int Versetzte_SFN = 8298;

        public const int Hoechster_Schulabschluss = 8301;

        public const int Hoechster_Ausbildungsabschluss = 8302;

        public const int Art_der_Vertragsform = 8303;

        public const int Grund_bei_Ungewissheit = 8304;

        public const int Arbeitnehmerueberlassung_MA = 8306;

        public const int BruttoNettoBankverbindung = 8308;

        public const int JaNeinLeer = 8309;

        public const int KugNachberechnung = 8314;

        public const int Status_entschuldigt = 8315;

        public const int ElsterII_Kennzeichen_Arbeitgeber = 8317;

        public const int BlMalerUrlaubUebergang = 8324;

        public const int Tarifstunden = 8331;

        public const int ZahlungsweiseBAV = 8333;

        public const int Pfaendungsberechnung_Art = 8345;

        public const int Art_Fehlzeit_BEA = 8346;

        public const int Auszahlungsart_VB = 8348;

        public const int URS_Rechtskreis = 8349;

        public const int URS_Rundung = 8351;

        public const int VerfalloptionUrlaub = 8354;

        public const int Ausfuehrungsintervall = 8356;

        public const int Ausfuehrungsmonat = 8357;

        public const int Mitarbeitertyp = 8358;

        public const int URS_Rundungsebene = 8359;

        public const int AuswertungenGruppierungsebene = 8361;

        public const int Beitrag_frw_KV = 8362;

        public const int KennzKVL = 8366;

        public const int KennzRVAVL = 8367;

        public const int Entgeltrelevanz_MUV = 8368;

        public const int GKV_Monatsmeldung = 8369;

        public const int MindestlohnGrundUnterdrueckt = 8370;

        public const int AU_Status = 8371;

        public const int Antrag_RV_Befreiung = 8372;

        public const int MiLo_Schluessel = 8373;

        public const int MiLoBehandlungGfB = 8378;

        public const int EEL_Durchschnittswert = 8379;

        public const int FortdauerArbeitsverhaeltnisBEA = 8382;

        public const int BlUrlaubsausgleichskennzeichen = 8386;

        public const int MitversteuerungVbez = 8387;

        public const int StatusLohnart = 8397;

        public const int DBALandVersorgungsbezuege = 8399;

        public const int Unternehmensform_A1 = 8412;

        public const int Wirtschaftssektor_A1 = 8413;

        public const int Grund_AN_Abloesung = 8415;

        public const int Art_des_Arbeitsvertrags = 8418;

        public const int Art_des_Schriftwechsels_A1 = 8419;

        public const int UVSollarbeitsstundenBerechnungsweise = 8429;

        public const int BAVErmittlungGrenze2200 = 8430;

        public const int BAV_AGZuschBerechnung = 8432;

        public const int AuftraggeberBVinMA = 8435;

        public const int FiRad_Bemessungsgrundlage = 8437;

        public const int FaKo_Versteuerung = 8438;

        public const int VersorgungsbezugArt = 8439;
    }
}
