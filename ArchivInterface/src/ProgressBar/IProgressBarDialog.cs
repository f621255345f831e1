using System;
using System.Windows.Forms;

namespace ArchivInterface.ProgressBar
{
    /// <summary>
    /// Represents the user interface used by the <see cref="ProgressBarManager">ProgressBarManager</see> class to run progress methods.
    /// </summary>
    public interface IProgressBarDialog
    {
        /// <summary>
        /// Retrieves a value indicating that the handle for the progress bar dialog has been created.
        /// </summary>
        bool IsHandleCreated { get; }

        /// <summary>
        /// Occurs when the user selects the cancel button in the progress bar dialog.
        /// </summary>
        event EventHandler CancelRequested;

        /// <summary>
        /// Starts the work for the background worker.
        /// </summary>
        /// <param name="owner">A <see cref="IWin32Window">IWin23Window</see> that represents the top-level window that will own the modal dialog box..</param>
        /// <param name="initialText">The initial text that will be displayed in the progress bar dialog.</param>
        void Start(IWin32Window owner, string initialText);

        /// <summary>
        /// Updates the progress bar with the latest progress.
        /// </summary>
        /// <param name="percentage">The current percentage.</param>
        /// <param name="newText">The current text.</param>
        void Update(int percentage, string newText);

        /// <summary>
        /// Stops the progress bar dialog and returns control to the progress bar dialog's owner object;
        /// also destroys the progress bar dialog.
        /// </summary>
        void Stop();

        /// <summary>
        /// Show a <see cref="MessageBox">MessageBox</see> under the same context as the proress bar dialog.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The button(s).</param>
        /// <param name="icon">The icon.</param>
        DialogResult InvokeMessage(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// Enables or disables the cancel button.
        /// </summary>
        /// <param name="enable">True to enable the cancel button, false to disable it.</param>
        void EnableCancelButton(bool enable);
    }
}
