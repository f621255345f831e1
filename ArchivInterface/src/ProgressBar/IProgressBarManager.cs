using System;
using System.Windows.Forms;

namespace ArchivInterface.ProgressBar
{
    /// <summary>
    /// Interfaces to managing a background worker process with the <see cref="ProgressBarDialog">ProgressBarDialog</see>.
    /// </summary>
    public interface IProgressBarManager
    {
        /// <summary>
        /// Runs the method in the background worker.
        /// </summary>
        /// <param name="method">The method to call.</param>
        void RunMethod(Action method);

        /// <summary>
        /// Calls the <see cref="ProgressBarDialog">update method</see> of the ProgressBarDialog.
        /// </summary>
        /// <param name="text">The text to be used in the progress bar dialog.</param>
        void UpdateText(string text);

        /// <summary>
        /// Updates the progress bar with the current value.
        /// </summary>
        /// <param name="currentValue">The curent value.</param>
        /// <param name="maximumValue">The maximum value.</param>
        void UpdateProgress(int currentValue, int maximumValue);

        /// <summary>
        /// Resets the cancellation state.
        /// </summary>
        void ResetCancellation();

        /// <summary>
        /// Indicates that the user has requested the progress dialog to be canceled.
        /// </summary>
        bool CancellationPending { get; }

        /// <summary>
        /// Shows a <see cref="MessageBox">MessageBox</see> in the context of the progress bar dialog.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <returns>A <see cref="DialogResult">TaskDialogResult</see> value.</returns>
        DialogResult ShowMessageBox(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
