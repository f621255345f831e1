/*
 * The other halves of the PS wrappers: each accessor gives the wrapper of an attribute, part, set or connection
 * of the aggregate, bound to the record the aggregate stands on, so reading and assigning through it reads and
 * changes that record; Save writes it.
 */
using LugEngine;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class HistPersAggWrapper
    {
        /// <summary>
        /// The month the record is valid from.
        /// </summary>
        public DT.Abrechnungsdatum Gueltig_ab
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("Gueltig_ab", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
    }

    public partial class MitarbeiteranschriftBasisNativeBase
    {
        public DT.Text40 Anschriftenzusatz
            { get { return Own<DT.Text40>(Native<Aggregate>().Member("Anschriftenzusatz", TypeChain(typeof(DT.Text40)))); } }
        public DT.PLZ_Ausland Duevo_PLZ
            { get { return Own<DT.PLZ_Ausland>(Native<Aggregate>().Member("Duevo_PLZ", TypeChain(typeof(DT.PLZ_Ausland)))); } }
        public DT.Hausnummer MA_Hausnr
            { get { return Own<DT.Hausnummer>(Native<Aggregate>().Member("MA_Hausnr", TypeChain(typeof(DT.Hausnummer)))); } }
        public DT.Ortsname34 MA_Ort
            { get { return Own<DT.Ortsname34>(Native<Aggregate>().Member("MA_Ort", TypeChain(typeof(DT.Ortsname34)))); } }
        public DT.Strassenname MA_Strasse
            { get { return Own<DT.Strassenname>(Native<Aggregate>().Member("MA_Strasse", TypeChain(typeof(DT.Strassenname)))); } }
    }

    public partial class StammdatenProtOBHookWrapper
    {
        /// <summary>
        /// A hook that records the changes of a mask's property page: mask id at 0, page index at 4, the flag
        /// at 8.
        /// </summary>
        public static PS.CDlPsStammdatenProtOBHook CreateInstance(int maskId, int indexPp, bool protocolAll)
        {
            PS.CDlPsStammdatenProtOBHook hook = CreateWrapper<PS.CDlPsStammdatenProtOBHook>();
            Block block = hook.Native<Block>();
            block.WriteInt32(0, maskId);
            block.WriteInt32(4, indexPp);
            block.WriteByte(8, (byte)(protocolAll ? 1 : 0));
            return hook;
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class AusfallschluesselWrapper
    {
        /// <summary>
        /// The reasons for absence the engine knows, the values of its data type Ausfallschluessel: the short
        /// text (at 0) and the additional sickness details (at 48, none).
        /// </summary>
        public static System.Collections.Generic.ICollection<PS.MDT_Ausfallschluessel.ASF_PseudoAttr> GetArrPseudoAttr()
        {
            DataTypeDef dataType = Schema.Current.DataType("Ausfallschluessel");
            System.Collections.Generic.List<PS.MDT_Ausfallschluessel.ASF_PseudoAttr> attributes = new System.Collections.Generic.List<PS.MDT_Ausfallschluessel.ASF_PseudoAttr>();
            foreach (EnumValueDef value in dataType == null ? new System.Collections.Generic.List<EnumValueDef>() : dataType.Values)
            {
                PS.MDT_Ausfallschluessel.ASF_PseudoAttr attribute = CreateWrapper<PS.MDT_Ausfallschluessel.ASF_PseudoAttr>();
                attribute.Native<Block>().WriteString(0, value.Short);
                attributes.Add(attribute);
            }
            return attributes;
        }
    }

    public partial class MitarbeiterWrapper
    {
        /// <summary>
        /// Attaches the employee to a set (a client's employees): it then moves over the records of that set.
        /// </summary>
        public void Attach(OM.OMStorableSet set)
            { Native<Cursor>().Attach(NativeOf<OwnerSet>(set)); }
    }

    public partial class MaAuswahlViewWrapper
    {
        public void Attach(OM.OMStorableSet set)
            { Native<Cursor>().Attach(NativeOf<OwnerSet>(set)); }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Selecting a position by a key without the update flag, as the callers write it; the flag is not
    /// looked at.
    /// </summary>
    public partial class MitarbeiterWrapper
    {
        public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr)
            { return CastWrapper<OM.OMPersAgg>(this, false).SelectPosition(pos, keyNr); }
    }

    public partial class MaAuswahlViewWrapper
    {
        public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr)
            { return CastWrapper<OM.OMPersAgg>(this, false).SelectPosition(pos, keyNr); }
    }

    public partial class BetriebsstaetteNativeWrapper
    {
        public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr)
            { return CastWrapper<OM.OMPersAgg>(this, false).SelectPosition(pos, keyNr); }
    }

    public partial class KostenstelleHandle
    {
        public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr)
            { return CastWrapper<OM.OMPersAgg>(this, false).SelectPosition(pos, keyNr); }
    }

    public partial class LohnartAllgemeinWrapper
    {
        public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr)
            { return CastWrapper<OM.OMPersAgg>(this, false).SelectPosition(pos, keyNr); }
    }

    public partial class GesKkZuordnungNativeWrapper
    {
        public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr)
            { return CastWrapper<OM.OMPersAgg>(this, false).SelectPosition(pos, keyNr); }
    }
}
