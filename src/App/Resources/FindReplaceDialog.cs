using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace App.Resources
{
    /// <summary>
    /// The find/replace window of the source editor: finds, replaces and marks the find text in
    /// the editor it is bound to (Editor), with the options the main window keeps for all editors.
    /// Closing it only hides it, so that the main window can show it again.
    /// </summary>
    public class FindReplaceDialog : Form
    {
        private readonly FindReplaceOptions options;
        private bool replaceMode;

        private TextBox findTextBox;
        private TextBox replaceTextBox;
        private Label replaceLabel;
        private CheckBox matchCaseCheckBox;
        private CheckBox matchWholeWordCheckBox;
        private CheckBox searchUpCheckBox;
        private CheckBox searchInSelectionCheckBox;
        private CheckBox regularExpressionCheckBox;
        private Button findNextButton;
        private Button replaceButton;
        private Button replaceAllButton;
        private Button markAllButton;
        private Button closeButton;
        private Label statusLabel;

        public FindReplaceDialog(SyntaxEditor editor, FindReplaceOptions options)
        {
            this.Editor = editor;
            this.options = options;
            this.bFocusText = true;
            this.InitializeComponent();
        }

        /// <summary>the editor that is searched</summary>
        public SyntaxEditor Editor { get; set; }

        /// <summary>when set, the find text box gets the focus (its text selected) when the window shows</summary>
        public bool bFocusText { get; set; }

        /// <summary>Shows the replace controls (replace mode) or not; multiLine lets the texts hold line breaks.</summary>
        public void SetDialogMode(bool replace, bool multiLine)
        {
            this.replaceMode = replace;
            this.replaceLabel.Visible = this.replaceTextBox.Visible = replace;
            this.replaceButton.Visible = this.replaceAllButton.Visible = replace;
            this.findTextBox.Multiline = this.replaceTextBox.Multiline = multiLine;
            this.findTextBox.AcceptsReturn = this.replaceTextBox.AcceptsReturn = multiLine;
            this.findTextBox.Height = this.replaceTextBox.Height = multiLine ? 60 : 20;
            this.Text = replace ? "Replace" : "Find";
        }

        /// <summary>the options as the controls set them</summary>
        private void UpdateOptions()
        {
            this.options.FindText = this.findTextBox.Text;
            this.options.ReplaceText = this.replaceTextBox.Text;
            this.options.MatchCase = this.matchCaseCheckBox.Checked;
            this.options.MatchWholeWord = this.matchWholeWordCheckBox.Checked;
            this.options.SearchUp = this.searchUpCheckBox.Checked;
            this.options.SearchInSelection = this.searchInSelectionCheckBox.Checked;
            this.options.SearchType = this.regularExpressionCheckBox.Checked ? FindReplaceSearchType.RegularExpression : FindReplaceSearchType.Normal;
        }

        /// <summary>the controls as the options set them</summary>
        private void LoadOptions()
        {
            this.findTextBox.Text = this.options.FindText;
            this.replaceTextBox.Text = this.options.ReplaceText;
            this.matchCaseCheckBox.Checked = this.options.MatchCase;
            this.matchWholeWordCheckBox.Checked = this.options.MatchWholeWord;
            this.searchUpCheckBox.Checked = this.options.SearchUp;
            this.searchInSelectionCheckBox.Checked = this.options.SearchInSelection;
            this.regularExpressionCheckBox.Checked = this.options.SearchType == FindReplaceSearchType.RegularExpression;
        }

        private void ShowResult(FindReplaceResultSet results, string done)
        {
            if (results.Count == 0)
                this.statusLabel.Text = "The text was not found.";
            else if (results.PastSearchStartOffset)
                this.statusLabel.Text = "The whole text has been searched.";
            else
                this.statusLabel.Text = done;
        }

        private void FindNextClick(object sender, EventArgs e)
        {
            this.UpdateOptions();
            this.ShowResult(this.Editor.SelectedView.FindReplace.Find(this.options), string.Empty);
        }

        private void ReplaceClick(object sender, EventArgs e)
        {
            this.UpdateOptions();
            FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.Replace(this.options);
            this.ShowResult(results, results.ReplaceCount + " replaced.");
        }

        private void ReplaceAllClick(object sender, EventArgs e)
        {
            this.UpdateOptions();
            FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.ReplaceAll(this.options);
            this.statusLabel.Text = results.ReplaceCount + " replaced.";
        }

        private void MarkAllClick(object sender, EventArgs e)
        {
            this.UpdateOptions();
            FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.MarkAll(this.options);
            this.statusLabel.Text = results.Count + " marked.";
        }

        private void CloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            this.LoadOptions();
            this.statusLabel.Text = string.Empty;
            if (this.bFocusText)
            {
                this.findTextBox.Focus();
                this.findTextBox.SelectAll();
            }
        }

        /// <summary>What the user set is kept in the options when another window is activated.</summary>
        protected override void OnDeactivate(EventArgs e)
        {
            this.UpdateOptions();
            base.OnDeactivate(e);
        }

        /// <summary>Closing by the user or by Close() hides the window; it is kept for the next find.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.UpdateOptions();
                e.Cancel = true;
                this.Hide();
            }
        }

        private void InitializeComponent()
        {
            this.findTextBox = new TextBox { Width = 260 };
            this.replaceTextBox = new TextBox { Width = 260 };
            this.replaceLabel = new Label { Text = "Replace with:", AutoSize = true };
            this.matchCaseCheckBox = new CheckBox { Text = "Match case", AutoSize = true };
            this.matchWholeWordCheckBox = new CheckBox { Text = "Match whole word", AutoSize = true };
            this.searchUpCheckBox = new CheckBox { Text = "Search up", AutoSize = true };
            this.searchInSelectionCheckBox = new CheckBox { Text = "Search in selection", AutoSize = true };
            this.regularExpressionCheckBox = new CheckBox { Text = "Regular expression", AutoSize = true };
            this.findNextButton = new Button { Text = "Find Next", AutoSize = true };
            this.replaceButton = new Button { Text = "Replace", AutoSize = true };
            this.replaceAllButton = new Button { Text = "Replace All", AutoSize = true };
            this.markAllButton = new Button { Text = "Mark All", AutoSize = true };
            this.closeButton = new Button { Text = "Close", AutoSize = true };
            this.statusLabel = new Label { AutoSize = true };

            this.findNextButton.Click += new EventHandler(this.FindNextClick);
            this.replaceButton.Click += new EventHandler(this.ReplaceClick);
            this.replaceAllButton.Click += new EventHandler(this.ReplaceAllClick);
            this.markAllButton.Click += new EventHandler(this.MarkAllClick);
            this.closeButton.Click += new EventHandler(this.CloseClick);

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { this.findNextButton, this.replaceButton, this.replaceAllButton, this.markAllButton, this.closeButton });
            panel.Controls.AddRange(new Control[] { new Label { Text = "Find what:", AutoSize = true }, this.findTextBox, this.replaceLabel, this.replaceTextBox,
                this.matchCaseCheckBox, this.matchWholeWordCheckBox, this.searchUpCheckBox, this.searchInSelectionCheckBox, this.regularExpressionCheckBox, buttons, this.statusLabel });
            this.Controls.Add(panel);

            this.AcceptButton = this.findNextButton;
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(440, 360);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Find";
        }
    }
}
