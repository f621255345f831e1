/*
 * The ids of the sort keys of the DT data types' aggregates (nations, cost centres, wage types). A selection
 * orders the records of a set by the key's attribute, as the engine's schema declares it.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
    public class DTDefines
    {
        public static OM.OMKeyId WRAP_Nationalitaet_DuevoKZ_KEY_ID { get { return OM.OMPersAgg.NewKey(201); } }
        public static OM.OMKeyId WRAP_Nationalitaet_Nationenschluessel_KEY_ID { get { return OM.OMPersAgg.NewKey(202); } }
        public static OM.OMKeyId WRAP_Kostenstelle_Kostenstellennummer_KEY_ID { get { return OM.OMPersAgg.NewKey(203); } }
        public static OM.OMKeyId WRAP_Lohnart_Lohnartnummer_KEY_ID { get { return OM.OMPersAgg.NewKey(204); } }

        protected DTDefines()
        {
        }
    }
}
