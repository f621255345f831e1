/*
 * Wraps a core resultset filter so contract code can pass it around without touching the wrapper
 * type.
 */
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.Wrap.CIEL;

namespace Torderel.Pws.Lug.GenericDataExchange.Facades
{
    internal class FilterFacade : IFilter
    {
        public FilterFacade(CDLCIEL_ResultsetFilter instance)
        {
            Instance = instance;
        }

        public CDLCIEL_ResultsetFilter Instance { get; }
    }
}
