/*
 * Turns one encrypted export file into its plain text using a password; the presenter writes that
 * text as the output file.
 */
namespace ArchivDecryptNet.Interface
{
    internal interface IExportDecryptor
    {
        string DecryptCsvFile(string path, string pwd);
    }
}
