using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.SyntaxEditor;

namespace App.Resources
{
    /// <summary>
    /// Edits the highlighting styles (colours, bold, italic) of the editor's language and the
    /// languages nested in it. Changes go straight to the languages, so the caller exports them
    /// after OK; Cancel puts every style back as it was.
    /// </summary>
    public class FontColorsForm : Form
    {
        private readonly SyntaxEditor editor;
        private readonly Dictionary<SyntaxLanguage, XmlElement> saved = new Dictionary<SyntaxLanguage, XmlElement>();
        private readonly ListBox stylesList = new ListBox();
        private readonly ColorSwatchPicker foreColorPicker = new ColorSwatchPicker();
        private readonly ColorSwatchPicker backColorPicker = new ColorSwatchPicker();
        private readonly CheckBox boldCheck = new CheckBox();
        private readonly CheckBox italicCheck = new CheckBox();
        private readonly Label previewLabel = new Label();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        private bool updating;

        private class StyleEntry
        {
            public SyntaxLanguage Language;
            public HighlightingStyle Style;
            public override string ToString() { return Language.Key + ": " + Style.Key; }
        }

        public FontColorsForm(SyntaxEditor editor)
        {
            this.editor = editor;
            InitializeComponent();
            foreach (SyntaxLanguage language in SyntaxLanguage.GetLanguageCollection(editor.Document.Language))
            {
                saved[language] = language.HighlightingStyles.ExportStyleSettings().DocumentElement;
                foreach (HighlightingStyle style in language.HighlightingStyles)
                    stylesList.Items.Add(new StyleEntry { Language = language, Style = style });
            }
            if (stylesList.Items.Count > 0)
                stylesList.SelectedIndex = 0;
        }

        private HighlightingStyle SelectedStyle
        {
            get { return stylesList.SelectedItem == null ? null : ((StyleEntry)stylesList.SelectedItem).Style; }
        }

        private void InitializeComponent()
        {
            Text = "Fonts and Colors";
            ClientSize = new Size(460, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            stylesList.SetBounds(12, 12, 220, 240);
            foreColorPicker.Text = "Fore color";
            foreColorPicker.SetBounds(244, 12, 100, 24);
            backColorPicker.Text = "Back color";
            backColorPicker.SetBounds(350, 12, 100, 24);
            boldCheck.Text = "Bold";
            boldCheck.SetBounds(244, 46, 100, 22);
            italicCheck.Text = "Italic";
            italicCheck.SetBounds(350, 46, 100, 22);
            previewLabel.Text = "AaBbYyZz";
            previewLabel.TextAlign = ContentAlignment.MiddleCenter;
            previewLabel.BorderStyle = BorderStyle.FixedSingle;
            previewLabel.SetBounds(244, 80, 206, 60);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(294, 264, 75, 24);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(375, 264, 75, 24);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { stylesList, foreColorPicker, backColorPicker, boldCheck, italicCheck, previewLabel, okButton, cancelButton });
            stylesList.SelectedIndexChanged += OnStyleSelected;
            foreColorPicker.SelectedColorChanged += OnStyleEdited;
            backColorPicker.SelectedColorChanged += OnStyleEdited;
            boldCheck.CheckedChanged += OnStyleEdited;
            italicCheck.CheckedChanged += OnStyleEdited;
        }

        private void OnStyleSelected(object sender, EventArgs e)
        {
            HighlightingStyle style = SelectedStyle;
            if (style == null)
                return;
            updating = true;
            foreColorPicker.SelectedColor = style.ForeColor;
            backColorPicker.SelectedColor = style.BackColor;
            boldCheck.Checked = style.Bold;
            italicCheck.Checked = style.Italic;
            updating = false;
            ShowPreview(style);
        }

        private void OnStyleEdited(object sender, EventArgs e)
        {
            HighlightingStyle style = SelectedStyle;
            if (style == null || updating)
                return;
            style.ForeColor = foreColorPicker.SelectedColor;
            style.BackColor = backColorPicker.SelectedColor;
            style.Bold = boldCheck.Checked;
            style.Italic = italicCheck.Checked;
            ShowPreview(style);
        }

        private void ShowPreview(HighlightingStyle style)
        {
            previewLabel.ForeColor = style.ForeColor;
            previewLabel.BackColor = style.BackColor.IsEmpty ? SystemColors.Window : style.BackColor;
            previewLabel.Font = new Font(Font, (style.Bold ? FontStyle.Bold : FontStyle.Regular) | (style.Italic ? FontStyle.Italic : FontStyle.Regular));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                foreach (KeyValuePair<SyntaxLanguage, XmlElement> entry in saved)
                    entry.Key.HighlightingStyles.ImportStyleSettings(entry.Value);
            base.OnFormClosed(e);
        }
    }
}
