/*
 * The processes that the data exchange (011) runs and the fields of their parameter records: a new employee
 * (VgNeuanlageMitarbeiter) and the import of instant registrations (VgLugovSofortmeldungImportieren). A process
 * is an engine process that runs the engine's work of its class with its parameter records; the fields are
 * values and parts of those records (flags as 1 and 0). The list of an import's registrations is an engine
 * vector whose handle the record keeps, so the process finds it.
 */
using LugEngine;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class VgNeuanlageMitarbeiterParamInWrapper
    {
        /// <summary>
        /// Part is used here, not Member, because the field is a nested parameter record of a VAST
        /// type rather than a single DT value. The part is looked up again by its quoted name on
        /// every read.
        /// </summary>
        public VAST.VaParamInNeuanlageMitarbeiter m_ParamInNeuanlageMa
            { get { return Own<VAST.VaParamInNeuanlageMitarbeiter>(Native<Aggregate>().Part("m_ParamInNeuanlageMa", TypeChain(typeof(VAST.VaParamInNeuanlageMitarbeiter)))); } }
        /// <summary>
        /// MandantParamBase.m_ParamOB reads the same SADT part type under the same field name, each
        /// in its own record.
        /// </summary>
        public SADT.SerAbleObParameterBnrMdt m_ParamOB
            { get { return Own<SADT.SerAbleObParameterBnrMdt>(Native<Aggregate>().Part("m_ParamOB", TypeChain(typeof(SADT.SerAbleObParameterBnrMdt)))); } }
    }

    public partial class SerializableParameterBase
    {
        /// <summary>
        /// The consultant and client numbers can only be read here, with no setter. Each get does a
        /// fresh Member lookup and wraps the result with Own.
        /// </summary>
        public DT.Beraternummer m_Beraternummer
            { get { return Own<DT.Beraternummer>(Native<Aggregate>().Member("m_Beraternummer", TypeChain(typeof(DT.Beraternummer)))); } }
        public DT.Mandantennummer m_Mandantennummer
            { get { return Own<DT.Mandantennummer>(Native<Aggregate>().Member("m_Mandantennummer", TypeChain(typeof(DT.Mandantennummer)))); } }
    }

    public partial class NeuanlageParamBase
    {
        /// <summary>
        /// The new-employee fields all follow one pattern: a Member lookup by the quoted field name
        /// with the type chain of the property's DT type, wrapped by Own. The quoted string is the
        /// only link between property and record field, so renaming the property leaves the field
        /// as it was. Changing the property type needs the same change in the TypeChain argument.
        /// </summary>
        public DT.Abrechnungsdatum m_AktuellerMonat
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("m_AktuellerMonat", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
        public DT.Personalnummer m_PersNr
            { get { return Own<DT.Personalnummer>(Native<Aggregate>().Member("m_PersNr", TypeChain(typeof(DT.Personalnummer)))); } }
        public DT.Vornamen m_Vorname
            { get { return Own<DT.Vornamen>(Native<Aggregate>().Member("m_Vorname", TypeChain(typeof(DT.Vornamen)))); } }
        public DT.Nachnamen m_Familienname
            { get { return Own<DT.Nachnamen>(Native<Aggregate>().Member("m_Familienname", TypeChain(typeof(DT.Nachnamen)))); } }
        /// <summary>
        /// The entry date is a DT.Datum, while the two months (m_AktuellerMonat,
        /// m_ErsterAbzurechnMonat) are DT.Abrechnungsdatum. Keep the TypeChain argument in step
        /// with the declared type when either changes.
        /// </summary>
        public DT.Datum m_Eintritt
            { get { return Own<DT.Datum>(Native<Aggregate>().Member("m_Eintritt", TypeChain(typeof(DT.Datum)))); } }
        public DT.Abrechnungsdatum m_ErsterAbzurechnMonat
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("m_ErsterAbzurechnMonat", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
        public DT.Mitarbeitertyp m_Mitarbeitertyp
            { get { return Own<DT.Mitarbeitertyp>(Native<Aggregate>().Member("m_Mitarbeitertyp", TypeChain(typeof(DT.Mitarbeitertyp)))); } }
        public DT.Betriebsstaettennr m_BetriebsstaettenNr
            { get { return Own<DT.Betriebsstaettennr>(Native<Aggregate>().Member("m_BetriebsstaettenNr", TypeChain(typeof(DT.Betriebsstaettennr)))); } }
        /// <summary>
        /// m_LandWohnortKennz with m_StrasseWohnort through m_AnschriftenzusatzWohnort form the
        /// residence address. ImportSofortmeldungParamBase uses the same DT types under other
        /// names: m_LandAnschrift, m_Strasse, m_Hausnummer, m_Plz, m_Ort, m_Anschriftenzusatz.
        /// </summary>
        public DT.Nationalitaetskennzeichen m_LandWohnortKennz
            { get { return Own<DT.Nationalitaetskennzeichen>(Native<Aggregate>().Member("m_LandWohnortKennz", TypeChain(typeof(DT.Nationalitaetskennzeichen)))); } }
        public DT.Strassenname m_StrasseWohnort
            { get { return Own<DT.Strassenname>(Native<Aggregate>().Member("m_StrasseWohnort", TypeChain(typeof(DT.Strassenname)))); } }
        public DT.Hausnummer m_HausnummerWohnort
            { get { return Own<DT.Hausnummer>(Native<Aggregate>().Member("m_HausnummerWohnort", TypeChain(typeof(DT.Hausnummer)))); } }
        public DT.PLZ_Ausland m_PLZWohnort
            { get { return Own<DT.PLZ_Ausland>(Native<Aggregate>().Member("m_PLZWohnort", TypeChain(typeof(DT.PLZ_Ausland)))); } }
        public DT.Ortsname34 m_OrtWohnort
            { get { return Own<DT.Ortsname34>(Native<Aggregate>().Member("m_OrtWohnort", TypeChain(typeof(DT.Ortsname34)))); } }
        public DT.Text40 m_AnschriftenzusatzWohnort
            { get { return Own<DT.Text40>(Native<Aggregate>().Member("m_AnschriftenzusatzWohnort", TypeChain(typeof(DT.Text40)))); } }
        /// <summary>
        /// The insurance number has its own DT.SV_Nummer type, while the EU number next to it is
        /// kept as plain DT.Text20.
        /// </summary>
        public DT.SV_Nummer m_Versicherungsnummer
            { get { return Own<DT.SV_Nummer>(Native<Aggregate>().Member("m_Versicherungsnummer", TypeChain(typeof(DT.SV_Nummer)))); } }
        public DT.Text20 m_VersicherungsnummerEU
            { get { return Own<DT.Text20>(Native<Aggregate>().Member("m_VersicherungsnummerEU", TypeChain(typeof(DT.Text20)))); } }
        public DT.Personengeschlecht m_Geschlecht
            { get { return Own<DT.Personengeschlecht>(Native<Aggregate>().Member("m_Geschlecht", TypeChain(typeof(DT.Personengeschlecht)))); } }
        /// <summary>
        /// Nationality and country of birth (m_GeburtslandNr) are both DT.ShortNumber3, unlike the
        /// residence country, which is a DT.Nationalitaetskennzeichen.
        /// </summary>
        public DT.ShortNumber3 m_Staatsangehoerigkeit
            { get { return Own<DT.ShortNumber3>(Native<Aggregate>().Member("m_Staatsangehoerigkeit", TypeChain(typeof(DT.ShortNumber3)))); } }
        public DT.Nachnamen m_Geburtsname
            { get { return Own<DT.Nachnamen>(Native<Aggregate>().Member("m_Geburtsname", TypeChain(typeof(DT.Nachnamen)))); } }
        public DT.Geburtsdatum m_Geburtstag
            { get { return Own<DT.Geburtsdatum>(Native<Aggregate>().Member("m_Geburtstag", TypeChain(typeof(DT.Geburtsdatum)))); } }
        public DT.Ortsname34 m_Geburtsort
            { get { return Own<DT.Ortsname34>(Native<Aggregate>().Member("m_Geburtsort", TypeChain(typeof(DT.Ortsname34)))); } }
        public DT.ShortNumber3 m_GeburtslandNr
            { get { return Own<DT.ShortNumber3>(Native<Aggregate>().Member("m_GeburtslandNr", TypeChain(typeof(DT.ShortNumber3)))); } }
    }

    public partial class VgLugovSofortmeldungImportierenParamInWrapper
    {
        /// <summary>
        /// The import's month lies in the process record itself. The client number and the list of
        /// registrations are reached through the m_ParamImportiereSofortmeldungMdt part.
        /// </summary>
        public DT.Abrechnungsdatum m_Monat
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("m_Monat", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
        /// <summary>
        /// The part's type name matches the native type that MandantParamBase holds.
        /// MandantParamBase is where m_ParamOB and the registration list are read.
        /// </summary>
        public VAST.VaParamInImportiereSofortmeldungMandant m_ParamImportiereSofortmeldungMdt
            { get { return Own<VAST.VaParamInImportiereSofortmeldungMandant>(Native<Aggregate>().Part("m_ParamImportiereSofortmeldungMdt", TypeChain(typeof(VAST.VaParamInImportiereSofortmeldungMandant)))); } }
    }

    public partial class MandantParamBase
    {
        public SADT.SerAbleObParameterBnrMdt m_ParamOB
            { get { return Own<SADT.SerAbleObParameterBnrMdt>(Native<Aggregate>().Part("m_ParamOB", TypeChain(typeof(SADT.SerAbleObParameterBnrMdt)))); } }
    }

    public partial class ImportSofortmeldungParamBase
    {
        /// <summary>
        /// A single registration of the import. Its fields mirror NeuanlageParamBase under other
        /// names, for example m_Nachname for m_Familienname, m_Vsnr for m_Versicherungsnummer and
        /// m_Geburtsdatum for m_Geburtstag. It adds m_RZID, m_Betriebsnummer, the trigger date and
        /// the name parts.
        /// </summary>
        public DT.Personalnummer m_Mitarbeiternummer
            { get { return Own<DT.Personalnummer>(Native<Aggregate>().Member("m_Mitarbeiternummer", TypeChain(typeof(DT.Personalnummer)))); } }
        public DT.Vornamen m_Vorname
            { get { return Own<DT.Vornamen>(Native<Aggregate>().Member("m_Vorname", TypeChain(typeof(DT.Vornamen)))); } }
        public DT.Nachnamen m_Nachname
            { get { return Own<DT.Nachnamen>(Native<Aggregate>().Member("m_Nachname", TypeChain(typeof(DT.Nachnamen)))); } }
        /// <summary>
        /// m_RZID is a DT.LongNumber9, the same type in which VgBasisWrapper.LiefereVorgangsNummer
        /// returns the process number.
        /// </summary>
        public DT.LongNumber9 m_RZID
            { get { return Own<DT.LongNumber9>(Native<Aggregate>().Member("m_RZID", TypeChain(typeof(DT.LongNumber9)))); } }
        public DT.Datum m_Beschaeftigungsbeginn
            { get { return Own<DT.Datum>(Native<Aggregate>().Member("m_Beschaeftigungsbeginn", TypeChain(typeof(DT.Datum)))); } }
        public DT.Betriebsstaettennr m_Betriebsstaettennr
            { get { return Own<DT.Betriebsstaettennr>(Native<Aggregate>().Member("m_Betriebsstaettennr", TypeChain(typeof(DT.Betriebsstaettennr)))); } }
        public DT.Betriebsnummer m_Betriebsnummer
            { get { return Own<DT.Betriebsnummer>(Native<Aggregate>().Member("m_Betriebsnummer", TypeChain(typeof(DT.Betriebsnummer)))); } }
        public DT.ShortNumber3 m_Staatsangehoerigkeit
            { get { return Own<DT.ShortNumber3>(Native<Aggregate>().Member("m_Staatsangehoerigkeit", TypeChain(typeof(DT.ShortNumber3)))); } }
        public DT.Datum m_AusloesezeitpunktSofortmeldung
            { get { return Own<DT.Datum>(Native<Aggregate>().Member("m_AusloesezeitpunktSofortmeldung", TypeChain(typeof(DT.Datum)))); } }
        public DT.Namenszusatz m_Namenszusatz
            { get { return Own<DT.Namenszusatz>(Native<Aggregate>().Member("m_Namenszusatz", TypeChain(typeof(DT.Namenszusatz)))); } }
        public DT.Akademischer_Grad m_Titel
            { get { return Own<DT.Akademischer_Grad>(Native<Aggregate>().Member("m_Titel", TypeChain(typeof(DT.Akademischer_Grad)))); } }
        public DT.Vorsatzwort m_Vorsatzwort
            { get { return Own<DT.Vorsatzwort>(Native<Aggregate>().Member("m_Vorsatzwort", TypeChain(typeof(DT.Vorsatzwort)))); } }
        public DT.SV_Nummer m_Vsnr
            { get { return Own<DT.SV_Nummer>(Native<Aggregate>().Member("m_Vsnr", TypeChain(typeof(DT.SV_Nummer)))); } }
        public DT.Personengeschlecht m_Geschlecht
            { get { return Own<DT.Personengeschlecht>(Native<Aggregate>().Member("m_Geschlecht", TypeChain(typeof(DT.Personengeschlecht)))); } }
        public DT.Nachnamen m_Geburtsname
            { get { return Own<DT.Nachnamen>(Native<Aggregate>().Member("m_Geburtsname", TypeChain(typeof(DT.Nachnamen)))); } }
        /// <summary>
        /// The birth-name parts use the same DT types as the current-name parts m_Vorsatzwort and
        /// m_Namenszusatz. Their quoted field names must be kept exactly as written.
        /// </summary>
        public DT.Vorsatzwort m_VorsatzwortGeb
            { get { return Own<DT.Vorsatzwort>(Native<Aggregate>().Member("m_VorsatzwortGeb", TypeChain(typeof(DT.Vorsatzwort)))); } }
        public DT.Namenszusatz m_NamensatzGeb
            { get { return Own<DT.Namenszusatz>(Native<Aggregate>().Member("m_NamensatzGeb", TypeChain(typeof(DT.Namenszusatz)))); } }
        public DT.Geburtsdatum m_Geburtsdatum
            { get { return Own<DT.Geburtsdatum>(Native<Aggregate>().Member("m_Geburtsdatum", TypeChain(typeof(DT.Geburtsdatum)))); } }
        public DT.Ortsname34 m_Geburtsort
            { get { return Own<DT.Ortsname34>(Native<Aggregate>().Member("m_Geburtsort", TypeChain(typeof(DT.Ortsname34)))); } }
        public DT.ShortNumber3 m_Geburtsland
            { get { return Own<DT.ShortNumber3>(Native<Aggregate>().Member("m_Geburtsland", TypeChain(typeof(DT.ShortNumber3)))); } }
        public DT.Text20 m_EuropaeischeVsnr
            { get { return Own<DT.Text20>(Native<Aggregate>().Member("m_EuropaeischeVsnr", TypeChain(typeof(DT.Text20)))); } }
        public DT.Strassenname m_Strasse
            { get { return Own<DT.Strassenname>(Native<Aggregate>().Member("m_Strasse", TypeChain(typeof(DT.Strassenname)))); } }
        public DT.Hausnummer m_Hausnummer
            { get { return Own<DT.Hausnummer>(Native<Aggregate>().Member("m_Hausnummer", TypeChain(typeof(DT.Hausnummer)))); } }
        public DT.Ortsname34 m_Ort
            { get { return Own<DT.Ortsname34>(Native<Aggregate>().Member("m_Ort", TypeChain(typeof(DT.Ortsname34)))); } }
        public DT.PLZ_Ausland m_Plz
            { get { return Own<DT.PLZ_Ausland>(Native<Aggregate>().Member("m_Plz", TypeChain(typeof(DT.PLZ_Ausland)))); } }
        public DT.Nationalitaetskennzeichen m_LandAnschrift
            { get { return Own<DT.Nationalitaetskennzeichen>(Native<Aggregate>().Member("m_LandAnschrift", TypeChain(typeof(DT.Nationalitaetskennzeichen)))); } }
        public DT.Text40 m_Anschriftenzusatz
            { get { return Own<DT.Text40>(Native<Aggregate>().Member("m_Anschriftenzusatz", TypeChain(typeof(DT.Text40)))); } }
    }

    public partial class VgNeuanlageMitarbeiterParamInWrapper
    {
        /// <summary>
        /// Stored as text through WrapperBase.Flag and SetFlag. The import's in-record has its own
        /// field of the same name, so setting one does not set the other.
        /// </summary>
        public bool m_bLaeuftInTransaktion { get { return Flag("m_bLaeuftInTransaktion"); } set { SetFlag("m_bLaeuftInTransaktion", value); } }
    }

    public partial class NeuanlageParamBase
    {
        /// <summary>
        /// Each of these switches reads true only when its field text is exactly "1". Any other
        /// text, such as "true", reads false, so write them only through the setters.
        /// </summary>
        public bool m_bELStAMDurchfuehren { get { return Flag("m_bELStAMDurchfuehren"); } set { SetFlag("m_bELStAMDurchfuehren", value); } }
        public bool m_bSofortmeldungDurchfuehren { get { return Flag("m_bSofortmeldungDurchfuehren"); } set { SetFlag("m_bSofortmeldungDurchfuehren", value); } }
        public bool m_bVersicherungsnummerAbfragen { get { return Flag("m_bVersicherungsnummerAbfragen"); } set { SetFlag("m_bVersicherungsnummerAbfragen", value); } }
    }

    public partial class VgLugovSofortmeldungImportierenParamInWrapper
    {
        public bool m_bLaeuftInTransaktion { get { return Flag("m_bLaeuftInTransaktion"); } set { SetFlag("m_bLaeuftInTransaktion", value); } }
    }

    public partial class MandantParamBase
    {
        /// <summary>
        /// The registrations to import: a vector made at the first use, whose handle the record keeps.
        /// </summary>
        public VAST.XmlSerializeableVector_VaParamInImportiereSofortmeldung m_ImportwerteSofortmeldungListe
        {
            // The stored handle is read first, and a vector is made only when there is none. Later
            // reads therefore wrap the same vector, and registrations added through one read are
            // seen by the next.
            get
            {
                Aggregate record = Native<Aggregate>();
                // The record keeps the handle as decimal text. A null result means no vector has
                // been made for this record yet.
                string handle = record.GetText("m_ImportwerteSofortmeldungListe");
                if (handle != null)
                {
                    // Parsing and formatting both use the invariant culture, so the text
                    // round-trips. For example, the text "4096" becomes 4096L, which
                    // NativeHeap.HandleToPointer turns back into the vector's address. Text that
                    // is not an integer makes long.Parse throw.
                    return WrapperOf<VAST.XmlSerializeableVector_VaParamInImportiereSofortmeldung>(NativeHeap.HandleToPointer(long.Parse(handle, System.Globalization.CultureInfo.InvariantCulture)), false);
                }
                // The vector gets 20 and false. VectorWrapperBase.CreateInstance passes 20 and
                // true for a vector that deletes its elements, so this list does not delete the
                // registrations it holds when released.
                VAST.XmlSerializeableVector_VaParamInImportiereSofortmeldung vector = Own<VAST.XmlSerializeableVector_VaParamInImportiereSofortmeldung>(new Vector(TypeChain(typeof(VAST.XmlSerializeableVector_VaParamInImportiereSofortmeldung)), 20, false));
                // The handle is stored right after creation. Without it, the next read would find
                // no handle and make another, empty vector.
                record.SetText("m_ImportwerteSofortmeldungListe", NativeHeap.ToHandle(vector.GetWrappedNativeInstance()).ToString(System.Globalization.CultureInfo.InvariantCulture));
                return vector;
            }
        }
    }

    public partial class VgLugovSofortmeldungImportierenWrapper
    {
        /// <summary>
        /// Builds the engine process of the import from the native records of both parameter
        /// wrappers, in the order in, out. Both wrappers must already hold their records when this
        /// is called.
        /// </summary>
        public static VORG.VgLugovSofortmeldungImportieren CreateInstance(VORG.VgLugovSofortmeldungImportierenParamIn paramIn, VORG.VgLugovSofortmeldungImportierenParamOut paramOut)
            { return Own<VORG.VgLugovSofortmeldungImportieren>(new Process(TypeChain(typeof(VORG.VgLugovSofortmeldungImportieren)), NativeOf<Aggregate>(paramIn), NativeOf<Aggregate>(paramOut))); }
    }

    public abstract partial class WrapperBase
    {
        /// <summary>
        /// A flag of the record (1 or 0).
        /// </summary>
        internal bool Flag(string field)
            { return Native<Aggregate>().GetText(field) == "1"; }
        /// <summary>
        /// Writes "1" for true and "0" for false. These are the same two texts that the inline flag
        /// properties of ParameterBasisOutBase and WorkOrderParameterBase write, so both ways agree
        /// on a field.
        /// </summary>
        internal void SetFlag(string field, bool value)
            { Native<Aggregate>().SetText(field, value ? "1" : "0"); }
    }
}

namespace Torderel.Pws.Lug.Wrap.VORG
{
    /// <summary>
    /// The process that creates a new employee of a client.
    /// </summary>
    public class VgNeuanlageMitarbeiter : VgBasis
    {
        /// <summary>
        /// The constructor is protected, so instances come from CreateInstance, which wraps a new
        /// engine process.
        /// </summary>
        protected VgNeuanlageMitarbeiter() : base() { }

        /// <summary>
        /// Same pattern as the import process: the class's own type chain and the natives of the in
        /// and out records, in that order.
        /// </summary>
        public static VgNeuanlageMitarbeiter CreateInstance(VgNeuanlageMitarbeiterParamIn paramIn, VgNeuanlageMitarbeiterParamOut paramOut)
            { return Own<VgNeuanlageMitarbeiter>(new Process(TypeChain(typeof(VgNeuanlageMitarbeiter)), NativeOf<Aggregate>(paramIn), NativeOf<Aggregate>(paramOut))); }
    }

    public class VgNeuanlageMitarbeiterParamOut : VgNeuanlageMitarbeiterParamOutWrapper
    {
        private SADT.VgParameterBasisOut @base;

        protected VgNeuanlageMitarbeiterParamOut() : base() { }

        public SADT.VgParameterBasisOut Base { get { return @base; } }

        /// <summary>
        /// Disposes the base-parameter wrapper only when one is held. The null check lets an
        /// out-record without one be disposed.
        /// </summary>
        protected override void DisposeBaseTypes()
            { @base?.Dispose(); }

        /// <summary>
        /// Unlike the processes, the out-record wrapper is made by CreateWrapper with no native
        /// record passed in.
        /// </summary>
        public static VgNeuanlageMitarbeiterParamOut CreateInstance()
            { return CreateWrapper<VgNeuanlageMitarbeiterParamOut>(); }

        /// <summary>
        /// Whether the employee was created.
        /// </summary>
        public bool m_bErfolgreich { get { return Flag("m_bErfolgreich"); } set { SetFlag("m_bErfolgreich", value); } }
    }
}
