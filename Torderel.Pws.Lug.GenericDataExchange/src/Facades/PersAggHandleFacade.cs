/*
 * Wraps a core aggregate handle so contract code can hold and pass it back without seeing the
 * wrapper type.
 */
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.Wrap.CIEL;

namespace Torderel.Pws.Lug.GenericDataExchange.Facades
{
    internal class PersAggHandleFacade : IPersAggHandle
    {
        public PersAggHandleFacade(CDLCIEL_HandleAggHandle instance)
        {
            Instance = instance;
        }

        public CDLCIEL_HandleAggHandle Instance { get; }
    }
}
