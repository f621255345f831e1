/*
 * Help file name and the topic page that the help button opens in it.
 */
namespace ArchivDecryptNet
{
    internal static class LaHelpFile
    {
        public const string LaHelpFileName = "LoArchiv.chm";
        public const string ArchivDecryptTopicName = "IDD_ARCHIVDECRYPT_DIALOG.htm";
    }
}
