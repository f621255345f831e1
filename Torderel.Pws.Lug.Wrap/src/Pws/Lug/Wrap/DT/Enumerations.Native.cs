/*
 * The values of the enumeration types as their EValues: an undefined value reads as EValueUndefined (32767).
 */
namespace Torderel.Pws.Lug.Wrap
{
    public partial class AenderungsquelleWrapperBase
    {

        /// <summary>
        /// Reads the code through the shared EnumValue helper, typed as this wrapper's own EValues,
        /// so callers compare against named members rather than raw integers.
        /// </summary>
        public Torderel.Pws.Lug.Wrap.DT.Aenderungsquelle.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Aenderungsquelle.EValues>(); }
        /// <summary>
        /// Stores the member's integer code; AenderungsquelleWrapperBase.CreateInstance calls this
        /// right after creating an empty wrapper, so the factory's result already holds the given
        /// change source.
        /// </summary>
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Aenderungsquelle.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class ContractTypeHandle
    {
        public Torderel.Pws.Lug.Wrap.DT.Art_der_Vertragsform.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Art_der_Vertragsform.EValues>(); }
        /// <summary>
        /// The cast passes the enum's underlying int, so any EValues value, including one that
        /// names no member, reaches AssignEnumValue as its plain number.
        /// </summary>
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Art_der_Vertragsform.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class BgsBaWrapper
    {
        /// <summary>
        /// The four BGS wrappers below follow the same pairing; each reads and writes only its own
        /// EValues type, so a code from one BGS enum has to be cast explicitly before it can be
        /// assigned to another.
        /// </summary>
        public Torderel.Pws.Lug.Wrap.DT.BGS_BA.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.BGS_BA.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.BGS_BA.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class BgsKvWrapper
    {
        public Torderel.Pws.Lug.Wrap.DT.BGS_KV.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.BGS_KV.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.BGS_KV.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class BgsPvWrapper
    {
        public Torderel.Pws.Lug.Wrap.DT.BGS_PV.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.BGS_PV.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.BGS_PV.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class BgsRvWrapper
    {
        public Torderel.Pws.Lug.Wrap.DT.BGS_RV.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.BGS_RV.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.BGS_RV.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class ElsterKennzeichenArbeitgeberHandle
    {
        /// <summary>
        /// Same read path as the other enumeration wrappers; the result is compared by its integer
        /// code, not by the member's name.
        /// </summary>
        public Torderel.Pws.Lug.Wrap.DT.ElsterII_Kennzeichen_Arbeitgeber.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.ElsterII_Kennzeichen_Arbeitgeber.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.ElsterII_Kennzeichen_Arbeitgeber.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class FaktorschluesselWrapper
    {
        /// <summary>
        /// In Faktorschluessel.EValues, Eins to Zehn share the codes 1 to 10 with e_ST01 to e_TG05,
        /// so a read code of 1 equals both e_ST01 and Eins, and a comparison cannot tell which name
        /// was assigned.
        /// </summary>
        public Torderel.Pws.Lug.Wrap.DT.Faktorschluessel.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Faktorschluessel.EValues>(); }
        /// <summary>
        /// Assign(EValues.Eins) and Assign(EValues.e_ST01) both pass 1 and so store the same code.
        /// </summary>
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Faktorschluessel.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class HoechsterAusbildungsabschlussHandle
    {
        public Torderel.Pws.Lug.Wrap.DT.Hoechster_Ausbildungsabschluss.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Hoechster_Ausbildungsabschluss.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Hoechster_Ausbildungsabschluss.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class HighestSchoolLeavingHandle
    {
        public Torderel.Pws.Lug.Wrap.DT.Hoechster_Schulabschluss.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Hoechster_Schulabschluss.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Hoechster_Schulabschluss.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class JahresmonatNativeWrapper
    {
        /// <summary>
        /// Value() gives the month's number as a short through GetNumber; this gives it typed as
        /// the Jahresmonat enum, the type that DatumNativeWrapper.liefere_Monat produces.
        /// </summary>
        public Torderel.Pws.Lug.Wrap.DT.Jahresmonat.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Jahresmonat.EValues>(); }
        /// <summary>
        /// A value cast from a number outside the declared months, such as EValueUndefined, is
        /// passed on unchanged as that number.
        /// </summary>
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Jahresmonat.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class KonfessionWrapper
    {
        public Torderel.Pws.Lug.Wrap.DT.Konfession.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Konfession.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Konfession.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class MitarbeitertypHandle
    {
        public Torderel.Pws.Lug.Wrap.DT.Mitarbeitertyp.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Mitarbeitertyp.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Mitarbeitertyp.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class PersonengeschlechtHandle
    {
        /// <summary>
        /// Like the other readers, this returns whatever code the helper yields; callers switching
        /// over the result need a default branch for codes with no member.
        /// </summary>
        public Torderel.Pws.Lug.Wrap.DT.Personengeschlecht.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Personengeschlecht.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Personengeschlecht.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class PersonengruppenschluesselNativeBase
    {
        public Torderel.Pws.Lug.Wrap.DT.Personengruppenschluessel.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Personengruppenschluessel.EValues>(); }
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Personengruppenschluessel.EValues value)
            { AssignEnumValue((int)value); }
    }

    public partial class ZahlungsweiseHandle
    {
        public Torderel.Pws.Lug.Wrap.DT.Zahlungsweise.EValues GetValue()
            { return EnumValue<Torderel.Pws.Lug.Wrap.DT.Zahlungsweise.EValues>(); }
        /// <summary>
        /// As with every Assign here, the wrapper keeps no copy of the enum value; a later read
        /// goes back through EnumValue.
        /// </summary>
        public void Assign(Torderel.Pws.Lug.Wrap.DT.Zahlungsweise.EValues value)
            { AssignEnumValue((int)value); }
    }
}
