/*
 * Info box of the decrypt tool: program name and version, closed with OK.
 */
namespace ArchivDecryptNet
{
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public class AboutArchivDecryptView : Form
    {
        public AboutArchivDecryptView()
        {
            // The button's DialogResult makes a click close the dialog with OK when it is shown
            // modally. Because it is also the AcceptButton, pressing Enter does the same.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(197, 60), Size = new Size(75, 23) };
            this.Text = "Info";
            this.ClientSize = new Size(284, 95);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = ok;
            // The version comes from the assembly that holds this form. The "\n" puts it on a
            // second line of the label.
            this.Controls.Add(new Label
            {
                Text = "Archiv entschlüsseln" + "\nVersion " + Assembly.GetExecutingAssembly().GetName().Version,
                Location = new Point(12, 12),
                Size = new Size(260, 40),
            });
            this.Controls.Add(ok);
        }
    }
}
