/*
 * Lets the user pick one of the element's menu entries by label, keeps that label as a property of
 * the content element, and previews a rendered menu in a read-only HTML editor. Init fills the
 * drop-down from Element.MenuEntries, LoadConfiguration sets up the editor and restores the saved
 * label, and SaveConfiguration writes the combo text back. Generate returns the stored property as
 * is, not markup built here.
 */
using System;

namespace App.Resources
{
    public partial class SyntaxPageSettings : ContentInstaller
    {
        public SyntaxPageSettings()
        {
            InitializeComponent();
            // The wrap controls are hidden, so the general group shrinks by the checkbox height to
            // leave no empty gap.
            cbWrapContent.Visible = tbWrapContent.Visible = false;
            gbGeneral.Height = gbGeneral.Height - cbWrapContent.Height;
        }

        public override string Key()
        {
            return StringTable.ReadString(16669);
        }

        public override string ElementTypeName()
        {
            return ImageResources.strCeeNavigationMenu;
        }

        public override string Generate(bool xhtml)
        {
            return ContentElement.GetProperty(StringTable.ReadString(27088));
        }

        public override void SaveConfiguration()
        {
            ContentElement.UpdateProperty(StringTable.ReadString(27088), cbFiles.Text);
        }

        public override void LoadConfiguration()
        {
            Editor.Font = branolix.Webarchitect.Properties.Settings.Default.EditorFont;
            Editor.Tag = Phase.Two;
            MainForm.ApplyEditorLanguage(Editor, branolix.Webarchitect.SupportedSyntaxLanguage.HTML);
            // The list is DropDownList, so the saved label shows only if Init has already added a
            // matching item.
            cbFiles.Text = ContentElement.GetProperty(StringTable.ReadString(27088));
        }

        public override void Init()
        {
            if (Element != null)
            {
                foreach (BaseRecord record in Element.MenuEntries)
                {
                    cbFiles.Items.Add(record.Label);
                }
            }
        }

        private void OnDataFileSelected(object sender, EventArgs e)
        {
            // Any change of selection flags the page as modified.
            base.SignalModified();
        }

        private void OnCloneClick(object sender, EventArgs e)
        {
            if (cbFiles.SelectedIndex > -1)
            {
                Element.OwnerForm.currentFilePath = cbFiles.Text;
            }
            else
            {
                Element.OwnerForm.currentFilePath = string.Empty;
            }
            Element.OwnerForm.ShowDesignerWindow(sender, e);
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (cbFiles.SelectedIndex > -1)
            {
                previewGroup.Visible = true;
                // The tree node of the active editor window is passed with the selected label to
                // RenderMenu.
                TreeNodeBase node = (Element.OwnerForm.ActiveMdiChild as ContentElementEditorForm).CurrentNode.DataKey as TreeNodeBase;
                Editor.Document.Text = Element.RenderMenu(cbFiles.Text, StringTable.ReadString(11031), node);
            }
        }
    }
}
