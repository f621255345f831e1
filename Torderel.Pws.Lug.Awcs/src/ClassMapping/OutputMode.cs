/*
 * What JasperService does with a created PDF, by the execution mode number of JasperMetaInfo.
 */
namespace Torderel.Pws.Lug.Awcs.ClassMapping
{
    public enum OutputMode
    {
        /// <summary>Write the PDF to the temp folder and open it in the default viewer.</summary>
        OpenPDF = 1,

        /// <summary>Write the PDF to the export path, or to the file chosen in a save dialog.</summary>
        SaveToFile = 2,
    }
}
