/*
 * Logging category names as constants; Critical and Error append a dotted suffix to Root.
 */
namespace Torderel.Pws.Lug.DalvaTor
{
    internal static class TraceCategories
    {
        public const string Root = "Torderel.Pws.Lug.DalvaTor";
        public const string Critical = "Torderel.Pws.Lug.DalvaTor.Critical";
        public const string Error = "Torderel.Pws.Lug.DalvaTor.Error";

    }

}
