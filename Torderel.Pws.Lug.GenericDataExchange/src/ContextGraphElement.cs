/*
 * Immutable pair of a business object's runtime type and its id, used as one link in the context
 * graph.
 */
using System;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal sealed class ContextGraphElement : IContextGraphElement
    {
        public string FilterId { get; }
        public Type DataType { get; }

        public ContextGraphElement(Type dataType, string filterId)
        {
            DataType = dataType;
            FilterId = filterId;
        }
    }
}
