/*
 * The other half of PSDefines: the ids of the sort keys of the PS aggregates. A selection orders the records of
 * a set by the key's attribute, as the engine's schema declares it.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    public partial class PSDefines
    {
        public const short WRAP_Betriebsstaette_Betriebsstaettennummer_KEY_ID = 101;
        public const short WRAP_Ges_KK_Zuordnung_Krankenkasse_KEY_ID = 102;
        public const short WRAP_LohnartNameHistorie_Gueltig_ab_KEY_ID = 103;
    }
}
