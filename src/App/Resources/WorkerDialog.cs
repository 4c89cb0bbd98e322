using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// A progress window that runs a job on a BackgroundWorker: it shows the job's progress,
    /// lets the user cancel it when the job allows, and closes when the job ends.
    /// </summary>
    public class WorkerDialog : Form
    {
        private readonly BackgroundWorker worker = new BackgroundWorker();
        private readonly Label messageLabel = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button cancelButton = new Button();
        private readonly object argument;
        private Exception error;

        /// <summary>
        /// The user interface culture of the thread that opened the last dialog; jobs set it on
        /// their worker thread, which does not inherit it.
        /// </summary>
        public static CultureInfo GetUiCulture = CultureInfo.CurrentUICulture;

        public WorkerDialog(string caption, string message, bool canCancel, bool reportsProgress, DoWorkEventHandler job, object argument)
        {
            this.argument = argument;
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 96);

            messageLabel.Text = message;
            messageLabel.Dock = DockStyle.Top;
            progressBar.Dock = DockStyle.Top;
            progressBar.Style = reportsProgress ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
            cancelButton.Text = "Cancel";
            cancelButton.Dock = DockStyle.Bottom;
            cancelButton.Visible = canCancel;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            Controls.Add(progressBar);
            Controls.Add(messageLabel);
            Controls.Add(cancelButton);

            worker.WorkerSupportsCancellation = canCancel;
            worker.WorkerReportsProgress = reportsProgress;
            worker.DoWork += job;
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            worker.RunWorkerAsync(argument);
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, e.ProgressPercentage));
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            error = e.Error;
            DialogResult = (e.Error == null && !e.Cancelled) ? DialogResult.OK : DialogResult.Cancel;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            cancelButton.Enabled = false;
            worker.CancelAsync();
        }

        /// <summary>
        /// Runs the job and waits for it; true when it ran to its end, false when it was cancelled
        /// or failed (a failure is shown to the user).
        /// </summary>
        public static bool ShowDialog(string caption, string message, bool canCancel, bool reportsProgress, DoWorkEventHandler job)
        {
            return ShowDialog(caption, message, canCancel, reportsProgress, job, null);
        }

        public static bool ShowDialog(string caption, string message, bool canCancel, bool reportsProgress, DoWorkEventHandler job, object argument)
        {
            GetUiCulture = CultureInfo.CurrentUICulture;
            using (WorkerDialog dialog = new WorkerDialog(caption, message, canCancel, reportsProgress, job, argument))
            {
                bool done = dialog.ShowDialog() == DialogResult.OK;
                if (dialog.error != null)
                    MessageBox.Show(dialog.error.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return done;
            }
        }
    }
}
