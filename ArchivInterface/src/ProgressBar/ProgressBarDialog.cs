/*
 * The modal progress window of ProgressBarManager: a text, a progress bar and a cancel button.
 * Start shows it modally; every other member may be called from the worker thread and is passed
 * to the window's thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArchivInterface.ProgressBar
{
    public class ProgressBarDialog : Form, IProgressBarDialog
    {
        private readonly Label _text = new Label { Location = new Point(12, 12), Size = new Size(360, 40) };
        private readonly System.Windows.Forms.ProgressBar _progress = new System.Windows.Forms.ProgressBar { Location = new Point(12, 56), Size = new Size(360, 20) };
        private readonly Button _cancel = new Button { Text = "Abbrechen", Location = new Point(297, 86), Size = new Size(75, 23) };

        public ProgressBarDialog()
        {
            Text = "Fortschritt";
            ClientSize = new Size(384, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Without a control box the window has no close button. It closes only through code
            // such as Stop.
            ControlBox = false;
            Controls.AddRange(new Control[] { _text, _progress, _cancel });
            // Cancel only raises CancelRequested; the dialog stays open until Stop is called.
            _cancel.Click += (sender, e) => CancelRequested?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CancelRequested;

        public void Start(IWin32Window owner, string initialText)
        {
            _text.Text = initialText;
            // ShowDialog blocks the calling thread until the form closes, so Start returns only
            // after Stop or Close.
            ShowDialog(owner);
        }

        public void Update(int percentage, string newText)
        {
            OnWindowThread(() =>
            {
                // The value is clamped to 0–100, the bar's default range, because a Value outside
                // it throws. For example, 130 shows 100 and −5 shows 0.
                _progress.Value = Math.Max(0, Math.Min(100, percentage));
                _text.Text = newText;
            });
        }

        public void Stop()
        {
            OnWindowThread(Close);
        }

        public DialogResult InvokeMessage(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var result = DialogResult.None;
            // Invoke waits for the message box, so result already holds the user's answer when it
            // is returned.
            OnWindowThread(() => result = MessageBox.Show(this, message, caption, buttons, icon));
            return result;
        }

        public void EnableCancelButton(bool enable)
        {
            OnWindowThread(() => _cancel.Enabled = enable);
        }

        /// <summary>
        /// From another thread the action is marshalled with Invoke, which needs the window handle
        /// to exist and waits for the action to finish. On the window's own thread it runs
        /// directly.
        /// </summary>
        private void OnWindowThread(Action action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
