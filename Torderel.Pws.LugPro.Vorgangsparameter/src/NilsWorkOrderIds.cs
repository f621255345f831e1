/*
 * Maps a fixed set of work-order and callback ids between their integer values and their exact
 * names, and tests whether an id is a known work order. Each id is a public compile-time constant,
 * and the three static methods walk the same list in declaration order, one equality test per
 * entry, stopping at the first hit. ConvertNilsWorkOrderNameToId turns a name into an id, ignoring
 * case. GetNilsWorkOrderName turns an id back into its name with the declared casing, and both
 * throw FormatException when nothing matches. IsNilsWorkOrderId answers true or false without
 * throwing and covers only the ids below 10000. No state is kept between calls, so the methods can
 * be called in any order.
 */
using System;

namespace Torderel.Pws.LugPro.Vorgangsparameter
{
	/// <summary>
	/// Holds only constants and static methods. The constant names also serve as the string keys,
	/// so each literal in the methods must be spelled exactly like its constant for a name to id to
	/// name round trip to return the same text. The class is neither sealed nor static, so derived
	/// classes inherit the constants and can use them unqualified.
	/// </summary>
	public class NilsWorkOrderIds
	{
		#region VgNeuanlageMandant
		/// <summary>
		/// These ids are const, so the C# compiler copies their values into every caller at compile
		/// time. Changing a number here only reaches calling assemblies once they are rebuilt.
		/// Every work-order id in the table is unique, which keeps the answer of
		/// GetNilsWorkOrderName unambiguous.
		/// </summary>
		public const int VgNeuanlageMandant                       = 85;
		#endregion VgNeuanlageMandant

		#region VgMonatswechsel
		/// <summary>
		/// Only the exact name "VgMonatswechsel" gives 17. "VgRuecksetzenMonatswechsel" (23)
		/// contains the same word but is a separate entry, because the name test compares whole
		/// strings, not substrings.
		/// </summary>
		public const int VgMonatswechsel                          = 17;
		#endregion VgMonatswechsel

		#region VgKKFusionVerarbeitenKanzlei
		public const int VgKKFusionVerarbeitenKanzlei             = 102;
		#endregion VgKKFusionVerarbeitenKanzlei

		#region VgExportiereBuchungsbeleg
		public const int VgExportiereBuchungsbeleg                = 34;
		#endregion VgExportiereBuchungsbeleg

		#region VgBnwSchaetzungKorrigieren
		public const int VgBnwSchaetzungKorrigieren               = 68;
		#endregion VgBnwSchaetzungKorrigieren

		#region GetMitarbeiterInfos
		public const int GetMitarbeiterInfos                      = 119;
		#endregion GetMitarbeiterInfos

		#region VgNeuanlageBGMitgliedschaft
		public const int VgNeuanlageBGMitgliedschaft              = 116;
		#endregion VgNeuanlageBGMitgliedschaft

		#region VgImportFibuFormat
		public const int VgImportFibuFormat                       = 99;
		#endregion VgImportFibuFormat

		#region VgErstelleMeldungenElsterIIManuell
		public const int VgErstelleMeldungenElsterIIManuell       = 65;
		#endregion VgErstelleMeldungenElsterIIManuell

		#region VgArbeitnehmerOnlineRegAufforderungSenden
		public const int VgArbeitnehmerOnlineRegAufforderungSenden= 82;
		#endregion VgArbeitnehmerOnlineRegAufforderungSenden

		#region VgArbeitnehmerOnlineDatenSenden
		public const int VgArbeitnehmerOnlineDatenSenden          = 48;
		#endregion VgArbeitnehmerOnlineDatenSenden

		#region VgMitarbeiterdatenLoeschen
		public const int VgMitarbeiterdatenLoeschen               = 113;
		#endregion VgMitarbeiterdatenLoeschen

		#region VgErstelleMeldungenUVSDD
		public const int VgErstelleMeldungenUVSDD                 = 96;
		#endregion VgErstelleMeldungenUVSDD

		#region RZRueckmeldungenErstellen
		public const int RZRueckmeldungenErstellen                = 11;
		#endregion RZRueckmeldungenErstellen

		#region MdtUeberMaSuche
		public const int MdtUeberMaSuche                          = 62;
		#endregion MdtUeberMaSuche

		#region VgLugovDatenSenden
		public const int VgLugovDatenSenden                       = 8;
		#endregion VgLugovDatenSenden

		#region VgGdPDUExportLokal
		public const int VgGdPDUExportLokal                       = 110;
		#endregion VgGdPDUExportLokal

		#region VgBWdatenImport
		public const int VgBWdatenImport                          = 127;
		#endregion VgBWdatenImport

		#region EubpMdtQuery
		public const int EubpMdtQuery                             = 59;
		#endregion EubpMdtQuery

		#region VgRueckmeldedatenImportieren
		public const int VgRueckmeldedatenImportieren             = 22;
		#endregion VgRueckmeldedatenImportieren

		#region VgKostImport
		public const int VgKostImport                             = 124;
		#endregion VgKostImport

		#region VgErstelleMeldungenAnfrVersNrManuell
		public const int VgErstelleMeldungenAnfrVersNrManuell     = 90;
		#endregion VgErstelleMeldungenAnfrVersNrManuell

		#region VgDatenSenden
		/// <summary>
		/// No constant uses 2, 3 or 4, so GetNilsWorkOrderName throws for them and
		/// IsNilsWorkOrderId returns false. The 91 work-order ids are spread over 1 to 129 with
		/// gaps, so being inside that range does not make an id known.
		/// </summary>
		public const int VgDatenSenden                            = 5;
		#endregion VgDatenSenden

		#region VgBnwSchaetzungWeitergeben
		public const int VgBnwSchaetzungWeitergeben               = 39;
		#endregion VgBnwSchaetzungWeitergeben

		#region VgBBKK
		public const int VgBBKK                                   = 107;
		#endregion VgBBKK

		#region VgPersAggDbReferenzenPruefen
		public const int VgPersAggDbReferenzenPruefen             = 104;
		#endregion VgPersAggDbReferenzenPruefen

		#region VgMandantKopieren
		public const int VgMandantKopieren                        = 87;
		#endregion VgMandantKopieren

		#region VgBnwSchaetzungNeuerSatz
		public const int VgBnwSchaetzungNeuerSatz                 = 70;
		#endregion VgBnwSchaetzungNeuerSatz

		#region VgAwRzAusgabe
		public const int VgAwRzAusgabe                            = 53;
		#endregion VgAwRzAusgabe

		#region Urlaubsansprueche
		public const int Urlaubsansprueche                        = 36;
		#endregion Urlaubsansprueche

		#region ExistsBeraterMandantPersNr
		public const int ExistsBeraterMandantPersNr               = 121;
		#endregion ExistsBeraterMandantPersNr

		#region VgMitarbeiterLoeschen
		public const int VgMitarbeiterLoeschen                    = 84;
		#endregion VgMitarbeiterLoeschen

		#region VgMaDatenexport
		public const int VgMaDatenexport                          = 118;
		#endregion VgMaDatenexport

		#region VgGruppenabrechnung
		public const int VgGruppenabrechnung                      = 67;
		#endregion VgGruppenabrechnung

		#region VgBnwSchaetzungErstellen
		public const int VgBnwSchaetzungErstellen                 = 33;
		#endregion VgBnwSchaetzungErstellen

		#region SddAbgleichErmitteln
		public const int SddAbgleichErmitteln                     = 16;
		#endregion SddAbgleichErmitteln

		#region VgRZTestauftrag
		public const int VgRZTestauftrag                          = 81;
		#endregion VgRZTestauftrag

		#region VgExportFibuFormat
		public const int VgExportFibuFormat                       = 98;
		#endregion VgExportFibuFormat

		#region VgErstelleMeldungenElsterIIErstabruf
		public const int VgErstelleMeldungenElsterIIErstabruf     = 64;
		#endregion VgErstelleMeldungenElsterIIErstabruf

		#region VgAbschlagszahlung
		public const int VgAbschlagszahlung                       = 13;
		#endregion VgAbschlagszahlung

		#region GetSchnellInfoLohn
		public const int GetSchnellInfoLohn                       = 115;
		#endregion GetSchnellInfoLohn

		#region ImportierteBewegungsdatenPruefen
		public const int ImportierteBewegungsdatenPruefen         = 30;
		#endregion ImportierteBewegungsdatenPruefen

		#region VgTestRueckmeldedatenImportXMLDateien
		/// <summary>
		/// 129 is the highest work-order id. The next value in use is the callback block at 10000,
		/// so every id from 130 to 9999 is unknown to all three methods.
		/// </summary>
		public const int VgTestRueckmeldedatenImportXMLDateien    = 129;
		#endregion VgTestRueckmeldedatenImportXMLDateien

		#region VgTest
		/// <summary>
		/// VgTest (10) and VgTestRueckmeldedatenImportXMLDateien (129) share a prefix. Whole-string
		/// matching keeps "VgTest" from resolving to 129, and the reverse.
		/// </summary>
		public const int VgTest                                   = 10;
		#endregion VgTest

		#region VgPersonalreport
		public const int VgPersonalreport                         = 95;
		#endregion VgPersonalreport

		#region VgCheckStammdatenFuerBnw
		public const int VgCheckStammdatenFuerBnw                 = 112;
		#endregion VgCheckStammdatenFuerBnw

		#region VgArchivierung
		public const int VgArchivierung                           = 27;
		#endregion VgArchivierung

		#region QueryMandantenuebersicht
		public const int QueryMandantenuebersicht                 = 78;
		#endregion QueryMandantenuebersicht

		#region MaAbschlagLoeschenErlaubt
		public const int MaAbschlagLoeschenErlaubt                = 44;
		#endregion MaAbschlagLoeschenErlaubt

		#region DatenpfadInfosErmitteln
		public const int DatenpfadInfosErmitteln                  = 61;
		#endregion DatenpfadInfosErmitteln

		#region VgPersonalreportMobile
		public const int VgPersonalreportMobile                   = 109;
		#endregion VgPersonalreportMobile

		#region VgLugovDatenHolen
		public const int VgLugovDatenHolen                        = 7;
		#endregion VgLugovDatenHolen
		
		#region VgAbschlagszahlungLoeschen
		/// <summary>
		/// VgAbschlagszahlungLoeschen (126), VgAbschlagszahlung (13) and MaAbschlagLoeschenErlaubt
		/// (44) have similar names but are three separate entries with three separate ids.
		/// </summary>
		public const int VgAbschlagszahlungLoeschen               = 126;
		#endregion VgAbschlagszahlungLoeschen

		#region KalZeitraumBuchen
		public const int KalZeitraumBuchen                        = 41;
		#endregion KalZeitraumBuchen

		#region VgRueckmeldedatenAnfordern
		public const int VgRueckmeldedatenAnfordern               = 21;
		#endregion VgRueckmeldedatenAnfordern

		#region VgLugovSofortmeldungImportieren
		public const int VgLugovSofortmeldungImportieren          = 123;
		#endregion VgLugovSofortmeldungImportieren

		#region VgDigitaleLohnschnittstelleLokal
		public const int VgDigitaleLohnschnittstelleLokal         = 106;
		#endregion VgDigitaleLohnschnittstelleLokal

		#region VgBnwSchaetzungAendern
		public const int VgBnwSchaetzungAendern                   = 72;
		#endregion VgBnwSchaetzungAendern

		#region MdtAsciiDump
		public const int MdtAsciiDump                             = 89;
		#endregion MdtAsciiDump

		#region BnwSchaetzungHelper
		public const int BnwSchaetzungHelper                      = 38;
		#endregion BnwSchaetzungHelper

		#region VgMitarbeiterKopieren
		public const int VgMitarbeiterKopieren                    = 86;
		#endregion VgMitarbeiterKopieren

		#region VgLohnabrechnung
		/// <summary>
		/// 1 is the lowest id, and no constant has the value 0. An int left at its default of 0 is
		/// therefore unknown: GetNilsWorkOrderName(0) throws and IsNilsWorkOrderId(0) returns
		/// false.
		/// </summary>
		public const int VgLohnabrechnung                         = 1;
		#endregion VgLohnabrechnung

		#region VgKontenrahmenUebernehmen
		public const int VgKontenrahmenUebernehmen                = 103;
		#endregion VgKontenrahmenUebernehmen

		#region VgErstelleExportEuBP
		public const int VgErstelleExportEuBP                     = 52;
		#endregion VgErstelleExportEuBP

		#region VgBnwSchaetzungLoeschen
		public const int VgBnwSchaetzungLoeschen                  = 35;
		#endregion VgBnwSchaetzungLoeschen

		#region VgBnwSchaetzungBerechnen
		public const int VgBnwSchaetzungBerechnen                 = 69;
		#endregion VgBnwSchaetzungBerechnen

		#region ExistsBeraterMandant
		public const int ExistsBeraterMandant                     = 120;
		#endregion ExistsBeraterMandant

		#region ArchivinformationenAbrufen
		public const int ArchivinformationenAbrufen               = 18;
		#endregion ArchivinformationenAbrufen

		#region VgDapSaveBemerkung
		public const int VgDapSaveBemerkung                       = 117;
		#endregion VgDapSaveBemerkung

		#region VgArbeitnehmerOnlineStammdatenSenden
		public const int VgArbeitnehmerOnlineStammdatenSenden     = 83;
		#endregion VgArbeitnehmerOnlineStammdatenSenden

		#region Archivieren
		public const int Archivieren                              = 32;
		#endregion Archivieren

		#region VgErstelleMeldungenUVSDDKanzlei
		public const int VgErstelleMeldungenUVSDDKanzlei          = 97;
		#endregion VgErstelleMeldungenUVSDDKanzlei

		#region VgArbeitnehmerSuperTanSenden
		public const int VgArbeitnehmerSuperTanSenden             = 80;
		#endregion VgArbeitnehmerSuperTanSenden

		#region VgAltdatenLoeschen
		public const int VgAltdatenLoeschen                       = 114;
		#endregion VgAltdatenLoeschen

		#region VgAbrechnungLoeschen
		public const int VgAbrechnungLoeschen                     = 12;
		#endregion VgAbrechnungLoeschen

		#region VgStammdatenImport
		public const int VgStammdatenImport                       = 128;
		#endregion VgStammdatenImport

		#region VgOnlineProfil
		public const int VgOnlineProfil                           = 77;
		#endregion VgOnlineProfil

		#region VgMdtUebertragMeldung
		public const int VgMdtUebertragMeldung                    = 60;
		#endregion VgMdtUebertragMeldung

		#region VgLugovDatenImportieren
		public const int VgLugovDatenImportieren                  = 9;
		#endregion VgLugovDatenImportieren

		#region VgMeldungserstellungEEL
		public const int VgMeldungserstellungEEL                  = 43;
		#endregion VgMeldungserstellungEEL

		#region VgErstelleA1PdfAnforderungsauftrag
		public const int VgErstelleA1PdfAnforderungsauftrag       = 111;
		#endregion VgErstelleA1PdfAnforderungsauftrag

		#region FlexiFibuExportVorschau
		public const int FlexiFibuExportVorschau                  = 94;
		#endregion FlexiFibuExportVorschau

		#region VgRuecksetzenMonatswechsel
		public const int VgRuecksetzenMonatswechsel               = 23;
		#endregion VgRuecksetzenMonatswechsel

		#region VgLoescheMitarbeiterverknuepfung
		public const int VgLoescheMitarbeiterverknuepfung         = 91;
		#endregion VgLoescheMitarbeiterverknuepfung

		#region VgErstelleMeldungenBetriebsdatenpflege
		public const int VgErstelleMeldungenBetriebsdatenpflege   = 125;
		#endregion VgErstelleMeldungenBetriebsdatenpflege

		#region KalZusatzangabenBearbeiten
		public const int KalZusatzangabenBearbeiten               = 40;
		#endregion KalZusatzangabenBearbeiten

		#region VgErstelleMeldungenDEUEV
		public const int VgErstelleMeldungenDEUEV                 = 20;
		#endregion VgErstelleMeldungenDEUEV

		#region VgDigitaleLohnschnittstelle
		public const int VgDigitaleLohnschnittstelle              = 105;
		#endregion VgDigitaleLohnschnittstelle

		#region VgBnwSchaetzungLoeschenSatz
		public const int VgBnwSchaetzungLoeschenSatz              = 71;
		#endregion VgBnwSchaetzungLoeschenSatz

		#region QueryInfoDlgMdAbr
		public const int QueryInfoDlgMdAbr                        = 88;
		#endregion QueryInfoDlgMdAbr

		#region GetBearbeitungsmonat
		/// <summary>
		/// This is the last work-order constant. Each method below lists its branches in this
		/// declaration order, with the callback entries after the work orders.
		/// </summary>
		public const int GetBearbeitungsmonat                     = 122;
		#endregion GetBearbeitungsmonat

		
		#region WorkOrdersLpFrameworkCallbacks

		#region CallbackShowTooltip
		/// <summary>
		/// Callback ids start at 10000 and run without gaps to 10010, well above the highest
		/// work-order id 129, so the two groups never share a value. ConvertNilsWorkOrderNameToId
		/// and GetNilsWorkOrderName handle these ids. IsNilsWorkOrderId has no branch for them and
		/// returns false.
		/// </summary>
		public const int CallbackShowTooltip                           = 10000;
		#endregion CallbackShowTooltip

		#region CallbackShowMessageBox
		public const int CallbackShowMessageBox                        = 10001;
		#endregion CallbackShowMessageBox

		#region CallbackProbeabrechnungAnzeigen
		public const int CallbackProbeabrechnungAnzeigen               = 10002;
		#endregion CallbackProbeabrechnungAnzeigen

		#region CallbackTest
		/// <summary>
		/// CallbackTest (10003) and the work order VgTest (10) are distinct entries. Because names
		/// are matched whole, neither name finds the other's id.
		/// </summary>
		public const int CallbackTest                                  = 10003;
		#endregion CallbackTest

		#region CallbackHandlerShuttlePCBackupErzeugen
		/// <summary>
		/// The four shuttle entries 10004 to 10007 differ only in the PC/RZ and Erzeugen/Einspielen
		/// parts of their names. A literal in any method that names the wrong one of them returns a
		/// neighbouring id or name instead of throwing.
		/// </summary>
		public const int CallbackHandlerShuttlePCBackupErzeugen        = 10004; 		
		#endregion CallbackHandlerShuttlePCBackupErzeugen

		#region CallbackHandlerShuttleRZBackupErzeugen
		public const int CallbackHandlerShuttleRZBackupErzeugen        = 10005; 		
		#endregion CallbackHandlerShuttleRZBackupErzeugen

		#region CallbackHandlerShuttlePCBackupEinspielen
		public const int CallbackHandlerShuttlePCBackupEinspielen      = 10006; 		
		#endregion CallbackHandlerShuttlePCBackupEinspielen

		#region CallbackHandlerShuttleRZBackupEinspielen
		public const int CallbackHandlerShuttleRZBackupEinspielen      = 10007; 		
		#endregion CallbackHandlerShuttleRZBackupEinspielen

		#region CallbackHandlerBnwSchaetzung
		public const int CallbackHandlerBnwSchaetzung                  = 10008; 		
		#endregion CallbackHandlerBnwSchaetzung

		#region CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen
		public const int CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen = 10009; 		
		#endregion CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen

		#region CallbackHandlerProbeAbrAufbereitungSeitenansicht
		/// <summary>
		/// 10010 is the highest id in the table. A constant added after it is known to
		/// ConvertNilsWorkOrderNameToId and GetNilsWorkOrderName only once each method has a branch
		/// for it. Until then both methods throw for it.
		/// </summary>
		public const int CallbackHandlerProbeAbrAufbereitungSeitenansicht = 10010; 		
		#endregion CallbackHandlerProbeAbrAufbereitungSeitenansicht

		#endregion WorkOrdersLpFrameworkCallbacks

		/// <summary>
		/// The constructor is protected, so code outside the class hierarchy cannot create an
		/// instance, while a derived class can. No member needs an instance, because everything
		/// else is const or static.
		/// </summary>
		protected NilsWorkOrderIds()
		{
		}

		/// <summary>
		/// Returns the id whose name equals workOrdername, ignoring case, by testing the 102 names
		/// one after another. An unknown name costs all 102 comparisons before the throw. Example:
		/// "vgmonatswechsel" and "VGMONATSWECHSEL" both return 17. Leading or trailing spaces are
		/// not trimmed, so " VgBBKK" matches nothing and throws.
		/// </summary>
		public static int ConvertNilsWorkOrderNameToId(string workOrdername)
		{
			// The three-argument String.Compare with ignoreCase true compares under the current
			// culture's casing rules. Whether a differently cased input matches can therefore
			// depend on the thread culture, while input in the declared casing always matches. A
			// null or empty workOrdername is unequal to every name and falls through to the throw.
			if (String.Compare(workOrdername, "VgNeuanlageMandant", true) == 0 )
				return VgNeuanlageMandant;
			if (String.Compare(workOrdername, "VgMonatswechsel", true) == 0 )
				return VgMonatswechsel;
			if (String.Compare(workOrdername, "VgKKFusionVerarbeitenKanzlei", true) == 0 )
				return VgKKFusionVerarbeitenKanzlei;
			if (String.Compare(workOrdername, "VgExportiereBuchungsbeleg", true) == 0 )
				return VgExportiereBuchungsbeleg;
			if (String.Compare(workOrdername, "VgBnwSchaetzungKorrigieren", true) == 0 )
				return VgBnwSchaetzungKorrigieren;
			if (String.Compare(workOrdername, "GetMitarbeiterInfos", true) == 0 )
				return GetMitarbeiterInfos;
			if (String.Compare(workOrdername, "VgNeuanlageBGMitgliedschaft", true) == 0 )
				return VgNeuanlageBGMitgliedschaft;
			if (String.Compare(workOrdername, "VgImportFibuFormat", true) == 0 )
				return VgImportFibuFormat;
			if (String.Compare(workOrdername, "VgErstelleMeldungenElsterIIManuell", true) == 0 )
				return VgErstelleMeldungenElsterIIManuell;
			if (String.Compare(workOrdername, "VgArbeitnehmerOnlineRegAufforderungSenden", true) == 0 )
				return VgArbeitnehmerOnlineRegAufforderungSenden;
			if (String.Compare(workOrdername, "VgArbeitnehmerOnlineDatenSenden", true) == 0 )
				return VgArbeitnehmerOnlineDatenSenden;
			// VgMitarbeiterdatenLoeschen (113) and VgMitarbeiterLoeschen (84, tested later) differ
			// only by "daten". Whole-string comparison keeps them apart whichever is tested first.
			if (String.Compare(workOrdername, "VgMitarbeiterdatenLoeschen", true) == 0 )
				return VgMitarbeiterdatenLoeschen;
			// The shorter UVSDD name is tested before its longer sibling with the Kanzlei suffix.
			// A match needs equal strings, so the order of these two branches does not change the
			// result.
			if (String.Compare(workOrdername, "VgErstelleMeldungenUVSDD", true) == 0 )
				return VgErstelleMeldungenUVSDD;
			if (String.Compare(workOrdername, "RZRueckmeldungenErstellen", true) == 0 )
				return RZRueckmeldungenErstellen;
			if (String.Compare(workOrdername, "MdtUeberMaSuche", true) == 0 )
				return MdtUeberMaSuche;
			if (String.Compare(workOrdername, "VgLugovDatenSenden", true) == 0 )
				return VgLugovDatenSenden;
			if (String.Compare(workOrdername, "VgGdPDUExportLokal", true) == 0 )
				return VgGdPDUExportLokal;
			if (String.Compare(workOrdername, "VgBWdatenImport", true) == 0 )
				return VgBWdatenImport;
			if (String.Compare(workOrdername, "EubpMdtQuery", true) == 0 )
				return EubpMdtQuery;
			if (String.Compare(workOrdername, "VgRueckmeldedatenImportieren", true) == 0 )
				return VgRueckmeldedatenImportieren;
			if (String.Compare(workOrdername, "VgKostImport", true) == 0 )
				return VgKostImport;
			if (String.Compare(workOrdername, "VgErstelleMeldungenAnfrVersNrManuell", true) == 0 )
				return VgErstelleMeldungenAnfrVersNrManuell;
			if (String.Compare(workOrdername, "VgDatenSenden", true) == 0 )
				return VgDatenSenden;
			if (String.Compare(workOrdername, "VgBnwSchaetzungWeitergeben", true) == 0 )
				return VgBnwSchaetzungWeitergeben;
			if (String.Compare(workOrdername, "VgBBKK", true) == 0 )
				return VgBBKK;
			if (String.Compare(workOrdername, "VgPersAggDbReferenzenPruefen", true) == 0 )
				return VgPersAggDbReferenzenPruefen;
			if (String.Compare(workOrdername, "VgMandantKopieren", true) == 0 )
				return VgMandantKopieren;
			if (String.Compare(workOrdername, "VgBnwSchaetzungNeuerSatz", true) == 0 )
				return VgBnwSchaetzungNeuerSatz;
			if (String.Compare(workOrdername, "VgAwRzAusgabe", true) == 0 )
				return VgAwRzAusgabe;
			// Names without the Vg prefix, such as this one, are matched the same way. The method
			// neither adds nor strips a prefix, so "VgUrlaubsansprueche" is unknown and throws.
			if (String.Compare(workOrdername, "Urlaubsansprueche", true) == 0 )
				return Urlaubsansprueche;
			// ExistsBeraterMandantPersNr (121) is tested before ExistsBeraterMandant (120). The
			// shorter input does not equal the longer name, so "ExistsBeraterMandant" still
			// reaches its own branch further down and returns 120.
			if (String.Compare(workOrdername, "ExistsBeraterMandantPersNr", true) == 0 )
				return ExistsBeraterMandantPersNr;
			if (String.Compare(workOrdername, "VgMitarbeiterLoeschen", true) == 0 )
				return VgMitarbeiterLoeschen;
			if (String.Compare(workOrdername, "VgMaDatenexport", true) == 0 )
				return VgMaDatenexport;
			if (String.Compare(workOrdername, "VgGruppenabrechnung", true) == 0 )
				return VgGruppenabrechnung;
			if (String.Compare(workOrdername, "VgBnwSchaetzungErstellen", true) == 0 )
				return VgBnwSchaetzungErstellen;
			if (String.Compare(workOrdername, "SddAbgleichErmitteln", true) == 0 )
				return SddAbgleichErmitteln;
			if (String.Compare(workOrdername, "VgRZTestauftrag", true) == 0 )
				return VgRZTestauftrag;
			if (String.Compare(workOrdername, "VgExportFibuFormat", true) == 0 )
				return VgExportFibuFormat;
			if (String.Compare(workOrdername, "VgErstelleMeldungenElsterIIErstabruf", true) == 0 )
				return VgErstelleMeldungenElsterIIErstabruf;
			if (String.Compare(workOrdername, "VgAbschlagszahlung", true) == 0 )
				return VgAbschlagszahlung;
			if (String.Compare(workOrdername, "GetSchnellInfoLohn", true) == 0 )
				return GetSchnellInfoLohn;
			if (String.Compare(workOrdername, "ImportierteBewegungsdatenPruefen", true) == 0 )
				return ImportierteBewegungsdatenPruefen;
			if (String.Compare(workOrdername, "VgTestRueckmeldedatenImportXMLDateien", true) == 0 )
				return VgTestRueckmeldedatenImportXMLDateien;
			// "VgTest" returns 10 here even though the longer VgTest name was tested just above,
			// since a prefix alone is not a match.
			if (String.Compare(workOrdername, "VgTest", true) == 0 )
				return VgTest;
			// VgPersonalreport (95) is matched before VgPersonalreportMobile (109) is tried.
			// "VgPersonalreportMobile" passes this test and reaches its own branch.
			if (String.Compare(workOrdername, "VgPersonalreport", true) == 0 )
				return VgPersonalreport;
			if (String.Compare(workOrdername, "VgCheckStammdatenFuerBnw", true) == 0 )
				return VgCheckStammdatenFuerBnw;
			if (String.Compare(workOrdername, "VgArchivierung", true) == 0 )
				return VgArchivierung;
			if (String.Compare(workOrdername, "QueryMandantenuebersicht", true) == 0 )
				return QueryMandantenuebersicht;
			if (String.Compare(workOrdername, "MaAbschlagLoeschenErlaubt", true) == 0 )
				return MaAbschlagLoeschenErlaubt;
			if (String.Compare(workOrdername, "DatenpfadInfosErmitteln", true) == 0 )
				return DatenpfadInfosErmitteln;
			if (String.Compare(workOrdername, "VgPersonalreportMobile", true) == 0 )
				return VgPersonalreportMobile;
			if (String.Compare(workOrdername, "VgLugovDatenHolen", true) == 0 )
				return VgLugovDatenHolen;
			if (String.Compare(workOrdername, "VgAbschlagszahlungLoeschen", true) == 0 )
				return VgAbschlagszahlungLoeschen;
			if (String.Compare(workOrdername, "KalZeitraumBuchen", true) == 0 )
				return KalZeitraumBuchen;
			if (String.Compare(workOrdername, "VgRueckmeldedatenAnfordern", true) == 0 )
				return VgRueckmeldedatenAnfordern;
			if (String.Compare(workOrdername, "VgLugovSofortmeldungImportieren", true) == 0 )
				return VgLugovSofortmeldungImportieren;
			if (String.Compare(workOrdername, "VgDigitaleLohnschnittstelleLokal", true) == 0 )
				return VgDigitaleLohnschnittstelleLokal;
			if (String.Compare(workOrdername, "VgBnwSchaetzungAendern", true) == 0 )
				return VgBnwSchaetzungAendern;
			if (String.Compare(workOrdername, "MdtAsciiDump", true) == 0 )
				return MdtAsciiDump;
			if (String.Compare(workOrdername, "BnwSchaetzungHelper", true) == 0 )
				return BnwSchaetzungHelper;
			if (String.Compare(workOrdername, "VgMitarbeiterKopieren", true) == 0 )
				return VgMitarbeiterKopieren;
			// Example: "vglohnabrechnung" returns 1, and GetNilsWorkOrderName(1) gives back
			// "VgLohnabrechnung" in its declared casing. A round trip through both methods
			// therefore normalises the case of a name.
			if (String.Compare(workOrdername, "VgLohnabrechnung", true) == 0 )
				return VgLohnabrechnung;
			if (String.Compare(workOrdername, "VgKontenrahmenUebernehmen", true) == 0 )
				return VgKontenrahmenUebernehmen;
			if (String.Compare(workOrdername, "VgErstelleExportEuBP", true) == 0 )
				return VgErstelleExportEuBP;
			if (String.Compare(workOrdername, "VgBnwSchaetzungLoeschen", true) == 0 )
				return VgBnwSchaetzungLoeschen;
			if (String.Compare(workOrdername, "VgBnwSchaetzungBerechnen", true) == 0 )
				return VgBnwSchaetzungBerechnen;
			if (String.Compare(workOrdername, "ExistsBeraterMandant", true) == 0 )
				return ExistsBeraterMandant;
			if (String.Compare(workOrdername, "ArchivinformationenAbrufen", true) == 0 )
				return ArchivinformationenAbrufen;
			if (String.Compare(workOrdername, "VgDapSaveBemerkung", true) == 0 )
				return VgDapSaveBemerkung;
			if (String.Compare(workOrdername, "VgArbeitnehmerOnlineStammdatenSenden", true) == 0 )
				return VgArbeitnehmerOnlineStammdatenSenden;
			// "Archivieren" (32) and "VgArchivierung" (27) are separate entries with separate ids.
			// Neither name matches the other.
			if (String.Compare(workOrdername, "Archivieren", true) == 0 )
				return Archivieren;
			if (String.Compare(workOrdername, "VgErstelleMeldungenUVSDDKanzlei", true) == 0 )
				return VgErstelleMeldungenUVSDDKanzlei;
			if (String.Compare(workOrdername, "VgArbeitnehmerSuperTanSenden", true) == 0 )
				return VgArbeitnehmerSuperTanSenden;
			if (String.Compare(workOrdername, "VgAltdatenLoeschen", true) == 0 )
				return VgAltdatenLoeschen;
			if (String.Compare(workOrdername, "VgAbrechnungLoeschen", true) == 0 )
				return VgAbrechnungLoeschen;
			if (String.Compare(workOrdername, "VgStammdatenImport", true) == 0 )
				return VgStammdatenImport;
			if (String.Compare(workOrdername, "VgOnlineProfil", true) == 0 )
				return VgOnlineProfil;
			if (String.Compare(workOrdername, "VgMdtUebertragMeldung", true) == 0 )
				return VgMdtUebertragMeldung;
			if (String.Compare(workOrdername, "VgLugovDatenImportieren", true) == 0 )
				return VgLugovDatenImportieren;
			if (String.Compare(workOrdername, "VgMeldungserstellungEEL", true) == 0 )
				return VgMeldungserstellungEEL;
			if (String.Compare(workOrdername, "VgErstelleA1PdfAnforderungsauftrag", true) == 0 )
				return VgErstelleA1PdfAnforderungsauftrag;
			if (String.Compare(workOrdername, "FlexiFibuExportVorschau", true) == 0 )
				return FlexiFibuExportVorschau;
			if (String.Compare(workOrdername, "VgRuecksetzenMonatswechsel", true) == 0 )
				return VgRuecksetzenMonatswechsel;
			if (String.Compare(workOrdername, "VgLoescheMitarbeiterverknuepfung", true) == 0 )
				return VgLoescheMitarbeiterverknuepfung;
			if (String.Compare(workOrdername, "VgErstelleMeldungenBetriebsdatenpflege", true) == 0 )
				return VgErstelleMeldungenBetriebsdatenpflege;
			if (String.Compare(workOrdername, "KalZusatzangabenBearbeiten", true) == 0 )
				return KalZusatzangabenBearbeiten;
			if (String.Compare(workOrdername, "VgErstelleMeldungenDEUEV", true) == 0 )
				return VgErstelleMeldungenDEUEV;
			// VgDigitaleLohnschnittstelle (105) is tested after its Lokal variant (106). It still
			// matches only its own exact name.
			if (String.Compare(workOrdername, "VgDigitaleLohnschnittstelle", true) == 0 )
				return VgDigitaleLohnschnittstelle;
			if (String.Compare(workOrdername, "VgBnwSchaetzungLoeschenSatz", true) == 0 )
				return VgBnwSchaetzungLoeschenSatz;
			if (String.Compare(workOrdername, "QueryInfoDlgMdAbr", true) == 0 )
				return QueryInfoDlgMdAbr;
			if (String.Compare(workOrdername, "GetBearbeitungsmonat", true) == 0 )
				return GetBearbeitungsmonat;
			// From here on the names are callbacks, and this method accepts them.
			// "CallbackShowTooltip" returns 10000 even though IsNilsWorkOrderId(10000) is false.
			if (String.Compare(workOrdername, "CallbackShowTooltip", true) == 0 )
				return CallbackShowTooltip;
			if (String.Compare(workOrdername, "CallbackShowMessageBox", true) == 0 )
				return CallbackShowMessageBox;
			if (String.Compare(workOrdername, "CallbackProbeabrechnungAnzeigen", true) == 0 )
				return CallbackProbeabrechnungAnzeigen;
			if (String.Compare(workOrdername, "CallbackTest", true) == 0 )
				return CallbackTest;
			if (String.Compare(workOrdername, "CallbackHandlerShuttlePCBackupErzeugen", true) == 0 )
				return CallbackHandlerShuttlePCBackupErzeugen;
			if (String.Compare(workOrdername, "CallbackHandlerShuttleRZBackupErzeugen", true) == 0 )
				return CallbackHandlerShuttleRZBackupErzeugen;
			if (String.Compare(workOrdername, "CallbackHandlerShuttlePCBackupEinspielen", true) == 0 )
				return CallbackHandlerShuttlePCBackupEinspielen;
			if (String.Compare(workOrdername, "CallbackHandlerShuttleRZBackupEinspielen", true) == 0 )
				return CallbackHandlerShuttleRZBackupEinspielen;
			if (String.Compare(workOrdername, "CallbackHandlerBnwSchaetzung", true) == 0 )
				return CallbackHandlerBnwSchaetzung;
			// This is the longest name in the table. It is matched in full like the rest, so a
			// shortened input throws.
			if (String.Compare(workOrdername, "CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen", true) == 0 )
				return CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen;
			if (String.Compare(workOrdername, "CallbackHandlerProbeAbrAufbereitungSeitenansicht", true) == 0 )
				return CallbackHandlerProbeAbrAufbereitungSeitenansicht;

			// Reached only when none of the 102 names matched. The message embeds the input as
			// given. A null input concatenates as an empty string, so the text then holds two
			// spaces in a row. The class offers no name check that returns false, so callers that
			// probe names must catch FormatException.
			throw new FormatException("WorkOrderName " + workOrdername + " kann nicht in eine Id convertiert werden.");
		}
		
		/// <summary>
		/// Reverses ConvertNilsWorkOrderNameToId by comparing the id with each constant in
		/// declaration order and returning that constant's name in its declared casing. Every id is
		/// unique, so at most one branch can match. Example: 107 returns "VgBBKK", 10004 returns
		/// "CallbackHandlerShuttlePCBackupErzeugen", and 2 throws.
		/// </summary>
		public static string GetNilsWorkOrderName(int nilsWorkOrderId)
		{
			// Each branch pairs a constant with a hand-written literal of its name, and callers
			// receive the literal. A literal that differs from its constant's name breaks the
			// round trip through ConvertNilsWorkOrderNameToId for that entry.
			if (nilsWorkOrderId == VgNeuanlageMandant)
				return "VgNeuanlageMandant";
			if (nilsWorkOrderId == VgMonatswechsel)
				return "VgMonatswechsel";
			if (nilsWorkOrderId == VgKKFusionVerarbeitenKanzlei)
				return "VgKKFusionVerarbeitenKanzlei";
			if (nilsWorkOrderId == VgExportiereBuchungsbeleg)
				return "VgExportiereBuchungsbeleg";
			if (nilsWorkOrderId == VgBnwSchaetzungKorrigieren)
				return "VgBnwSchaetzungKorrigieren";
			if (nilsWorkOrderId == GetMitarbeiterInfos)
				return "GetMitarbeiterInfos";
			if (nilsWorkOrderId == VgNeuanlageBGMitgliedschaft)
				return "VgNeuanlageBGMitgliedschaft";
			if (nilsWorkOrderId == VgImportFibuFormat)
				return "VgImportFibuFormat";
			if (nilsWorkOrderId == VgErstelleMeldungenElsterIIManuell)
				return "VgErstelleMeldungenElsterIIManuell";
			if (nilsWorkOrderId == VgArbeitnehmerOnlineRegAufforderungSenden)
				return "VgArbeitnehmerOnlineRegAufforderungSenden";
			if (nilsWorkOrderId == VgArbeitnehmerOnlineDatenSenden)
				return "VgArbeitnehmerOnlineDatenSenden";
			if (nilsWorkOrderId == VgMitarbeiterdatenLoeschen)
				return "VgMitarbeiterdatenLoeschen";
			if (nilsWorkOrderId == VgErstelleMeldungenUVSDD)
				return "VgErstelleMeldungenUVSDD";
			if (nilsWorkOrderId == RZRueckmeldungenErstellen)
				return "RZRueckmeldungenErstellen";
			if (nilsWorkOrderId == MdtUeberMaSuche)
				return "MdtUeberMaSuche";
			if (nilsWorkOrderId == VgLugovDatenSenden)
				return "VgLugovDatenSenden";
			if (nilsWorkOrderId == VgGdPDUExportLokal)
				return "VgGdPDUExportLokal";
			if (nilsWorkOrderId == VgBWdatenImport)
				return "VgBWdatenImport";
			if (nilsWorkOrderId == EubpMdtQuery)
				return "EubpMdtQuery";
			if (nilsWorkOrderId == VgRueckmeldedatenImportieren)
				return "VgRueckmeldedatenImportieren";
			if (nilsWorkOrderId == VgKostImport)
				return "VgKostImport";
			if (nilsWorkOrderId == VgErstelleMeldungenAnfrVersNrManuell)
				return "VgErstelleMeldungenAnfrVersNrManuell";
			if (nilsWorkOrderId == VgDatenSenden)
				return "VgDatenSenden";
			if (nilsWorkOrderId == VgBnwSchaetzungWeitergeben)
				return "VgBnwSchaetzungWeitergeben";
			if (nilsWorkOrderId == VgBBKK)
				return "VgBBKK";
			if (nilsWorkOrderId == VgPersAggDbReferenzenPruefen)
				return "VgPersAggDbReferenzenPruefen";
			if (nilsWorkOrderId == VgMandantKopieren)
				return "VgMandantKopieren";
			if (nilsWorkOrderId == VgBnwSchaetzungNeuerSatz)
				return "VgBnwSchaetzungNeuerSatz";
			if (nilsWorkOrderId == VgAwRzAusgabe)
				return "VgAwRzAusgabe";
			if (nilsWorkOrderId == Urlaubsansprueche)
				return "Urlaubsansprueche";
			if (nilsWorkOrderId == ExistsBeraterMandantPersNr)
				return "ExistsBeraterMandantPersNr";
			if (nilsWorkOrderId == VgMitarbeiterLoeschen)
				return "VgMitarbeiterLoeschen";
			if (nilsWorkOrderId == VgMaDatenexport)
				return "VgMaDatenexport";
			if (nilsWorkOrderId == VgGruppenabrechnung)
				return "VgGruppenabrechnung";
			if (nilsWorkOrderId == VgBnwSchaetzungErstellen)
				return "VgBnwSchaetzungErstellen";
			if (nilsWorkOrderId == SddAbgleichErmitteln)
				return "SddAbgleichErmitteln";
			if (nilsWorkOrderId == VgRZTestauftrag)
				return "VgRZTestauftrag";
			if (nilsWorkOrderId == VgExportFibuFormat)
				return "VgExportFibuFormat";
			if (nilsWorkOrderId == VgErstelleMeldungenElsterIIErstabruf)
				return "VgErstelleMeldungenElsterIIErstabruf";
			if (nilsWorkOrderId == VgAbschlagszahlung)
				return "VgAbschlagszahlung";
			if (nilsWorkOrderId == GetSchnellInfoLohn)
				return "GetSchnellInfoLohn";
			if (nilsWorkOrderId == ImportierteBewegungsdatenPruefen)
				return "ImportierteBewegungsdatenPruefen";
			if (nilsWorkOrderId == VgTestRueckmeldedatenImportXMLDateien)
				return "VgTestRueckmeldedatenImportXMLDateien";
			if (nilsWorkOrderId == VgTest)
				return "VgTest";
			if (nilsWorkOrderId == VgPersonalreport)
				return "VgPersonalreport";
			if (nilsWorkOrderId == VgCheckStammdatenFuerBnw)
				return "VgCheckStammdatenFuerBnw";
			if (nilsWorkOrderId == VgArchivierung)
				return "VgArchivierung";
			if (nilsWorkOrderId == QueryMandantenuebersicht)
				return "QueryMandantenuebersicht";
			if (nilsWorkOrderId == MaAbschlagLoeschenErlaubt)
				return "MaAbschlagLoeschenErlaubt";
			if (nilsWorkOrderId == DatenpfadInfosErmitteln)
				return "DatenpfadInfosErmitteln";
			if (nilsWorkOrderId == VgPersonalreportMobile)
				return "VgPersonalreportMobile";
			if (nilsWorkOrderId == VgLugovDatenHolen)
				return "VgLugovDatenHolen";
			if (nilsWorkOrderId == VgAbschlagszahlungLoeschen)
				return "VgAbschlagszahlungLoeschen";
			if (nilsWorkOrderId == KalZeitraumBuchen)
				return "KalZeitraumBuchen";
			if (nilsWorkOrderId == VgRueckmeldedatenAnfordern)
				return "VgRueckmeldedatenAnfordern";
			if (nilsWorkOrderId == VgLugovSofortmeldungImportieren)
				return "VgLugovSofortmeldungImportieren";
			if (nilsWorkOrderId == VgDigitaleLohnschnittstelleLokal)
				return "VgDigitaleLohnschnittstelleLokal";
			if (nilsWorkOrderId == VgBnwSchaetzungAendern)
				return "VgBnwSchaetzungAendern";
			if (nilsWorkOrderId == MdtAsciiDump)
				return "MdtAsciiDump";
			if (nilsWorkOrderId == BnwSchaetzungHelper)
				return "BnwSchaetzungHelper";
			if (nilsWorkOrderId == VgMitarbeiterKopieren)
				return "VgMitarbeiterKopieren";
			// 1 returns "VgLohnabrechnung". Zero, negative ids and values in gaps such as 2 to 4
			// fail every test and reach the throw.
			if (nilsWorkOrderId == VgLohnabrechnung)
				return "VgLohnabrechnung";
			if (nilsWorkOrderId == VgKontenrahmenUebernehmen)
				return "VgKontenrahmenUebernehmen";
			if (nilsWorkOrderId == VgErstelleExportEuBP)
				return "VgErstelleExportEuBP";
			if (nilsWorkOrderId == VgBnwSchaetzungLoeschen)
				return "VgBnwSchaetzungLoeschen";
			if (nilsWorkOrderId == VgBnwSchaetzungBerechnen)
				return "VgBnwSchaetzungBerechnen";
			if (nilsWorkOrderId == ExistsBeraterMandant)
				return "ExistsBeraterMandant";
			if (nilsWorkOrderId == ArchivinformationenAbrufen)
				return "ArchivinformationenAbrufen";
			if (nilsWorkOrderId == VgDapSaveBemerkung)
				return "VgDapSaveBemerkung";
			if (nilsWorkOrderId == VgArbeitnehmerOnlineStammdatenSenden)
				return "VgArbeitnehmerOnlineStammdatenSenden";
			if (nilsWorkOrderId == Archivieren)
				return "Archivieren";
			if (nilsWorkOrderId == VgErstelleMeldungenUVSDDKanzlei)
				return "VgErstelleMeldungenUVSDDKanzlei";
			if (nilsWorkOrderId == VgArbeitnehmerSuperTanSenden)
				return "VgArbeitnehmerSuperTanSenden";
			if (nilsWorkOrderId == VgAltdatenLoeschen)
				return "VgAltdatenLoeschen";
			if (nilsWorkOrderId == VgAbrechnungLoeschen)
				return "VgAbrechnungLoeschen";
			if (nilsWorkOrderId == VgStammdatenImport)
				return "VgStammdatenImport";
			if (nilsWorkOrderId == VgOnlineProfil)
				return "VgOnlineProfil";
			if (nilsWorkOrderId == VgMdtUebertragMeldung)
				return "VgMdtUebertragMeldung";
			if (nilsWorkOrderId == VgLugovDatenImportieren)
				return "VgLugovDatenImportieren";
			if (nilsWorkOrderId == VgMeldungserstellungEEL)
				return "VgMeldungserstellungEEL";
			if (nilsWorkOrderId == VgErstelleA1PdfAnforderungsauftrag)
				return "VgErstelleA1PdfAnforderungsauftrag";
			if (nilsWorkOrderId == FlexiFibuExportVorschau)
				return "FlexiFibuExportVorschau";
			if (nilsWorkOrderId == VgRuecksetzenMonatswechsel)
				return "VgRuecksetzenMonatswechsel";
			if (nilsWorkOrderId == VgLoescheMitarbeiterverknuepfung)
				return "VgLoescheMitarbeiterverknuepfung";
			if (nilsWorkOrderId == VgErstelleMeldungenBetriebsdatenpflege)
				return "VgErstelleMeldungenBetriebsdatenpflege";
			if (nilsWorkOrderId == KalZusatzangabenBearbeiten)
				return "KalZusatzangabenBearbeiten";
			if (nilsWorkOrderId == VgErstelleMeldungenDEUEV)
				return "VgErstelleMeldungenDEUEV";
			if (nilsWorkOrderId == VgDigitaleLohnschnittstelle)
				return "VgDigitaleLohnschnittstelle";
			if (nilsWorkOrderId == VgBnwSchaetzungLoeschenSatz)
				return "VgBnwSchaetzungLoeschenSatz";
			if (nilsWorkOrderId == QueryInfoDlgMdAbr)
				return "QueryInfoDlgMdAbr";
			if (nilsWorkOrderId == GetBearbeitungsmonat)
				return "GetBearbeitungsmonat";
			// Callback ids are resolved here as well, so this method succeeds for 10000 to 10010.
			// IsNilsWorkOrderId reports those same ids as false, so guarding a call to this method
			// with IsNilsWorkOrderId would skip every callback.
			if (nilsWorkOrderId == CallbackShowTooltip)
				return "CallbackShowTooltip";
			if (nilsWorkOrderId == CallbackShowMessageBox)
				return "CallbackShowMessageBox";
			if (nilsWorkOrderId == CallbackProbeabrechnungAnzeigen)
				return "CallbackProbeabrechnungAnzeigen";
			if (nilsWorkOrderId == CallbackTest)
				return "CallbackTest";
			if (nilsWorkOrderId == CallbackHandlerShuttlePCBackupErzeugen)
				return "CallbackHandlerShuttlePCBackupErzeugen";
			if (nilsWorkOrderId == CallbackHandlerShuttleRZBackupErzeugen)
				return "CallbackHandlerShuttleRZBackupErzeugen";
			if (nilsWorkOrderId == CallbackHandlerShuttlePCBackupEinspielen)
				return "CallbackHandlerShuttlePCBackupEinspielen";
			if (nilsWorkOrderId == CallbackHandlerShuttleRZBackupEinspielen)
				return "CallbackHandlerShuttleRZBackupEinspielen";
			if (nilsWorkOrderId == CallbackHandlerBnwSchaetzung)
				return "CallbackHandlerBnwSchaetzung";
			if (nilsWorkOrderId == CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen)
				return "CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen";
			if (nilsWorkOrderId == CallbackHandlerProbeAbrAufbereitungSeitenansicht)
				return "CallbackHandlerProbeAbrAufbereitungSeitenansicht";
			

			// Reached for any id without a constant, for example 0, 2, 130 or 10011. The id is
			// turned into text by the string concatenation, so the message shows its decimal
			// value.
			throw new FormatException("Zur WorkOrderId " + nilsWorkOrderId + " kann kein Name ermittelt werden.");
		}

		/// <summary>
		/// Returns true only for the 91 work-order ids declared above, using the same chain of
		/// equality tests, and false for anything else without throwing. The eleven callback ids
		/// from 10000 to 10010 have no branch here, so IsNilsWorkOrderId(10000) is false although
		/// GetNilsWorkOrderName(10000) returns a name. Example: 17 gives true, while 0 and 10003
		/// give false.
		/// </summary>
		public static bool IsNilsWorkOrderId(int nilsWorkOrderId)
		{
			// The order of the tests only affects how many comparisons run before a hit: the first
			// entry, 85, costs one and the last, 122, costs 91. Because the ids are distinct, the
			// result is the same for any order.
			if (nilsWorkOrderId == VgNeuanlageMandant)
				return true;
			if (nilsWorkOrderId == VgMonatswechsel)
				return true;
			if (nilsWorkOrderId == VgKKFusionVerarbeitenKanzlei)
				return true;
			if (nilsWorkOrderId == VgExportiereBuchungsbeleg)
				return true;
			if (nilsWorkOrderId == VgBnwSchaetzungKorrigieren)
				return true;
			if (nilsWorkOrderId == GetMitarbeiterInfos)
				return true;
			if (nilsWorkOrderId == VgNeuanlageBGMitgliedschaft)
				return true;
			if (nilsWorkOrderId == VgImportFibuFormat)
				return true;
			if (nilsWorkOrderId == VgErstelleMeldungenElsterIIManuell)
				return true;
			if (nilsWorkOrderId == VgArbeitnehmerOnlineRegAufforderungSenden)
				return true;
			if (nilsWorkOrderId == VgArbeitnehmerOnlineDatenSenden)
				return true;
			if (nilsWorkOrderId == VgMitarbeiterdatenLoeschen)
				return true;
			if (nilsWorkOrderId == VgErstelleMeldungenUVSDD)
				return true;
			if (nilsWorkOrderId == RZRueckmeldungenErstellen)
				return true;
			if (nilsWorkOrderId == MdtUeberMaSuche)
				return true;
			if (nilsWorkOrderId == VgLugovDatenSenden)
				return true;
			if (nilsWorkOrderId == VgGdPDUExportLokal)
				return true;
			if (nilsWorkOrderId == VgBWdatenImport)
				return true;
			if (nilsWorkOrderId == EubpMdtQuery)
				return true;
			if (nilsWorkOrderId == VgRueckmeldedatenImportieren)
				return true;
			if (nilsWorkOrderId == VgKostImport)
				return true;
			if (nilsWorkOrderId == VgErstelleMeldungenAnfrVersNrManuell)
				return true;
			if (nilsWorkOrderId == VgDatenSenden)
				return true;
			if (nilsWorkOrderId == VgBnwSchaetzungWeitergeben)
				return true;
			if (nilsWorkOrderId == VgBBKK)
				return true;
			if (nilsWorkOrderId == VgPersAggDbReferenzenPruefen)
				return true;
			if (nilsWorkOrderId == VgMandantKopieren)
				return true;
			if (nilsWorkOrderId == VgBnwSchaetzungNeuerSatz)
				return true;
			if (nilsWorkOrderId == VgAwRzAusgabe)
				return true;
			if (nilsWorkOrderId == Urlaubsansprueche)
				return true;
			if (nilsWorkOrderId == ExistsBeraterMandantPersNr)
				return true;
			if (nilsWorkOrderId == VgMitarbeiterLoeschen)
				return true;
			if (nilsWorkOrderId == VgMaDatenexport)
				return true;
			if (nilsWorkOrderId == VgGruppenabrechnung)
				return true;
			if (nilsWorkOrderId == VgBnwSchaetzungErstellen)
				return true;
			if (nilsWorkOrderId == SddAbgleichErmitteln)
				return true;
			if (nilsWorkOrderId == VgRZTestauftrag)
				return true;
			if (nilsWorkOrderId == VgExportFibuFormat)
				return true;
			if (nilsWorkOrderId == VgErstelleMeldungenElsterIIErstabruf)
				return true;
			if (nilsWorkOrderId == VgAbschlagszahlung)
				return true;
			if (nilsWorkOrderId == GetSchnellInfoLohn)
				return true;
			if (nilsWorkOrderId == ImportierteBewegungsdatenPruefen)
				return true;
			if (nilsWorkOrderId == VgTestRueckmeldedatenImportXMLDateien)
				return true;
			// The work order VgTest (10) returns true here. CallbackTest (10003) has no branch in
			// this method and returns false.
			if (nilsWorkOrderId == VgTest)
				return true;
			if (nilsWorkOrderId == VgPersonalreport)
				return true;
			if (nilsWorkOrderId == VgCheckStammdatenFuerBnw)
				return true;
			if (nilsWorkOrderId == VgArchivierung)
				return true;
			if (nilsWorkOrderId == QueryMandantenuebersicht)
				return true;
			if (nilsWorkOrderId == MaAbschlagLoeschenErlaubt)
				return true;
			if (nilsWorkOrderId == DatenpfadInfosErmitteln)
				return true;
			if (nilsWorkOrderId == VgPersonalreportMobile)
				return true;
			if (nilsWorkOrderId == VgLugovDatenHolen)
				return true;
			if (nilsWorkOrderId == VgAbschlagszahlungLoeschen)
				return true;
			if (nilsWorkOrderId == KalZeitraumBuchen)
				return true;
			if (nilsWorkOrderId == VgRueckmeldedatenAnfordern)
				return true;
			if (nilsWorkOrderId == VgLugovSofortmeldungImportieren)
				return true;
			if (nilsWorkOrderId == VgDigitaleLohnschnittstelleLokal)
				return true;
			if (nilsWorkOrderId == VgBnwSchaetzungAendern)
				return true;
			if (nilsWorkOrderId == MdtAsciiDump)
				return true;
			if (nilsWorkOrderId == BnwSchaetzungHelper)
				return true;
			if (nilsWorkOrderId == VgMitarbeiterKopieren)
				return true;
			// 1 is the lowest id accepted. Zero and negative values fail every test and fall
			// through to false.
			if (nilsWorkOrderId == VgLohnabrechnung)
				return true;
			if (nilsWorkOrderId == VgKontenrahmenUebernehmen)
				return true;
			if (nilsWorkOrderId == VgErstelleExportEuBP)
				return true;
			if (nilsWorkOrderId == VgBnwSchaetzungLoeschen)
				return true;
			if (nilsWorkOrderId == VgBnwSchaetzungBerechnen)
				return true;
			if (nilsWorkOrderId == ExistsBeraterMandant)
				return true;
			if (nilsWorkOrderId == ArchivinformationenAbrufen)
				return true;
			if (nilsWorkOrderId == VgDapSaveBemerkung)
				return true;
			if (nilsWorkOrderId == VgArbeitnehmerOnlineStammdatenSenden)
				return true;
			if (nilsWorkOrderId == Archivieren)
				return true;
			if (nilsWorkOrderId == VgErstelleMeldungenUVSDDKanzlei)
				return true;
			if (nilsWorkOrderId == VgArbeitnehmerSuperTanSenden)
				return true;
			if (nilsWorkOrderId == VgAltdatenLoeschen)
				return true;
			if (nilsWorkOrderId == VgAbrechnungLoeschen)
				return true;
			if (nilsWorkOrderId == VgStammdatenImport)
				return true;
			if (nilsWorkOrderId == VgOnlineProfil)
				return true;
			if (nilsWorkOrderId == VgMdtUebertragMeldung)
				return true;
			if (nilsWorkOrderId == VgLugovDatenImportieren)
				return true;
			if (nilsWorkOrderId == VgMeldungserstellungEEL)
				return true;
			if (nilsWorkOrderId == VgErstelleA1PdfAnforderungsauftrag)
				return true;
			if (nilsWorkOrderId == FlexiFibuExportVorschau)
				return true;
			if (nilsWorkOrderId == VgRuecksetzenMonatswechsel)
				return true;
			if (nilsWorkOrderId == VgLoescheMitarbeiterverknuepfung)
				return true;
			if (nilsWorkOrderId == VgErstelleMeldungenBetriebsdatenpflege)
				return true;
			if (nilsWorkOrderId == KalZusatzangabenBearbeiten)
				return true;
			if (nilsWorkOrderId == VgErstelleMeldungenDEUEV)
				return true;
			if (nilsWorkOrderId == VgDigitaleLohnschnittstelle)
				return true;
			if (nilsWorkOrderId == VgBnwSchaetzungLoeschenSatz)
				return true;
			if (nilsWorkOrderId == QueryInfoDlgMdAbr)
				return true;
			// This is the last branch, for 122. The callback constants declared after it in the
			// class are not tested, so any id from 10000 upward reaches the false below.
			if (nilsWorkOrderId == GetBearbeitungsmonat)
				return true;

			// Reached for every id without a work-order constant: gap values such as 2, ids above
			// 129 and all callback ids. Unlike GetNilsWorkOrderName, this method never throws for
			// an unknown id.
			return false;
		}
	}
}
