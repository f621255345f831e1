/*
 * Chooses which of the three field ids of a field info attribute applies to an execution mode.
 * Classic read uses the read id, classic delete the delete id, and every other mode falls back to
 * the write id.
 */
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal static class LugFieldInfoAttributeExtension
    {
        public static int GetFieldIdForRequestMode(this LugFieldInfoAttribute attr, ExecutionModes executionMode)
        {
            switch (executionMode)
            {
                case ExecutionModes.ClassicRead:
                    return attr.FieldIdForReadRequest;
                case ExecutionModes.ClassicDelete:
                    return attr.FieldIdForDeleteRequest;
                default:
                    return attr.FieldIdForWriteRequest;
            }
        }
    }
}
