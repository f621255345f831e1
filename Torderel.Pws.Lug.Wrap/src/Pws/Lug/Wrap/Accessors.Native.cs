/*
 * The accessors of the payroll aggregates (generated from the attribute table of the engine's schema): each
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
        public DT.Beraternummer Beraternr
            { get { return Own<DT.Beraternummer>(Native<Aggregate>().Member("Beraternr", TypeChain(typeof(DT.Beraternummer)))); } }
        public DT.ZMSD_Nummer Mandant_ZMSD_Nr
            { get { return Own<DT.ZMSD_Nummer>(Native<Aggregate>().Member("Mandant_ZMSD_Nr", TypeChain(typeof(DT.ZMSD_Nummer)))); } }
        public DT.Mandantennummer MDT_Nr
            { get { return Own<DT.Mandantennummer>(Native<Aggregate>().Member("MDT_Nr", TypeChain(typeof(DT.Mandantennummer)))); } }
        public DT.ZMSD_MDTname Interner_Name
            { get { return Own<DT.ZMSD_MDTname>(Native<Aggregate>().Member("Interner_Name", TypeChain(typeof(DT.ZMSD_MDTname)))); } }
        public PS.OMTypedOwnerSet_Mitarbeiter Arbeitnehmer
            { get { return Own<PS.OMTypedOwnerSet_Mitarbeiter>(Native<Aggregate>().Set("Arbeitnehmer", TypeChain(typeof(PS.OMTypedOwnerSet_Mitarbeiter)))); } }
    }

    public partial class MitarbeiterWrapper
    {
        public DT.Personalnummer Mitarbeiternummer
            { get { return Own<DT.Personalnummer>(Native<Aggregate>().Member("Mitarbeiternummer", TypeChain(typeof(DT.Personalnummer)))); } }
        public PS.Mitarbeiter_Allgemein MA_Allgemeine_Daten
            { get { return Own<PS.Mitarbeiter_Allgemein>(Native<Aggregate>().Part("MA_Allgemeine_Daten", TypeChain(typeof(PS.Mitarbeiter_Allgemein)))); } }
        public PS.Abrechnungsdaten MA_Statistik
            { get { return Own<PS.Abrechnungsdaten>(Native<Aggregate>().Part("MA_Statistik", TypeChain(typeof(PS.Abrechnungsdaten)))); } }
    }

    public partial class AbrechnungsdatenWrapper
    {
        public PS.Mitarbeiterabrechnung_Steuer MA_Steuer
            { get { return Own<PS.Mitarbeiterabrechnung_Steuer>(Native<Aggregate>().Part("MA_Steuer", TypeChain(typeof(PS.Mitarbeiterabrechnung_Steuer)))); } }
    }

    public partial class MitarbeiterAllgemeinNativeBase
    {
        public PS.Personenname Name
            { get { return Own<PS.Personenname>(Native<Aggregate>().Part("Name", TypeChain(typeof(PS.Personenname)))); } }
        public DT.Geburtsdatum Geburtstag
            { get { return Own<DT.Geburtsdatum>(Native<Aggregate>().Member("Geburtstag", TypeChain(typeof(DT.Geburtsdatum)))); } }
        public PS.Mitarbeiteranschrift Adresse
            { get { return Own<PS.Mitarbeiteranschrift>(Native<Aggregate>().Part("Adresse", TypeChain(typeof(PS.Mitarbeiteranschrift)))); } }
    }

    public partial class PersonennameNativeBase
    {
        public DT.Vornamen Vorname
            { get { return Own<DT.Vornamen>(Native<Aggregate>().Member("Vorname", TypeChain(typeof(DT.Vornamen)))); } }
    }

    public partial class MitarbeiterabrechnungSteuerWrapper
    {
        public OM.OMHistCollection liefere_Hist_Array_StKl_KFB()
            { return Own<OM.OMHistCollection>(Native<Aggregate>().Set("StKl_KFB", TypeChain(typeof(OM.OMHistCollection)))); }
        public bool liefere_Hist_Array_StKl_KFB(DT.Abrechnungsdatum date, DT.Hist_StKl_KFB entry)
            { return Native<Aggregate>().LoadValidEntry("StKl_KFB", NativeOf<global::LugEngine.Value>(date).GetDate(), NativeOf<Aggregate>(entry)); }
        public bool hinzufuegen_Hist_Array_StKl_KFB(DT.Hist_StKl_KFB entry)
            { return Native<Aggregate>().AddEntry("StKl_KFB", NativeOf<Aggregate>(entry)); }
    }

    public partial class HistStklWrapper
    {
        public DT.Steuerklasse St_Klasse
            { get { return Own<DT.Steuerklasse>(Native<Aggregate>().Member("St_Klasse", TypeChain(typeof(DT.Steuerklasse)))); } }
    }

    public partial class MaAuswahlViewWrapper
    {
        public DT.Personalnummer Mitarbeiternummer
            { get { return Own<DT.Personalnummer>(Native<Aggregate>().Member("Mitarbeiternummer", TypeChain(typeof(DT.Personalnummer)))); } }
    }
}

