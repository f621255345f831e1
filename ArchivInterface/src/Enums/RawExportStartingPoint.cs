/*
 * Where a raw export begins, either from the application or from the disc, with eUnknown for when
 * neither applies.
 */
namespace ArchivInterface.Enums
{
    /// <summary>
    /// The starting point of the export.
    /// </summary>
    public enum RawExportStartingPoint
    {
        /// <summary>
        /// If <see cref="DataExportMethod">DataExportMethod</see> is Gdpdu, Selections or no data.
        /// </summary>
        eApp,

        /// <summary>
        /// When in Template mode.
        /// </summary>
        eDisc,

        eUnknown
    }
}
