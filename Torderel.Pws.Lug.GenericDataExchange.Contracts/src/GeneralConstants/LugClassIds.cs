namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("STIF::YEDIFileCreator", "1.0.0.0")]
    public static class LugClassIds
    {
        public const int OMEnumValue = 60;

        public const int Kanzlei = 300;

        public const int St_VAG_Werte = 313;

        public const int Versorgungsbezuege_lfd = 333;

        public const int Darlehen_Vorschuss = 335;

        public const int Darlehen_Stammdaten = 355;

        public const int Historischer_Betrag = 356;

        public const int Darlehen_Vertrag = 357;

        public const int Direktversicherung = 370;

        public const int SV_SL_MoStamm = 378;

        public const int Gefahrtarifstellenwerte = 396;

        public const int Ges_KK_Zuordnung = 415;

        public const int VW_Zuordnung = 419;

        public const int Priv_KK_Zuordnung = 422;

        public const int Meldehistory = 431;

        public const int BlMeldesatz_MA = 443;

        public const int SVVBGefahrtarifstellenWerte = 448;

        public const int Pfaendungsbeschluss = 451;

        public const int NebenbuchfuehrungLStAnm = 475;

        public const int SV_Mitarbeiter_priv_KVPV = 480;

        public const int SV_Mitarbeiter_frw_KVPV = 499;

        public const int StatistikLohnkonto = 505;

        public const int Beschaeftigungszeitraum = 514;

        public const int Lohnkonto = 519;

        public const int Mehrfachbeschaeftigung = 533;

        public const int IndividuelleUeberweisung = 540;

        public const int SVBeschaeftigungszeitraum = 543;

        public const int Mitarbeiter = 550;

        public const int Std_Tages_Faktoren = 566;

        public const int KugStammdatenLeistungsantrag = 574;

        public const int MDT_Ausfallschluessel = 577;

        public const int MDT_Kal_Soll_AZ = 579;

        public const int MTB_Kal_Soll_AZ = 580;

        public const int KWSollArbZeit = 592;

        public const int BlKalenderbuchung = 594;

        public const int BlASFErweiterung = 595;

        public const int BlASFLohnart = 596;

        public const int Mahlzeiten_Buchstabe_M = 601;

        public const int MD_KUG_NB_ab2014 = 602;

        public const int Mutterschutz_Zeiten = 606;

        public const int Tabelle_Lohnveraenderung = 626;

        public const int Tabelle_DM_Zulage = 627;

        public const int Durchschnittsvortrag = 631;

        public const int SVVorbeschaeftigung = 636;

        public const int Durchschnittsbezeichnungen = 640;

        public const int BruttoNettoEinstellungen = 641;

        public const int BruttoNettoHinweise = 642;

        public const int BruttoNettoHinweiseMonat = 643;

        public const int MA_BruttoNettoHinweistext = 645;

        public const int MA_BruttoNettoHinweisMonat = 646;

        public const int VersorgungsbezugZeitraum = 649;

        public const int Mtl_veraenderl_Stammdaten = 650;

        public const int Abrechnungsparameter_MDT = 651;

        public const int Abrechnungsparameter_MA = 652;

        public const int Zeitraum_Abr_Datum = 653;

        public const int Festbe_abzug = 660;

        public const int Arbeitszeitmodell = 661;

        public const int Arbeitszeitkonto = 664;

        public const int Bewegungsdatenzeile = 680;

        public const int Kinderverwaltung = 690;

        public const int Tariferhoehung_Durchschnitt = 694;

        public const int Merkmal_Ges_Meldung = 697;

        public const int Kostenstelle_Anteil = 702;

        public const int Kostentraeger_Anteil = 703;

        public const int Hist_MA_Kost_Verteilungen = 704;

        public const int Hist_MA_KostTr_Verteilungen = 705;

        public const int Mandant = 714;

        public const int Abteilung = 719;

        public const int Arbeitnehmergruppe = 720;

        public const int Kost_Verteilung = 724;

        public const int Betriebsstaette = 726;

        public const int Kostenstelle = 728;

        public const int Kanzleikontenrahmen = 732;

        public const int Zuordnung_FIBU_Lohnart = 736;

        public const int Fibukonto = 739;

        public const int Kostentraeger = 743;

        public const int KorrekturLStBMitverstVbez = 746;

        public const int KostTr_Verteilung = 747;

        public const int FIBU_AN_Gruppe = 749;

        public const int Firmenwagen_MDT = 750;

        public const int Einzelbewertungstage_Wohn_Arbeit = 751;

        public const int Firmenwagen_MA = 753;

        public const int Privatfahrten_Kilometer = 756;

        public const int Fahrten_Wohnung_Arbeit_Arbeitstage = 759;

        public const int Familienheimfahrten_Fahrten = 762;

        public const int Firmenwagen_Ergebnisdaten = 763;

        public const int Fahrtkosten_Wohn_Arbeit_PauschWerte = 771;

        public const int MDT_Bankverbindung = 777;

        public const int Mehrfachbesch_Entgelte_In_GZ = 799;

        public const int Beschaeftigungsverbot = 824;

        public const int ELENAArbZeitZusatz = 835;

        public const int Datensatz_DSLW = 871;

        public const int KalZusatzangaben = 908;

        public const int Ausbildungsverhaeltnisse = 921;

        public const int Schwerbehinderung = 949;

        public const int BlMitarbeiterJahreshistorie = 958;

        public const int A1StammdatenMA = 971;

        public const int Mehrfachbesch_VersWerk_bLV = 979;

        public const int BlTarifStdAbWoche = 981;

        public const int BlUrlAusglWerteLkto = 996;

        public const int BlBauBranche = 1000;

        public const int BlTarifgebiet = 1001;

        public const int BlSozialkasse = 1002;

        public const int BlLohnkonto = 1011;

        public const int A1_Anschriften = 1016;

        public const int Entsendezeitraum = 1023;

        public const int Beschaeftigungsstellen = 1025;

        public const int BlMitarbeitervariante = 1031;

        public const int BlMitarbeitervariantenhistorie = 1032;

        public const int BlMitarbeiter_Branchenhistorie = 1033;

        public const int BlVorbeschaeftigungswerte = 1034;

        public const int BlMD_Tarifgebiete = 1041;

        public const int BlMD_Tarifgebiethistorie = 1047;

        public const int URS_MA_OFL = 1093;

        public const int URS_MDT_OFL = 1094;

        public const int BEAFehlzeiten = 1103;

        public const int MDT_BAV_Variante = 1112;

        public const int Firmenrad_MA = 1131;

        public const int Grundurlaubsanspruch = 1140;

        public const int Firmenrad_MDT = 1152;

        public const int Fahrtkostenzuschuss_Zeile_Hist = 1157;

        public const int Mehrfachbesch_GKV_MM = 1161;

        public const int Mehrfachbesch_Ueber_BBG_ab_2015 = 1164;

        public const int MoStamm_Baulohn = 1166;

        public const int EnglischeAuswertungen = 1203;

        public const int BGMitgliedschaft = 1220;

        public const int GueltigkeitszeitraumBGMitgliedschaft = 1221;

        public const int JahresangabenLohnnachweis = 1222;

        public const int Gefahrtarifstelle = 1224;

        public const int GueltigkeitszeitraumGTS = 1225;

        public const int UVMitarbeiterStammdaten = 1226;

        public const int GTSVerteilungsEintrag = 1227;

        public const int Versorgungsbezuege_Ergebnisdaten_lfd = 1331;

        public const int PfaendungsbeschlussHistorischeDaten = 1627;

        public const int Bl_Lohnart = 1629;

        public const int Lohnart = 1634;

        public const int MDTLohnartHistorie = 1636;

        public const int MaAuswahlView = 3000;
    }
}
