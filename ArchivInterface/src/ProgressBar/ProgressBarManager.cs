/*
 * Runs a method on a worker thread while the modal ProgressBarDialog shows its progress; the
 * dialog closes when the method ends, and an exception of the method is thrown on to the caller.
 * The cancel button only sets CancellationPending; the method decides what to do with it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace ArchivInterface.ProgressBar
{
    public class ProgressBarManager : IProgressBarManager
    {
        private IProgressBarDialog _dialog;
        private volatile bool _cancellationPending;
        private string _text = string.Empty;
        private int _percentage;

        public bool CancellationPending => _cancellationPending;

        public void RunMethod(Action method)
        {
            var dialog = new ProgressBarDialog();
            _dialog = dialog;
            _cancellationPending = false;
            dialog.CancelRequested += (sender, e) => _cancellationPending = true;
            Exception error = null;

            var worker = new Thread(() =>
            {
                // The dialog's messages need its window, which exists once Start has shown it.
                while (!dialog.IsHandleCreated)
                {
                    Thread.Sleep(10);
                }

                try
                {
                    method();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    dialog.Stop();
                }
            }) { IsBackground = true };

            worker.Start();
            dialog.Start(Form.ActiveForm, _text);
            worker.Join();
            dialog.Dispose();
            _dialog = null;

            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public void UpdateText(string text)
        {
            _text = text;
            _dialog?.Update(_percentage, text);
        }

        public void UpdateProgress(int currentValue, int maximumValue)
        {
            _percentage = maximumValue > 0 ? currentValue * 100 / maximumValue : 0;
            _dialog?.Update(_percentage, _text);
        }

        public void ResetCancellation()
        {
            _cancellationPending = false;
        }

        public DialogResult ShowMessageBox(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return _dialog != null
                ? _dialog.InvokeMessage(message, caption, buttons, icon)
                : MessageBox.Show(message, caption, buttons, icon);
        }
    }
}
