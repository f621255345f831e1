/*
 * The ids of the sort keys of the DT data types' aggregates (nations, cost centres, wage types). A selection
 * orders the records of a set by the key's attribute, as the engine's schema declares it.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
    public class DTDefines
    {
        public const short WRAP_Nationalitaet_DuevoKZ_KEY_ID = 201;
        public const short WRAP_Nationalitaet_Nationenschluessel_KEY_ID = 202;
        public const short WRAP_Kostenstelle_Kostenstellennummer_KEY_ID = 203;
        public const short WRAP_Lohnart_Lohnartnummer_KEY_ID = 204;

        protected DTDefines()
        {
        }
    }
}
