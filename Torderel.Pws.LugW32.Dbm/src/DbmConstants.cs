/*
 * Trace categories and topic names that the module's classes use under short names: the DBM topic, the
 * component categories of the stream work item and the composite packages, and the import's categories.
 */
namespace Torderel.Pws.Lug.Bazi
{
    internal static class DbmConstants
    {
        public const string DbmTopic = "Torderel.Pws.LugW32.Dbm";
    }

    internal static class Components
    {
        public const string Dbm = "Torderel.Pws.LugW32.Dbm";
        public const string DbmCritical = "Torderel.Pws.LugW32.Dbm.Critical";
    }

    internal static class TraceCategories
    {
        public const string Bazi = "Torderel.Pws.LugW32.Dbm";
        public const string DefaultBazi = "Torderel.Pws.LugW32.Dbm.Default";
        public const string Error = "Torderel.Pws.LugW32.Dbm.Error";
        public const string Critical = "Torderel.Pws.LugW32.Dbm.Critical";
    }
}
