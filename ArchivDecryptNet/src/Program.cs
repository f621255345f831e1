/*
 * Start of the decrypt tool: creates the main window and its presenter, which runs the window.
 */
namespace ArchivDecryptNet
{
    using System;
    using System.Windows.Forms;

    using ArchivDecryptNet.Presentation;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            new MainArchivDecryptPresenter(new MainArchivDecryptView()).LoadView();
        }
    }
}
