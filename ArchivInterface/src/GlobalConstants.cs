/*
 * Holds one constant version string that the whole assembly shares.
 */
namespace ArchivInterface
{
    public static class GlobalConstants
    {
        public const string LaVersion = "7.41";
    }
}
