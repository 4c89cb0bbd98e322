using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using branolix.Common.Gui;

namespace branolix.Common.OnlineFeedback
{
    /// <summary>
    /// The dialog that sends the user's feedback, or an error report with its files, to the
    /// feedback server. The server's address is the application setting "FeedbackServerUrl" (by
    /// default this machine, where stubs/FeedbackService stores what it receives).
    /// </summary>
    public class OnlineFeedbackForm : Form
    {
        /// <summary>Whether the user's name and e-mail address are to be kept for the next time.</summary>
        public static bool SaveUserData { get; set; }
        public static string UserName { get; set; }
        public static string UserEmail { get; set; }

        /// <summary>The server's address: the application setting "FeedbackServerUrl", else this machine.</summary>
        public static string ServerUrl { get; set; } = ConfigurationManager.AppSettings["FeedbackServerUrl"] ?? "http://127.0.0.1:8791/";

        private readonly TextBox nameBox = new TextBox();
        private readonly TextBox emailBox = new TextBox();
        private readonly TextBox messageBox = new TextBox();
        private readonly CheckBox saveBox = new CheckBox();
        private readonly string kind;
        private readonly string[] fields;
        private readonly string description;
        private readonly string[] files;

        private OnlineFeedbackForm(string kind, string applicationId, object productVersion, int configuration, string language, string licenseKey, string description, string[] files)
        {
            this.kind = kind;
            this.description = description;
            this.files = files ?? new string[0];
            fields = new string[] { "app", applicationId, "version", Convert.ToString(productVersion), "config", configuration.ToString(), "lang", language, "key", licenseKey };

            Text = kind == "error" ? "Send error report" : "Send feedback";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 330);

            AddRow("Name:", nameBox, 12);
            AddRow("E-mail:", emailBox, 40);
            Label messageLabel = new Label { Text = kind == "error" ? "What did you do when the error occurred?" : "Your message:", AutoSize = true, Location = new Point(12, 72) };
            messageBox.Multiline = true;
            messageBox.ScrollBars = ScrollBars.Vertical;
            messageBox.SetBounds(12, 92, 396, 150);
            saveBox.Text = "Remember my name and e-mail address";
            saveBox.AutoSize = true;
            saveBox.Location = new Point(12, 250);
            Label filesLabel = new Label { Text = this.files.Length + " file(s) attached", AutoSize = true, Location = new Point(12, 276), Visible = kind == "error" };

            Button send = new Button { Text = "Send", Bounds = new Rectangle(252, 296, 75, 23) };
            send.Click += delegate { OnSend(); };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(333, 296, 75, 23) };
            CancelButton = cancel;
            Controls.AddRange(new Control[] { messageLabel, messageBox, saveBox, filesLabel, send, cancel });

            nameBox.Text = UserName ?? string.Empty;
            emailBox.Text = UserEmail ?? string.Empty;
            saveBox.Checked = SaveUserData;
        }

        private void AddRow(string label, TextBox box, int top)
        {
            Controls.Add(new Label { Text = label, AutoSize = true, Location = new Point(12, top + 3) });
            box.SetBounds(100, top, 308, 20);
            Controls.Add(box);
        }

        public static void SendFeedbackDialog(IWin32Window owner, string applicationId, object productVersion, int configuration, string language, string licenseKey)
        {
            ShowForm(owner, new OnlineFeedbackForm("feedback", applicationId, productVersion, configuration, language, licenseKey, string.Empty, null));
        }

        public static void SendErrorDialog(string applicationId, object productVersion, int configuration, string language, string licenseKey, string description, string[] files)
        {
            SendErrorDialog(null, applicationId, productVersion, configuration, language, licenseKey, description, files);
        }

        /// <summary>Offers to send the error description and the files (such as a log) to the maker.</summary>
        public static void SendErrorDialog(IWin32Window owner, string applicationId, object productVersion, int configuration, string language, string licenseKey, string description, string[] files)
        {
            ShowForm(owner, new OnlineFeedbackForm("error", applicationId, productVersion, configuration, language, licenseKey, description, files));
        }

        private static void ShowForm(IWin32Window owner, OnlineFeedbackForm form)
        {
            using (form)
            {
                if (owner == null)
                    form.ShowDialog();
                else
                    form.ShowDialog(owner);
            }
        }

        private void OnSend()
        {
            SaveUserData = saveBox.Checked;
            UserName = nameBox.Text;
            UserEmail = emailBox.Text;
            try
            {
                Send();
            }
            catch (Exception ex)
            {
                TaskDialog.MessageBox(this, Text, clsLocaleResources.strFeedbackNotSent, ex.GetBaseException().Message, eTaskDialogButtons.OK, eSysIcons.Error);
                return;
            }
            TaskDialog.MessageBox(this, Text, clsLocaleResources.strFeedbackSent, string.Empty, eTaskDialogButtons.OK, eSysIcons.Information);
            DialogResult = DialogResult.OK;
        }

        /// <summary>Posts the report as a multipart form: its fields, then each file.</summary>
        private void Send()
        {
            using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
            using (MultipartFormDataContent content = new MultipartFormDataContent())
            {
                content.Add(new StringContent(kind), "type");
                for (int i = 0; i < fields.Length; i += 2)
                    content.Add(new StringContent(fields[i + 1] ?? string.Empty), fields[i]);
                content.Add(new StringContent(nameBox.Text), "name");
                content.Add(new StringContent(emailBox.Text), "email");
                content.Add(new StringContent(messageBox.Text), "message");
                content.Add(new StringContent(description ?? string.Empty), "description");
                foreach (string file in files)
                    content.Add(new ByteArrayContent(File.ReadAllBytes(file)), "file", Path.GetFileName(file));
                HttpResponseMessage response = Task.Run(() => client.PostAsync(ServerUrl, content)).Result;
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
