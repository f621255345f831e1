/*
 * Kinds of raw data present, with explicit integer values; NoData is the only negative one.
 */
namespace ArchivInterface.Enums
{
    public enum RawDataFormat
    {
        NoData = -1,
        Template = 0,
        GdpduAndDls = 1,
        DlsOnly = 2,
        Managed = 3,
        Unknown = 4
    }
}
