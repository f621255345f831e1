/*
 * Holds fixed string labels that callers use to tag trace output.
 */
namespace Torderel.Pws.Lug.Cnet
{
    public static class TraceCategories
    {
        /// <summary>
        /// Const values are copied into calling assemblies, so changing one requires recompiling
        /// them.
        /// </summary>
        public const string LugEnvironment = "LugEnvironment";
        public const string LugIam = "LugIam";
    }
}
