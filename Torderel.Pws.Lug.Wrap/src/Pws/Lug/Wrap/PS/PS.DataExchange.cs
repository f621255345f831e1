/*
 * The other halves of the PS wrappers that the data exchange (011) calls: the free personnel numbers and the
 * head office of a client, the record a connection points to (liefere_Verb...), attaching further aggregates to
 * their sets, the history id of a fixed payment and the change-protocol hook of a change source.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LugEngine;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class MandantNativeBase
    {
        /// <summary>
        /// The count lowest personnel numbers (1 to 99999) that no employee of the client has.
        /// </summary>
        public IList<int> querySqlNaechsteFreiePersonalnummer(int anzahl)
        {
            HashSet<string> used = new HashSet<string>((Native<Aggregate>().Record?.Set("Arbeitnehmer") ?? new List<Record>())
                .Select(r => r.Values.TryGetValue("Mitarbeiternummer", out string number) ? number : null));
            return Enumerable.Range(1, 99999).Where(n => !used.Any(u => Value.Same("Personalnummer", u, n.ToString(CultureInfo.InvariantCulture)))).Take(anzahl).ToList();
        }

        /// <summary>
        /// Positions the business unit on the client's head office, its business unit with the lowest number.
        /// </summary>
        public bool liefere_Hauptsitz(PS.Betriebsstaette betriebsstaette)
        {
            betriebsstaette.Attach(this.Betriebsstaetten);
            return betriebsstaette.SelectPosition(TL.EPosition.First, PS.PSDefines.WRAP_Betriebsstaette_Betriebsstaettennummer_KEY_ID) == TL.TLRV.DB_EOK;
        }
    }

    public partial class HistBetriebsstaetteNativeBase
    {
        public bool liefere_Verb_BS(PS.Betriebsstaette betriebsstaette)
            { return LoadConnected("Verb_BS", betriebsstaette); }
    }

    public partial class CostDistributionNativeWrapper
    {
        public bool liefere_Verb_Stammkostenstelle(PS.Kostenstelle kostenstelle)
            { return LoadConnected("Verb_Stammkostenstelle", kostenstelle); }
    }

    public partial class FestbeAbzugHandle
    {
        public bool liefere_VerbLA(PS.Lohnart lohnart)
            { return LoadConnected("VerbLA", lohnart); }
        /// <summary>
        /// Gives the fixed payment a new history id, the next free one in its set.
        /// </summary>
        public void CreateHistId()
            { Native<Cursor>().CreateHistId(); }
    }

    public partial class HistMitarbeiterGesKKWrapper
    {
        public bool liefere_VerbGKK(ZI.Krankenkasse krankenkasse)
            { return LoadConnected("VerbGKK", krankenkasse); }
    }

    public partial class GesKkZuordnungNativeWrapper
    {
        public bool liefere_Verb_Ges_KK(ZI.Krankenkasse krankenkasse)
            { return LoadConnected("Verb_Ges_KK", krankenkasse); }
    }

    public partial class MitarbeiterAllgemeinNativeBase
    {
        public bool liefere_VerbGebland(DT.Nationalitaet nationalitaet)
            { return LoadConnected("VerbGebland", nationalitaet); }
        public bool liefere_VerbStaatsang(DT.Nationalitaet nationalitaet)
            { return LoadConnected("VerbStaatsang", nationalitaet); }
    }

    public partial class MitarbeiteranschriftNativeBase
    {
        public bool liefere_VerbNation(DT.Nationalitaet nationalitaet)
            { return LoadConnected("VerbNation", nationalitaet); }
    }

    public partial class BetriebsstaetteNativeWrapper
    {
        public void Attach(OM.OMStorableSet set)
            { Native<Cursor>().Attach(NativeOf<OwnerSet>(set)); }
    }

    public partial class LohnartHandle
    {
        public void Attach(OM.OMStorableSet set)
            { Native<Cursor>().Attach(NativeOf<OwnerSet>(set)); }
    }

    public partial class StammdatenProtOBHookWrapper
    {
        /// <summary>
        /// A hook that records the changes made while it lives as changes of the source (its code at 12).
        /// </summary>
        public static PS.CDlPsStammdatenProtOBHook CreateInstance(DT.Aenderungsquelle changeSource)
        {
            PS.CDlPsStammdatenProtOBHook hook = CreateWrapper<PS.CDlPsStammdatenProtOBHook>();
            hook.Native<Block>().WriteInt32(12, (int)changeSource.GetValue());
            return hook;
        }
    }

    public abstract partial class WrapperBase
    {
        /// <summary>
        /// Positions the aggregate on the record that the connection at the path of this one points to;
        /// false when the connection is undefined or its record is gone.
        /// </summary>
        internal bool LoadConnected(string path, WrapperBase target)
            { return new Reference(Native<Aggregate>(), path, new[] { "OMCoPersAgg" }).Load(NativeOf<Cursor>(target)); }
    }
}
