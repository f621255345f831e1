/*
 * The other half of PSDefines: the ids of the sort keys of the PS aggregates. A selection orders the records of
 * a set by the key's attribute, as the engine's schema declares it.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    public partial class PSDefines
    {
        public static OM.OMKeyId WRAP_Betriebsstaette_Betriebsstaettennummer_KEY_ID { get { return OM.OMPersAgg.NewKey(101); } }
        public static OM.OMKeyId WRAP_Ges_KK_Zuordnung_Krankenkasse_KEY_ID { get { return OM.OMPersAgg.NewKey(102); } }
        public static OM.OMKeyId WRAP_LohnartNameHistorie_Gueltig_ab_KEY_ID { get { return OM.OMPersAgg.NewKey(103); } }
    }
}
