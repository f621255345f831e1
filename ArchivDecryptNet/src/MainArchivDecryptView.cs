/*
 * Main window of the decrypt tool: source and destination folder (each with a choose button), the
 * password, and the OK, help and info buttons. It only raises events and holds the values; the
 * presenter does the work. IsInputValid refuses a password under 10 characters.
 */
namespace ArchivDecryptNet
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using ArchivDecryptNet.Interface;

    public class MainArchivDecryptView : Form, IMainArchivDecryptView
    {
        /// <summary>
        /// IsInputValid accepts a password of exactly this length. For example, 10 characters pass
        /// and 9 fail.
        /// </summary>
        private const int MinimumPasswordLength = 10;

        private readonly TextBox _pathSource = new TextBox { Location = new Point(120, 12), Size = new Size(300, 20) };
        private readonly TextBox _pathDestination = new TextBox { Location = new Point(120, 42), Size = new Size(300, 20) };
        private readonly TextBox _password = new TextBox { Location = new Point(120, 72), Size = new Size(300, 20), UseSystemPasswordChar = true };

        public MainArchivDecryptView()
        {
            this.Text = "Archiv entschlüsseln";
            this.ClientSize = new Size(470, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;

            // Each button handler raises the view's own event with the view as sender rather than
            // the button. Because OK is the AcceptButton, Enter raises OkClicked too.
            var ok = NewButton("OK", 12, (sender, e) => this.OkClicked?.Invoke(this, e));
            this.AcceptButton = ok;
            // Cancel ("Abbrechen") closes the form directly and raises no event. The two choose
            // buttons sit at the rows of the source and destination boxes (tops 12 and 42).
            this.Controls.AddRange(new Control[]
            {
                new Label { Text = "Quellverzeichnis", Location = new Point(12, 15), AutoSize = true },
                new Label { Text = "Zielverzeichnis", Location = new Point(12, 45), AutoSize = true },
                new Label { Text = "Passwort", Location = new Point(12, 75), AutoSize = true },
                this._pathSource, this._pathDestination, this._password,
                NewChooseButton(12, (sender, e) => this.ChoosePathSourceClicked?.Invoke(this, e)),
                NewChooseButton(42, (sender, e) => this.ChoosePathDestinationClicked?.Invoke(this, e)),
                ok,
                NewButton("Abbrechen", 97, (sender, e) => this.Close()),
                NewButton("Hilfe", 182, (sender, e) => this.BtnHelpClicked?.Invoke(this, e)),
                NewButton("Info", 267, (sender, e) => this.BtnInfoClicked?.Invoke(this, e)),
            });
            // Unlike the buttons, this forwards the TextBox as sender. The view never copies the
            // box text into DecryptPassword, so a handler of this event has to read and store it.
            this._password.TextChanged += (sender, e) => this.DecryptPasswordChanged?.Invoke(sender, e);
        }

        public event EventHandler OkClicked;

        public event EventHandler BtnHelpClicked;

        public event EventHandler BtnInfoClicked;

        public event EventHandler ChoosePathSourceClicked;

        public event EventHandler ChoosePathDestinationClicked;

        public event EventHandler DecryptPasswordChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads and writes go straight to the text box, so a value set from code and one typed by
        /// the user are the same value.
        /// </summary>
        public string PathSource
        {
            get => this._pathSource.Text;
            set => this._pathSource.Text = value;
        }

        public string PathDestination
        {
            get => this._pathDestination.Text;
            set => this._pathDestination.Text = value;
        }

        /// <summary>
        /// This is a plain stored value, separate from the masked text box. It holds only what is
        /// assigned from outside.
        /// </summary>
        public string DecryptPassword { get; set; }

        public bool IsInputValid()
        {
            // A null password counts as empty, so it fails here instead of throwing.
            if ((this.DecryptPassword ?? string.Empty).Length >= MinimumPasswordLength)
            {
                return true;
            }

            // The warning is owned by this form. The caller then gets false and should stop.
            MessageBox.Show(this, ArchivDecryptMessageIDs.PasswordInvalidMessage, ArchivDecryptMessageIDs.PasswordInvalidTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private static Button NewChooseButton(int top, EventHandler click)
        {
            // The button is placed one pixel above the given top so it lines up with its text box.
            // For example, top 12 puts the button at y 11.
            var button = new Button { Text = "...", Location = new Point(426, top - 1), Size = new Size(32, 22) };
            button.Click += click;
            return button;
        }

        private static Button NewButton(string text, int left, EventHandler click)
        {
            // All bottom-row buttons share y 105. Lefts of 12, 97, 182 and 267 step by 85 pixels,
            // which leaves a 5-pixel gap between the 80-wide buttons.
            var button = new Button { Text = text, Location = new Point(left, 105), Size = new Size(80, 23) };
            button.Click += click;
            return button;
        }
    }
}
