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
        Selections
    }
}
