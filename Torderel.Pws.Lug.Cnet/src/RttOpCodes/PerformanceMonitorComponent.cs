/*
 * Builds a fixed catalogue of performance-tracing operation codes for the payroll application,
 * grouped by module. The abstract base holds a shared component constant and a protected Module
 * enum. Each sealed nested class picks one Module member as its MODULE constant and exposes
 * numbered OPCode fields, each made by that class's own private Create helper. Every code gets the
 * same domain, component, accounting and tag arguments, so two codes differ only in their module
 * number and step number. Callers only read the static fields, and no mutable state is kept
 * anywhere here.
 */
using System;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Pws.Lug.Cnet.RttOpCodes
{
    /// <summary>
    /// Declares the class, and by inheritance its nested types, as not CLS-compliant, so compilers
    /// enforcing CLS rules do not report its members.
    /// </summary>
    [CLSCompliant(false)]
    public abstract class PerformanceMonitorComponent : Lug
    {
        /// <summary>
        /// Compile-time constant shared by every module class. Each OPCode in the catalogue passes
        /// it, cast to int, as the component argument, so changing it changes all codes at once.
        /// </summary>
        protected const Component COMPONENT = Component.PerformanceMonitor;

        /// <summary>
        /// Protected and empty, so only derived types can construct the base; the nested module
        /// classes declare no constructors, and their implicit ones chain here.
        /// </summary>
        protected PerformanceMonitorComponent()
        {
            
        }

        /// <summary>
        /// Module 1 and the largest list, with steps 1 to 57 covering copy, move, delete, create
        /// and restore, productivity checks, shadow-table work and dialogs. Numbers follow
        /// declaration order without gaps, so a new step here takes 58.
        /// </summary>
        public sealed class DbmModule : PerformanceMonitorComponent
        {
            /// <summary>
            /// Because this is const, Create reads Module.Dbm (1) no matter where it sits relative
            /// to the field initializers. Static readonly fields, by contrast, are assigned in
            /// textual order during the type initializer, and any one not yet assigned would read
            /// Module.None (0).
            /// </summary>
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.Dbm;


            /// <summary>
            /// Each field is created once, by the type initializer, before the class's statics are
            /// first used, and is then shared by all callers; Copy is module 1, step 1. Within a
            /// module only the number argument tells steps apart, and the shown code does not check
            /// that numbers are distinct.
            /// </summary>
            public static readonly OPCode Copy = Create(1);
            public static readonly OPCode CopyProductivity = Create(2);
            public static readonly OPCode Move = Create(3);
            public static readonly OPCode Delete = Create(4);
            public static readonly OPCode CreateCc = Create(5);
            public static readonly OPCode RestoreCc = Create(6);
            public static readonly OPCode DeleteClientLegacyData = Create(7);
            public static readonly OPCode CreateLocal = Create(8);
            public static readonly OPCode RestoreLocal = Create(9);
            /// <summary>
            /// Steps 10 to 17 form the productivity check group. The number is part of the built
            /// code, so renumbering an existing constant changes the value recorded for it.
            /// </summary>
            public static readonly OPCode ProductivityCheckCarryover = Create(10);
            public static readonly OPCode ProductivityCheckAuthorization = Create(11);
            public static readonly OPCode ProductivityCheckDataConsistency = Create(12);
            public static readonly OPCode ProductivityCheckOpened = Create(13);
            public static readonly OPCode ProductivityCheckErasable = Create(14);
            public static readonly OPCode ProductivityCheckExistence = Create(15);
            public static readonly OPCode ProductivityCheckConsolidationProductive = Create(16);
            public static readonly OPCode ProductivityCheckConsolidationShadow = Create(17);
            /// <summary>
            /// Steps 18 to 21 trace checks on task info, the application and the context rather
            /// than on one productivity.
            /// </summary>
            public static readonly OPCode TaskInfoCheckAuthorization = Create(18);
            public static readonly OPCode AppCheckLicense = Create(19);
            public static readonly OPCode AppCheckProductivityOpened = Create(20);
            public static readonly OPCode ContextCheckProductivityCardinality = Create(21);
            public static readonly OPCode CheckHistDeleteDateIntegrity = Create(22);
            public static readonly OPCode ShowCcImportDialog = Create(23);
            public static readonly OPCode CcDataCleanup = Create(24);
            public static readonly OPCode CcDataSend = Create(25);
            public static readonly OPCode CcDataPrepareExport = Create(26);
            public static readonly OPCode ProductivityCheckConflictsCc = Create(27);
            public static readonly OPCode AppCheckRzKommunikation = Create(28);
            /// <summary>
            /// Steps 29 and 30 are separate codes, so applying net locks for task info and for
            /// productivities is recorded under two different values.
            /// </summary>
            public static readonly OPCode NetLocksApplyTaskInfo = Create(29);
            public static readonly OPCode NetLocksApplyProductivities = Create(30);
            public static readonly OPCode TaskInfoAccessObCreate = Create(31);
            /// <summary>
            /// Steps 32 to 35 are the Database steps, followed by the shadow-table steps 36, 38 and
            /// 39, with package definitions (37) between them.
            /// </summary>
            public static readonly OPCode DatabaseCleanUp = Create(32);
            public static readonly OPCode DatabaseTouch = Create(33);
            public static readonly OPCode DatabaseTrafoDelete = Create(34);
            public static readonly OPCode DatabaseTrafoPrepare = Create(35);
            public static readonly OPCode DeleteShadowTableData = Create(36);
            public static readonly OPCode CreatePackageDefinitions = Create(37);
            public static readonly OPCode ExportToShadowTable = Create(38);
            public static readonly OPCode ImportFromShadowTable = Create(39);
            public static readonly OPCode DeleteOnetimeBackupFlag = Create(40);
            public static readonly OPCode RestoreNumzus = Create(41);
            public static readonly OPCode RestorePaymentOrderNumbers = Create(42);
            public static readonly OPCode NotifyLsa = Create(43);
            public static readonly OPCode NotifyLue = Create(44);
            public static readonly OPCode ProtocolCreateEntry = Create(45);
            public static readonly OPCode TaskInfoPrepare = Create(46);
            /// <summary>
            /// StartDeleteEmployees (47), StartDeleteLegacyData (48) and StartDelete (51) all carry
            /// module 1, so only the step number separates them.
            /// </summary>
            public static readonly OPCode StartDeleteEmployees = Create(47);
            public static readonly OPCode StartDeleteLegacyData = Create(48);
            public static readonly OPCode ProgressDelete = Create(49);
            public static readonly OPCode ProgressPrepare = Create(50);
            public static readonly OPCode StartDelete = Create(51);
            public static readonly OPCode StartExport = Create(52);
            public static readonly OPCode ShowExportDialog = Create(53);
            public static readonly OPCode StartImport = Create(54);
            public static readonly OPCode ShowImportDialog = Create(55);
            public static readonly OPCode ShowDataPathSelectionDialog = Create(56);
            public static readonly OPCode StartCopy = Create(57);
            
            /// <summary>
            /// Builds every DbmModule code from the same fixed arguments: payroll domain, the
            /// PerformanceMonitor component and Performance accounting (each cast to int), then
            /// module 1, the given step and no tags. For example, Create(57) for StartCopy passes
            /// module 1, step 57. Being private, it can only be called from within this class, that
            /// is, by the initializers above.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 2, steps 1 to 8. Cache steps 2 to 5 are declared as Befuelle/Schreibe pairs,
        /// first for Mandant and then for Mitarbeiter, followed by the update step 6.
        /// </summary>
        public sealed class AbrechnungModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.Abrechnung;


            /// <summary>
            /// Start is also step 1 in MonatsabschlussModule; the module number, 2 here and 5
            /// there, keeps the two apart.
            /// </summary>
            public static readonly OPCode Start = Create(1);
            public static readonly OPCode BefuelleAbrechnungsCacheMandant = Create(2);
            public static readonly OPCode SchreibeAbrechnungsCacheMandant = Create(3);
            public static readonly OPCode BefuelleAbrechnungsCacheMitarbeiter = Create(4);
            public static readonly OPCode SchreibeAbrechnungsCacheMitarbeiter = Create(5);
            public static readonly OPCode AktualisiereAbrechnungsCache = Create(6);
            public static readonly OPCode TCMonthCacheEntryClone = Create(7);
            public static readonly OPCode VastArchivierungMandantDurchfuehren = Create(8);
            
            /// <summary>
            /// Same argument list as DbmModule.Create with only the module changed, so Start here
            /// is module 2, step 1, whereas DbmModule.Copy is module 1, step 1.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 3, steps 1 to 9. IstDurchfuehrbar, Durchfuehren and PruefeVorbedingungen reappear
        /// in other classes, but each class passes its own module number, so equal names never
        /// share a module argument.
        /// </summary>
        public sealed class VastAbrechnungMandantModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.VastAbrechnungMandant;


            public static readonly OPCode IstDurchfuehrbar = Create(1);
            public static readonly OPCode Durchfuehren = Create(2);
            public static readonly OPCode PruefeVorbedingungen = Create(3);
            public static readonly OPCode MT = Create(4);
            public static readonly OPCode ST = Create(5);
            public static readonly OPCode AusgebenSeitenansicht = Create(6);
            /// <summary>
            /// Steps 7 to 9 share the MeldeAbrZustandAn prefix and differ only in the suffix naming
            /// where the state is reported.
            /// </summary>
            public static readonly OPCode MeldeAbrZustandAnAuftragsinfo = Create(7);
            public static readonly OPCode MeldeAbrZustandAnLeistungsuebersicht = Create(8);
            public static readonly OPCode MeldeAbrZustandAnLohnstartanwendung = Create(9);
            
            /// <summary>
            /// Passes module 3; PruefeVorbedingungen becomes module 3, step 3.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 4, steps 1 to 13. After IstDurchfuehrbar and Durchfuehren, steps 3 to 13 are
        /// Meldungen and Meldesatz steps, each recorded under its own number.
        /// </summary>
        public sealed class VastAbrechnungMitarbeiterModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.VastAbrechnungMitarbeiter;


            public static readonly OPCode IstDurchfuehrbar = Create(1);
            public static readonly OPCode Durchfuehren = Create(2);
            public static readonly OPCode MeldungenDEUEV = Create(3);
            public static readonly OPCode MeldungenEAAG = Create(4);
            public static readonly OPCode MeldungenKVDR = Create(5);
            public static readonly OPCode BVBeitragssatzerstellung = Create(6);
            public static readonly OPCode EELMeldesatzerstellung = Create(7);
            public static readonly OPCode ELSTERIIMeldesatzerstellung = Create(8);
            public static readonly OPCode DSVVMeldungserstellung = Create(9);
            public static readonly OPCode BEAMeldesatzerstellung = Create(10);
            public static readonly OPCode LStBMeldesatzerstellung = Create(11);
            public static readonly OPCode MeldungenBaulohn = Create(12);
            public static readonly OPCode MeldungenRvBea = Create(13);
            
            /// <summary>
            /// Passes module 4. IstDurchfuehrbar here becomes module 4, step 1, while the same name
            /// in VastAbrechnungMandantModule is module 3, step 1.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 5, the second-largest list, with steps 1 to 54; Start and Ruecksetzen take 1 and
        /// 2. ErmittleEinzelbuchungen (53) and ErstelleStandardBuLi (54) sit after unrelated
        /// groups, which shows that numbers follow declaration order, not name grouping.
        /// </summary>
        public sealed class MonatsabschlussModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.Monatsabschluss;


            public static readonly OPCode Start = Create(1);
            public static readonly OPCode Ruecksetzen = Create(2);
            /// <summary>
            /// Steps 3 to 5 share the BeitragsmeldungenVWSelektiereVerarbeitungsmenge part, with
            /// VastAbschliessen for 3 and 4 and VastRuecksetzen for 5; only the suffix and number
            /// tell them apart.
            /// </summary>
            public static readonly OPCode VastAbschliessenBeitragsmeldungenVWSelektiereVerarbeitungsmengeBVBeitragserhebung = Create(3);
            public static readonly OPCode VastAbschliessenBeitragsmeldungenVWSelektiereVerarbeitungsmengeZahlbetraege = Create(4);
            public static readonly OPCode VastRuecksetzenBeitragsmeldungenVWSelektiereVerarbeitungsmengeBVBeitragserhebung = Create(5);
            public static readonly OPCode VastBlZvkBnwErstellungSpeichereMdtMeldungen = Create(6);
            public static readonly OPCode VastBlZvkBnwErstellungSelektiereVerarbeitungsmengeBemelDatensaetze = Create(7);
            public static readonly OPCode VastErmittleANDatenRechnungslegungspflichtDurchfuehren = Create(8);
            public static readonly OPCode TCErstelleBuchungsbelegFill = Create(9);
            public static readonly OPCode VastErstelleBuchungsbelegDurchfuehren = Create(10);
            public static readonly OPCode LoescheBuchungsbeleg = Create(11);
            public static readonly OPCode ErstelleBuLiOhneKost = Create(12);
            public static readonly OPCode ErstelleBuLiNB = Create(13);
            public static readonly OPCode ErstelleKostenListe = Create(14);
            public static readonly OPCode ErmittleWerteEinzelbuchung = Create(15);
            public static readonly OPCode VerbucheBNW = Create(16);
            public static readonly OPCode VerbucheZVKDDSteuerung = Create(17);
            public static readonly OPCode VerbucheSteuerbetrNebenbuch = Create(18);
            public static readonly OPCode EinzelbuchungenSpeichern = Create(19);
            public static readonly OPCode VastExportiereBuchungsbelegExportiereBuchungsbeleg = Create(20);
            public static readonly OPCode VastExportiereBuchungsbelegExportiereBuchungsbelegAdd = Create(21);
            public static readonly OPCode AuswertungenVorLoeschenAufbereiten = Create(22);
            public static readonly OPCode LoescheAuswertungen = Create(23);
            public static readonly OPCode ErstelleLohnsteueranmeldung = Create(24);
            public static readonly OPCode SchreibeLStAnmErgebniswerte = Create(25);
            public static readonly OPCode RueckmeldeMetaGroupRootExportRecord = Create(26);
            /// <summary>
            /// Steps 27 to 32 share the VastSendeLugovDaten prefix; the Destructor step (27) is
            /// numbered before the XML steps 28 to 32.
            /// </summary>
            public static readonly OPCode VastSendeLugovDatenDestructor = Create(27);
            public static readonly OPCode VastSendeLugovDatenBasisErstelleXmlStammdaten = Create(28);
            public static readonly OPCode VastSendeLugovDatenBasisErstelleXmlDatei = Create(29);
            public static readonly OPCode VastSendeLugovDatenBasisErstelleXmlLohnarten = Create(30);
            public static readonly OPCode VastSendeLugovDatenBasisErstelleXmlFortschreibungen = Create(31);
            public static readonly OPCode VastSendeLugovDatenBasisErstelleXmlKopfdaten = Create(32);
            public static readonly OPCode VastMonatsabschlussMitarbeiterBearbeiteAuswertungLktoDezember = Create(33);
            public static readonly OPCode TerminprueflaufBeiMonatsabschl = Create(34);
            /// <summary>
            /// The VastMonatswechsel steps are 35 to 38 and 45 to 52, with 39 to 44 between them. A
            /// filter on that prefix therefore cannot be written as one number range.
            /// </summary>
            public static readonly OPCode VastMonatswechselVerarbeiteVastErstelleMeldungenRvBea = Create(35);
            public static readonly OPCode VastMonatswechselVerarbeiteVastErstelleBuchungsbeleg = Create(36);
            public static readonly OPCode VastMonatswechselSpeichereStammdaten146u147AOImDezember = Create(37);
            public static readonly OPCode VastMonatswechselLoescheFehlerProtokolle = Create(38);
            public static readonly OPCode UrlaubsrueckstellungLoeschen = Create(39);
            public static readonly OPCode ErmittleEinzelwerte = Create(40);
            public static readonly OPCode ErstelleURSBuchung = Create(41);
            public static readonly OPCode ExportiereURSBuchung = Create(42);
            public static readonly OPCode VastMonatsabschlussIstDurchfuehrbar = Create(43);
            public static readonly OPCode VastMonatsabschlussSindAlleMitarbeiterAbgerechnet = Create(44);
            public static readonly OPCode VastMonatswechselIstDurchfuehrbarSonderfallDeuev2016 = Create(45);
            public static readonly OPCode VastMonatswechselIstDurchfuehrbarDeuevJahresmeldungDezember = Create(46);
            public static readonly OPCode VastMonatswechselMpVastErstelleMeldungenDEUEVMandantSonderfall2016Execute = Create(47);
            public static readonly OPCode VastMonatswechselMpVastErstelleMeldungenDEUEVMandantDezemberExecute = Create(48);
            public static readonly OPCode VastMonatswechselMpVastErmittleANDatenRechnungslegungspflichtExecute = Create(49);
            public static readonly OPCode VastMonatswechselMpVastMonatsabschlussExecute = Create(50);
            public static readonly OPCode VastMonatswechselUebergebenDatenFuerArbeitnehmerOnline = Create(51);
            public static readonly OPCode VastMonatswechselUebergebenDatenFuerUnternehmenOnline = Create(52);
            public static readonly OPCode ErmittleEinzelbuchungen = Create(53);
            public static readonly OPCode ErstelleStandardBuLi = Create(54);
            
            /// <summary>
            /// Passes module 5, so Ruecksetzen here is module 5, step 2. The rollback steps at
            /// Mandant and Mitarbeiter level are in modules 6 and 7 instead.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 6, steps 1 to 19, every one a Bereinige step for the Mandant-level rollback.
        /// </summary>
        public sealed class VastRuecksetzenMonatsabschlussMandantModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.VastRuecksetzenMonatsabschlussMandant;


            public static readonly OPCode BereinigeStammdatenFuerAuswertungen = Create(1);
            public static readonly OPCode BereinigeZahlungsauftraege = Create(2);
            public static readonly OPCode BereinigeKalenderUrlaub = Create(3);
            public static readonly OPCode BereinigeStandardAuswertungenMonatsabschluss = Create(4);
            public static readonly OPCode BereinigeBeitragsnachweise = Create(5);
            public static readonly OPCode BereinigeLohnsteueranmeldung = Create(6);
            public static readonly OPCode BereinigeMeldungenUVSDD = Create(7);
            public static readonly OPCode BereinigeLohnnachweise = Create(8);
            public static readonly OPCode BereinigeGegenstandswerte = Create(9);
            public static readonly OPCode BereinigeMdtStammdatenAo147Monatlich = Create(10);
            public static readonly OPCode BereinigeZvkBnwMeldesatzMdt = Create(11);
            public static readonly OPCode BereinigeMeldungenSoka = Create(12);
            public static readonly OPCode BereinigeMeldungenRvBea = Create(13);
            public static readonly OPCode BereinigeBube = Create(14);
            public static readonly OPCode BereinigeMdtAbrechnungsparameterFolgemonat = Create(15);
            public static readonly OPCode BereinigeVwMeldungen = Create(16);
            public static readonly OPCode BereinigeDatensatzBetriebsdaten = Create(17);
            public static readonly OPCode BereinigeUebersichtZahlungen = Create(18);
            public static readonly OPCode BereinigeAuswertungenParalleleAbrechnung = Create(19);
            
            /// <summary>
            /// Passes module 6; BereinigeAuswertungenParalleleAbrechnung, the last entry, becomes
            /// module 6, step 19.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 7, holding only steps 1 and 2.
        /// </summary>
        public sealed class VastRuecksetzenMonatsabschlussMitarbeiterModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.VastRuecksetzenMonatsabschlussMitarbeiter;


            public static readonly OPCode VastErstelleMeldungenDEELLoescheUngesendeteMeldungen = Create(1);
            public static readonly OPCode RuecksetzenMaAbrechnungsparameterFolgemonat = Create(2);
            
            /// <summary>
            /// Passes module 7; RuecksetzenMaAbrechnungsparameterFolgemonat becomes module 7, step
            /// 2.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 8, steps 1 to 13. MdtDurchfuehren (10) and MaDurchfuehren (13) are separate
        /// codes, with the cache fill (11) and PruefeIstZuVerarbeiten (12) numbered between them.
        /// </summary>
        public sealed class AltdatenLoeschenModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.AltdatenLoeschen;


            public static readonly OPCode VerarbeitePersAgg = Create(1);
            public static readonly OPCode FindStimMetaGroupId = Create(2);
            /// <summary>
            /// Steps 3 to 5 are the three Sonderbehandlung deletion steps, numbered ahead of the
            /// general PersAggsLoeschen (6).
            /// </summary>
            public static readonly OPCode SonderbehandlungBeschaeftigungszeitraumLoeschen = Create(3);
            public static readonly OPCode SonderbehandlungFirmenwagenMaLoeschen = Create(4);
            public static readonly OPCode SonderbehandlungMutterschutzZeitenLoeschen = Create(5);
            public static readonly OPCode PersAggsLoeschen = Create(6);
            public static readonly OPCode StammdatenMitVertragsendeLoeschen = Create(7);
            public static readonly OPCode HistorischePersAggsKuerzen = Create(8);
            public static readonly OPCode HistCollectionsKuerzen = Create(9);
            public static readonly OPCode MdtDurchfuehren = Create(10);
            public static readonly OPCode FuelleCacheZuVerarbeitendeKlassen = Create(11);
            public static readonly OPCode PruefeIstZuVerarbeiten = Create(12);
            public static readonly OPCode MaDurchfuehren = Create(13);
            
            /// <summary>
            /// Passes module 8; PersAggsLoeschen becomes module 8, step 6.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 9, steps 1 to 38. Numbers follow declaration order; the shown code does not tie
        /// them to the order in which start steps run. FireEMainWindowInitialized being 1 and
        /// InitInstance being 25 says nothing about which is recorded first.
        /// </summary>
        public sealed class ProgStartModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.ProgStart;


            public static readonly OPCode FireEMainWindowInitialized = Create(1);
            public static readonly OPCode MainframeOnCreate = Create(2);
            public static readonly OPCode OnCreate = Create(3);
            public static readonly OPCode AppendUebersichtTabFavorites = Create(4);
            public static readonly OPCode LoadWebFavorites = Create(5);
            public static readonly OPCode LoadFrameState = Create(6);
            public static readonly OPCode LoadBarState = Create(7);
            public static readonly OPCode ShowWindow = Create(8);
            public static readonly OPCode ToolTips = Create(9);
            public static readonly OPCode Statusbar = Create(10);
            public static readonly OPCode KanzleiLesen = Create(11);
            public static readonly OPCode KanzleiSpezialTrafo = Create(12);
            public static readonly OPCode FirstRunAfterSetup = Create(13);
            public static readonly OPCode LiefereVariantenGruppe = Create(14);
            public static readonly OPCode Compakt = Create(15);
            public static readonly OPCode TriggerDongleCheck = Create(16);
            public static readonly OPCode ProCheck = Create(17);
            public static readonly OPCode LexinformElwi = Create(18);
            public static readonly OPCode LexCon = Create(19);
            public static readonly OPCode ZiAbrufdatum = Create(20);
            public static readonly OPCode GetZiAbrufDat = Create(21);
            public static readonly OPCode Datumsvergleich = Create(22);
            public static readonly OPCode OnUpdateZi = Create(23);
            public static readonly OPCode DeleteOldStammdatenProtokolle = Create(24);
            public static readonly OPCode InitInstance = Create(25);
            public static readonly OPCode CallInitApp = Create(26);
            public static readonly OPCode DeleteOldSicFiles = Create(27);
            public static readonly OPCode InitBWLohnApp = Create(28);
            public static readonly OPCode SetCallbackPtrs = Create(29);
            public static readonly OPCode VarianteKorrekt = Create(30);
            public static readonly OPCode MdOeffnen = Create(31);
            public static readonly OPCode NukoCheck = Create(32);
            public static readonly OPCode CreateAccessHandle = Create(33);
            public static readonly OPCode MaOeffnen = Create(34);
            public static readonly OPCode LoadAllDllNow = Create(35);
            public static readonly OPCode StartMainframe = Create(36);
            public static readonly OPCode IlsaInit = Create(37);
            public static readonly OPCode EoIdvs = Create(38);
            
            /// <summary>
            /// Passes module 9; EoIdvs, the last entry, becomes module 9, step 38.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 10, steps 1 to 17. The CreateReport steps take 13 to 15, and the names are used
        /// as they stand.
        /// </summary>
        public sealed class AuswertungenModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.Auswertungen;


            public static readonly OPCode EntryExists = Create(1);
            public static readonly OPCode CheckNewEntry = Create(2);
            public static readonly OPCode OnAlleAuswaehlen = Create(3);
            public static readonly OPCode ReplacePageNumbers = Create(4);
            public static readonly OPCode GlobalStringReplace = Create(5);
            public static readonly OPCode DecorateAscii = Create(6);
            public static readonly OPCode OperatorShiftLeftConstLpcstr = Create(7);
            public static readonly OPCode AsciiScriptExecute = Create(8);
            public static readonly OPCode CollectValues = Create(9);
            public static readonly OPCode GenerateAscii = Create(10);
            public static readonly OPCode MakeListBoxLine = Create(11);
            public static readonly OPCode CScriptBauBeitrZvkUrlaubCollectValues = Create(12);
            public static readonly OPCode CreateReportDurchfuehren = Create(13);
            public static readonly OPCode CreateReportSetReportMandant = Create(14);
            public static readonly OPCode CreateReportSetReportMitarbeiterListe = Create(15);
            public static readonly OPCode DlsLokalerExportDurchfuehren = Create(16);
            public static readonly OPCode CDlAwwaAuswStrgMdtOnInitDialog = Create(17);
            
            /// <summary>
            /// Passes module 10; CreateReportDurchfuehren becomes module 10, step 13.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 11, with steps 1 to 3.
        /// </summary>
        public sealed class WorkOrderHostModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.WorkOrderHost;


            public static readonly OPCode MdtUeberMaSucheInternStart = Create(1);
            public static readonly OPCode SelectSql = Create(2);
            public static readonly OPCode FillParamOut = Create(3);
            
            /// <summary>
            /// Passes module 11; SelectSql becomes module 11, step 2.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 12, with IstDurchfuehrbar (1) and Durchfuehren (2), numbered like the first two
        /// steps of module 3.
        /// </summary>
        public sealed class AbschlagszahlungMandantModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.AbschlagszahlungMandant;


            public static readonly OPCode IstDurchfuehrbar = Create(1);
            public static readonly OPCode Durchfuehren = Create(2);
            
            /// <summary>
            /// Passes module 12. Durchfuehren here becomes module 12, step 2, while
            /// VastAbrechnungMandantModule.Durchfuehren is module 3, step 2.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 13. PruefeVorbedingungen is step 2 and Durchfuehren step 3 here, whereas in
        /// module 12 Durchfuehren is step 2, so equal names do not mean equal step numbers across
        /// classes.
        /// </summary>
        public sealed class AbschlagszahlungMitarbeiterModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.AbschlagszahlungMitarbeiter;


            public static readonly OPCode IstDurchfuehrbar = Create(1);
            public static readonly OPCode PruefeVorbedingungen = Create(2);
            public static readonly OPCode Durchfuehren = Create(3);
            
            /// <summary>
            /// Passes module 13, so Durchfuehren here becomes module 13, step 3.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 14, steps 1 to 30, from Bewegungsdaten (1) to ErmittlungAutoNBMonat (30).
        /// </summary>
        public sealed class PruefeNBModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.PruefeNB;


            public static readonly OPCode Bewegungsdaten = Create(1);
            public static readonly OPCode SV = Create(2);
            public static readonly OPCode Kammer = Create(3);
            public static readonly OPCode Steuer = Create(4);
            public static readonly OPCode Pausch = Create(5);
            public static readonly OPCode Arbeitszeitkonto = Create(6);
            public static readonly OPCode Kalender = Create(7);
            public static readonly OPCode BAV = Create(8);
            public static readonly OPCode Firmenwagen = Create(9);
            public static readonly OPCode Fahrtkosten = Create(10);
            public static readonly OPCode VWL = Create(11);
            public static readonly OPCode Festbezuege = Create(12);
            public static readonly OPCode Monatsstammdaten = Create(13);
            public static readonly OPCode Vorarbeitgeberwerte = Create(14);
            public static readonly OPCode StundenTageloehne = Create(15);
            public static readonly OPCode LktoVortragswerte = Create(16);
            public static readonly OPCode Darlehen = Create(17);
            public static readonly OPCode BEA = Create(18);
            public static readonly OPCode KUG = Create(19);
            public static readonly OPCode Pfaendung = Create(20);
            public static readonly OPCode BaulohnZVK = Create(21);
            public static readonly OPCode BaulohnUrlaub = Create(22);
            public static readonly OPCode BaulohnMeldung = Create(23);
            public static readonly OPCode AAG = Create(24);
            public static readonly OPCode EEL = Create(25);
            public static readonly OPCode UV = Create(26);
            public static readonly OPCode AbrZustand = Create(27);
            /// <summary>
            /// Steps 28 and 29 carry year-specific names but are built like every other step, with
            /// fixed numbers.
            /// </summary>
            public static readonly OPCode KorrekturenArchivbuchungenJW2015 = Create(28);
            public static readonly OPCode FehlendeGefahrtarifstellenJahreswerteBeiWechselBeschaeftigungZuVersorgungsbezugIn2017 = Create(29);
            public static readonly OPCode ErmittlungAutoNBMonat = Create(30);
            
            /// <summary>
            /// Passes module 14; Steuer becomes module 14, step 4.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 15, steps 1 to 10. Durchfuehren is step 1 here, unlike the Vast and
        /// Abschlagszahlung classes, where it is step 2 or 3.
        /// </summary>
        public sealed class MonatsabrechnungModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.Monatsabrechnung;


            public static readonly OPCode Durchfuehren = Create(1);
            public static readonly OPCode StornierenErgebnisdaten = Create(2);
            public static readonly OPCode SetzeDatenAbgerechnet = Create(3);
            public static readonly OPCode ErmittlungFiktiveZVKNummer = Create(4);
            public static readonly OPCode InitKalender = Create(5);
            public static readonly OPCode BruttoSteuerung = Create(6);
            public static readonly OPCode NettoSteuerung = Create(7);
            public static readonly OPCode SpeichernErgebnisdaten = Create(8);
            public static readonly OPCode Zahlungswuensche = Create(9);
            public static readonly OPCode Auswertungseintraege = Create(10);
            
            /// <summary>
            /// Passes module 15; NettoSteuerung becomes module 15, step 7.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Module 16, with a single step, Durchfuehren (1).
        /// </summary>
        public sealed class AbrechnungLoeschenModule : PerformanceMonitorComponent
        {
            private const PerformanceMonitorComponent.Module MODULE = PerformanceMonitorComponent.Module.AbrechnungLoeschen;


            public static readonly OPCode Durchfuehren = Create(1);
            
            /// <summary>
            /// Passes module 16, the highest Module value, so this class's only code is module 16,
            /// step 1.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(OPDomain.WagePayroll, (int) COMPONENT, (int) OPAccounting.Performance, (int) MODULE, code, OPCodeTags.None);
            }
        }

        /// <summary>
        /// Protected, so it is visible only in this class and types derived from it; each module
        /// class casts its member to int before passing it to OPCode. Values 1 to 16 are each used
        /// by exactly one nested class with the matching name. A new module needs the next member,
        /// 17, plus a class whose MODULE names it.
        /// </summary>
        protected enum Module
        {
            /// <summary>
            /// Default value of the enum, used by no module class, so no code from these classes
            /// carries module 0.
            /// </summary>
            None = 0,
            Dbm = 1,
            Abrechnung = 2,
            VastAbrechnungMandant = 3,
            VastAbrechnungMitarbeiter = 4,
            Monatsabschluss = 5,
            VastRuecksetzenMonatsabschlussMandant = 6,
            VastRuecksetzenMonatsabschlussMitarbeiter = 7,
            AltdatenLoeschen = 8,
            ProgStart = 9,
            Auswertungen = 10,
            WorkOrderHost = 11,
            AbschlagszahlungMandant = 12,
            AbschlagszahlungMitarbeiter = 13,
            PruefeNB = 14,
            Monatsabrechnung = 15,
            AbrechnungLoeschen = 16,            
        }
    }
}
