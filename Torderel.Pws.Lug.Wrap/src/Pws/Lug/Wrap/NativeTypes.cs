/*
 * The native engine's C++ types that the wrappers of this assembly point to. Managed code never
 * reads their members: a wrapper keeps the address of its native object in a pointer of one of
 * these types and hands it back to the engine, so each stands here as an empty opaque struct. They
 * are internal, so the managed classes of the same names stay the only ones that callers see.
 */
namespace Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// The list below is in ordinal, case-sensitive order: uppercase letters come before the
    /// underscore, and the underscore before lowercase, as MAStatus, MA_St, MDTStatus and
    /// MaAuswahlView show. An empty C# struct has a size of 1, so pointers to these types are only
    /// stored, cast and compared, never indexed or advanced.
    /// </summary>
    internal struct Abrechnungsdaten { }
    internal struct Aenderungsquelle { }
    internal struct Akademischer_Grad { }
    internal struct Art_der_Vertragsform { }
    internal struct BGS_BA { }
    internal struct BGS_KV { }
    internal struct BGS_PV { }
    internal struct BGS_RV { }
    internal struct Bankverbindung { }
    internal struct Beitragsgruppenschl { }
    internal struct Berechnungsfaktor { }
    internal struct Beschaeftigungsdaten { }
    internal struct Beschaeftigungszeitraum { }
    internal struct BetrieblPersNr { }
    internal struct Betriebsname { }
    internal struct Betriebsnummer { }
    internal struct Bezeichnung_5000 { }
    internal struct Bezug_Abzug_jhrl { }
    /// <summary>
    /// The CDLCIEL_ structs, through CDLCIEL_UpdateInfo, share a prefix but are distinct types. A
    /// pointer to one cannot be assigned to a pointer to another without an explicit cast.
    /// </summary>
    internal struct CDLCIEL_AddAggHandleInitInfo { }
    internal struct CDLCIEL_AddIncorrectInfo { }
    internal struct CDLCIEL_AttributeInfo { }
    internal struct CDLCIEL_ConnectionUpdateInfo { }
    internal struct CDLCIEL_Data4NewMA { }
    internal struct CDLCIEL_Data4NewMABase { }
    internal struct CDLCIEL_Data4NewMDT { }
    internal struct CDLCIEL_Data4NewMDTBase { }
    internal struct CDLCIEL_ExportOptions { }
    internal struct CDLCIEL_HandleAggHandle { }
    internal struct CDLCIEL_MainService { }
    internal struct CDLCIEL_ResultsetFilter { }
    internal struct CDLCIEL_StrResultsetFilter { }
    internal struct CDLCIEL_UpdateInfo { }
    internal struct CDlPsStammdatenProtOBHook { }
    /// <summary>
    /// This is the pointee of CDlStimMetaSupplementWrapper's field in Wrappers.MOFL.cs. Renaming it
    /// breaks that wrapper at compile time.
    /// </summary>
    internal struct CDlStimMetaSupplement { }
    internal struct CDlZiBasis { }
    internal struct CIEL_HandleAggHandle_Festbe_abzug { }
    internal struct Faktorschluessel { }
    internal struct Festbe_abzug { }
    internal struct Ganzzahl { }
    internal struct Grundurlaubsanspruch { }
    internal struct Hausnummer { }
    /// <summary>
    /// Each Hist_ struct is a separate type from the struct without the prefix, for example
    /// Hist_Konfession and Konfession at 564.
    /// </summary>
    internal struct Hist_Beitragsgruppenschl { }
    internal struct Hist_ElsterII_Anmeldedaten { }
    internal struct Hist_Freibetraege { }
    internal struct Hist_Konfession { }
    internal struct Hist_MA_Kost_Verteilungen { }
    internal struct Hist_Mitarbeiter_Ges_KK { }
    internal struct Hist_StKl_KFB { }
    internal struct Hist_Taetigkeitsmerkmal_2010 { }
    internal struct Hist_Wahrheit { }
    internal struct Hoechster_Schulabschluss { }
    internal struct Individualkalender { }
    internal struct Kalender_Verwaltung { }
    internal struct Kinderfreibetraege { }
    internal struct Konfession { }
    internal struct Kostenrechnung { }
    internal struct Kostenstelle { }
    internal struct Kostenstellennr { }
    internal struct Kostentraeger { }
    internal struct Kostentraegernr { }
    internal struct Krankenkasse { }
    internal struct Lfd_Nummer { }
    internal struct Lohnart { }
    internal struct LohnartAllgemein { }
    internal struct LohnartBasis { }
    internal struct LohnartNameHistorie { }
    /// <summary>
    /// This is the pointee of LohnartennummerWrapper.nativeInstance, which that wrapper's
    /// constructor sets to null.
    /// </summary>
    internal struct Lohnartennummer { }
    internal struct MAStatus { }
    internal struct MA_St { }
    internal struct MDTStatus { }
    /// <summary>
    /// ASF_PseudoAttr is nested, so code outside MDT_Ausfallschluessel must write
    /// MDT_Ausfallschluessel.ASF_PseudoAttr to name it.
    /// </summary>
    internal struct MDT_Ausfallschluessel { internal struct ASF_PseudoAttr { } }
    internal struct MaAuswahlView { }
    internal struct Mitarbeiter { }
    internal struct Mitarbeiterabrechnung_Steuer { }
    internal struct Namenszusatz { }
    /// <summary>
    /// The Native structs run to NativeWorkplace. Several end in OwnerSet, as does NativeOwnerSet,
    /// which is declared after the sorted list.
    /// </summary>
    internal struct NativeAttributeInfoList { }
    internal struct NativeBetriebsstaetteOwnerSet { }
    internal struct NativeCostCenter { }
    internal struct NativeEmploymentPeriod { }
    internal struct NativeFixedDeduction { }
    internal struct NativeGrundurlaubsanspruchOwnerSet { }
    internal struct NativeHandle { }
    internal struct NativeHealthInsurance { }
    internal struct NativeHistMaKostVerteilungenOwnerSet { }
    internal struct NativeKostenstelleOwnerSet { }
    internal struct NativeKostentraegerOwnerSet { }
    internal struct NativeMitarbeiterOwnerSet { }
    internal struct NativeNationality { }
    internal struct NativePersAgg { }
    internal struct NativeRestApiProtokollOwnerSet { }
    internal struct NativeSerializeableVector { }
    internal struct NativeStandardDailyFactors { }
    internal struct NativeTLPointerVector { }
    internal struct NativeWageType { }
    internal struct NativeWageTypeName { }
    internal struct NativeWorkplace { }
    internal struct Ortsname34 { }
    internal struct PLZ_Ausland { }
    internal struct RestApiProtokoll { }
    internal struct SV_Mitarbeiter { }
    internal struct SV_Mitarbeiter_KK { }
    internal struct SV_Nummer { }
    internal struct SerAbleObParameterBnrMdt { }
    internal struct Std_Tagelohnverwaltung { }
    internal struct Std_Tages_Faktoren { }
    internal struct Steuerklasse { }
    /// <summary>
    /// These eight StimMeta structs are the pointees in Wrappers.MOFL.cs. Inside namespace
    /// Torderel.Pws.Lug.Wrap, their unqualified names bind here. The managed classes of the same
    /// names live in Torderel.Pws.Lug.Wrap.MOFL and are reached with the MOFL prefix.
    /// </summary>
    internal struct StimMetaAttribute { }
    internal struct StimMetaAttributeNavigator { }
    internal struct StimMetaConnectionAttribute { }
    internal struct StimMetaGroup { }
    internal struct StimMetaGroupNavigator { }
    internal struct StimMetaKeySegment { }
    internal struct StimMetaPersagg { }
    internal struct StimMetaSpecialAttribute { }
    internal struct Strassenname { }
    internal struct Taetigkeitsmerkmal_2010 { }
    internal struct Tagesbezug { }
    internal struct Tagesstunden { }
    internal struct Text20 { }
    internal struct Text40 { }
    internal struct Text_GUID { }
    internal struct Text_lang1024 { }
    internal struct Uhrzeit { }
    internal struct Urlaubstage { }
    /// <summary>
    /// The Va and Vg structs include ParamIn and ParamOut pairs. Being internal, none of them can
    /// appear in a public signature without an inconsistent-accessibility compile error.
    /// </summary>
    internal struct VaParamInImportiereSofortmeldung { }
    internal struct VaParamInImportiereSofortmeldungMandant { }
    internal struct VaParamInNeuanlageMitarbeiter { }
    internal struct VgBasis { }
    internal struct VgLugovSofortmeldungImportieren { }
    internal struct VgLugovSofortmeldungImportierenParamIn { }
    internal struct VgLugovSofortmeldungImportierenParamOut { }
    internal struct VgNeuanlageMitarbeiterParamIn { }
    internal struct VgNeuanlageMitarbeiterParamOut { }
    internal struct Vor_und_Nachname { }
    internal struct Vorsatzwort { }
    internal struct Wahrheit { }
    internal struct Wochenstunden { }
    internal struct Zentrale_Institution { }
    internal struct Ziffer { }
    /// <summary>
    /// This struct stands after the ordinally sorted list, so it is not where a search by that
    /// order would look for it.
    /// </summary>
    internal struct NativeOwnerSet { }
}

namespace ATL
{
    /// <summary>
    /// A native record slot (an ATL string or a pointer to one) inside a native structure.
    /// </summary>
    internal struct NativeRecord { }
}
