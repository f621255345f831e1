/*
 * The factories of the wrapper types that the data exchange (011) creates, declared where each type's other
 * half lives (as in Factories.Native.cs): CreateInstance makes a new native object of the type's class.
 */
namespace Torderel.Pws.Lug.Wrap
{
    public partial class AenderungsquelleWrapperBase
    {
        /// <summary>
        /// Takes no arguments and returns the wrapper typed as DT.Aenderungsquelle. The holder
        /// class only hosts this static method, so callers write
        /// AenderungsquelleWrapperBase.CreateInstance() and receive the DT type, not the holder
        /// type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.Aenderungsquelle CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Aenderungsquelle>(); }
    }

    public partial class BetriebsstaetteNativeWrapper
    {
        /// <summary>
        /// The generic argument to CreateWrapper fixes the result type, so this call through
        /// BetriebsstaetteNativeWrapper yields a PS.Betriebsstaette. Changing that argument changes
        /// what every caller gets back.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.Betriebsstaette CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Betriebsstaette>(); }
    }

    public partial class FestbeAbzugHandle
    {
        /// <summary>
        /// The returned type keeps its underscore (Festbe_abzug) while the holder is
        /// FestbeAbzugHandle. Look up callers by the holder name, since that is the name call sites
        /// use.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.Festbe_abzug CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Festbe_abzug>(); }
    }

    public partial class GesKkZuordnungNativeWrapper
    {
        /// <summary>
        /// This declaration adds no overload taking a native pointer, unlike the owner-set holders
        /// in Factories.Native.cs, so through it a caller can only ask for a new object.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.GesKkZuordnung CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.GesKkZuordnung>(); }
    }

    public partial class GrundurlaubsanspruchWrapper
    {
        /// <summary>
        /// GrundurlaubsanspruchWrapper returns PS.Grundurlaubsanspruch here, while
        /// GrundurlaubsanspruchWrapperBase in Factories.Native.cs returns the owner-set type. The
        /// two similarly named holders give different results.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.Grundurlaubsanspruch CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Grundurlaubsanspruch>(); }
    }

    public partial class HistBeitragsgruppenschlWrapper
    {
        /// <summary>
        /// Returns a DT type although most neighbours in this file return PS types. The namespace
        /// of the generic argument decides which wrapper class is built.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.Hist_Beitragsgruppenschl CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_Beitragsgruppenschl>(); }
    }

    public partial class HistBetriebsnummerHandle
    {
        /// <summary>
        /// Parameterless factory reached through HistBetriebsnummerHandle. The body is a single
        /// forwarding call, so any failure comes from CreateWrapper itself.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.Hist_Betriebsnummer CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Hist_Betriebsnummer>(); }
    }

    public partial class HistBetriebsstaetteNativeBase
    {
        public static Torderel.Pws.Lug.Wrap.PS.Hist_Betriebsstaette CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Hist_Betriebsstaette>(); }
    }

    public partial class HistElsterIIRegistrationHandle
    {
        /// <summary>
        /// The holder's name (ElsterIIRegistration) and the returned type's name
        /// (ElsterII_Anmeldedaten) differ in wording. Match them through this return type, not by
        /// name.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.Hist_ElsterII_Anmeldedaten CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_ElsterII_Anmeldedaten>(); }
    }

    public partial class HistFreibetraegeWrapper
    {
        public static Torderel.Pws.Lug.Wrap.DT.Hist_Freibetraege CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_Freibetraege>(); }
    }

    public partial class HistKonfessionWrapper
    {
        public static Torderel.Pws.Lug.Wrap.DT.Hist_Konfession CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_Konfession>(); }
    }

    public partial class CostDistributionNativeWrapper
    {
        /// <summary>
        /// CostDistributionNativeWrapper returns PS.Hist_MA_Kost_Verteilungen. The holder's English
        /// name does not appear in the type it produces.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.Hist_MA_Kost_Verteilungen CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Hist_MA_Kost_Verteilungen>(); }
    }

    public partial class HistMitarbeiterGesKKWrapper
    {
        public static Torderel.Pws.Lug.Wrap.PS.Hist_Mitarbeiter_Ges_KK CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Hist_Mitarbeiter_Ges_KK>(); }
    }

    public partial class HistPgsNativeBase
    {
        /// <summary>
        /// The holder HistPgsNativeBase spells the name in mixed case, but the result is
        /// DT.Hist_PGS. Callers reach it by the holder's spelling.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.Hist_PGS CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_PGS>(); }
    }

    public partial class HistActivityTraitHandle
    {
        /// <summary>
        /// The returned type carries a year in its name (Hist_Taetigkeitsmerkmal_2010) that the
        /// holder HistActivityTraitHandle lacks. Renaming either side breaks the link held by this
        /// return type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.DT.Hist_Taetigkeitsmerkmal_2010 CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_Taetigkeitsmerkmal_2010>(); }
    }

    public partial class HistVersicherungsnummerHandle
    {
        public static Torderel.Pws.Lug.Wrap.DT.Hist_Versicherungsnummer CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_Versicherungsnummer>(); }
    }

    public partial class HistWahrheitWrapper
    {
        public static Torderel.Pws.Lug.Wrap.DT.Hist_Wahrheit CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Hist_Wahrheit>(); }
    }

    public partial class HistRegelmArbZeitNativeWrapper
    {
        /// <summary>
        /// Builds PS.Hist_regelm_ArbZeit, whose lower-case segments differ from the holder's
        /// PascalCase name.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.Hist_regelm_ArbZeit CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Hist_regelm_ArbZeit>(); }
    }

    public partial class KostenstelleHandle
    {
        public static Torderel.Pws.Lug.Wrap.PS.Kostenstelle CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Kostenstelle>(); }
    }

    public partial class KrankenkasseWrapper
    {
        /// <summary>
        /// The only factory in this file whose result lives in the ZI namespace. The call is
        /// otherwise identical to the others.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.ZI.Krankenkasse CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.ZI.Krankenkasse>(); }
    }

    public partial class LohnartHandle
    {
        public static Torderel.Pws.Lug.Wrap.PS.Lohnart CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Lohnart>(); }
    }

    public partial class LohnartNameHistorieHandle
    {
        /// <summary>
        /// LohnartNameHistorieHandle is a separate holder from LohnartHandle, so each type gets its
        /// own parameterless factory.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.PS.LohnartNameHistorie CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.LohnartNameHistorie>(); }
    }

    public partial class NationalitaetNativeWrapper
    {
        public static Torderel.Pws.Lug.Wrap.DT.Nationalitaet CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.DT.Nationalitaet>(); }
    }

    public partial class StdTagesFaktorenWrapper
    {
        public static Torderel.Pws.Lug.Wrap.PS.Std_Tages_Faktoren CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.PS.Std_Tages_Faktoren>(); }
    }

    public partial class ImportSofortmeldungParamBase
    {
        /// <summary>
        /// Returns a parameter type from the VANL namespace under the holder
        /// ImportSofortmeldungParamBase. It is built the same way as the entity types.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.VANL.VaParamInImportiereSofortmeldung CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.VANL.VaParamInImportiereSofortmeldung>(); }
    }

    public partial class VgLugovSofortmeldungImportierenParamInWrapper
    {
        /// <summary>
        /// Of this pair of VORG parameter types, this holder produces the ...ParamIn type. Its
        /// sibling below produces the ...ParamOut type.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.VORG.VgLugovSofortmeldungImportierenParamIn CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.VORG.VgLugovSofortmeldungImportierenParamIn>(); }
    }

    public partial class VgLugovSofortmeldungImportierenParamOutWrapper
    {
        /// <summary>
        /// Produces the ...ParamOut counterpart of the type above, through a separate holder class.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.VORG.VgLugovSofortmeldungImportierenParamOut CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.VORG.VgLugovSofortmeldungImportierenParamOut>(); }
    }

    public partial class VgNeuanlageMitarbeiterParamInWrapper
    {
        /// <summary>
        /// The last factory here. Like every other method in this file it takes no arguments and
        /// only forwards to CreateWrapper with its own type argument.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.VORG.VgNeuanlageMitarbeiterParamIn CreateInstance()
            { return WrapperBase.CreateWrapper<Torderel.Pws.Lug.Wrap.VORG.VgNeuanlageMitarbeiterParamIn>(); }
    }

}
