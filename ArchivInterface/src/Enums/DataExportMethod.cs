using System.ComponentModel;

namespace ArchivInterface.Enums
{
    /// <summary>
    /// Indicates the export method the user has selected.
    /// </summary>
    public enum DataExportMethod
    {
        /// <summary>
        /// The user selected the default method of export.
        /// </summary>
        [Description("DLS-Bausteine")]
        Dls,

        /// <summary>
        /// The user selected the advanced method of exporting.
        /// </summary>
        [Description("Optionale Bausteine")]
        Gdpdu,

        /// <summary>
        /// The user selected to export selections.
        /// </summary>
        [Description("Selektionen")]
        Selections,

        /// <summary>
        /// The DLS modules, as the export API names them.
        /// </summary>
        DlsExport = Dls,

        /// <summary>
        /// The optional (GDPdU) modules, as the export API names them.
        /// </summary>
        GdpduExport = Gdpdu,

        /// <summary>
        /// Every table of the raw data (export of a whole disc).
        /// </summary>
        Standard = 3,

        /// <summary>
        /// Only the JSON tables of the raw data.
        /// </summary>
        OnlyJson = 4
    }
}
