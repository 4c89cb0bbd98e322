/*
 * Edits a project's list of menu entries, which come as PageLinks or ScriptResource objects. The
 * constructor fills a list view from the ProjectFile's Items, putting a new object built from each
 * entry into the item's Tag, and fills a combo box with each Document's SourceUrl; picking one
 * shows that file read-only in an XML editor. Selecting a list item shows the tab pages for its
 * type and loads its values into the text boxes, and every edit in those boxes is written straight
 * back to that Tag object. Confirm checks required fields before closing with OK, and the caller
 * then reads the edited entries through GetMenuEntries.
 */
namespace App.Resources
{
    using ActiproSoftware.SyntaxEditor;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using branolix.Common.Gui;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal dialog whose working state lives in the Tag of each list view item, not in the
    /// ProjectFile passed in.
    /// </summary>
    public class MenuEditorForm : OfficeForm
    {
        /// <summary>
        /// Source project: Items seeds the menu list and Documents seeds the file combo box; both
        /// are read only at construction.
        /// </summary>
        private ProjectFile _Data;
        /// <summary>
        /// Folder prefix joined with a combo box entry to build the path of the file shown in the
        /// editor.
        /// </summary>
        private string _ProjectFiles;
        /// <summary>
        /// Text box most recently entered, the target of the insert-field menu buttons; it stays
        /// null until one of the seven edit boxes gets focus.
        /// </summary>
        private TextBoxX currentFocusedTextBox;
        private IContainer components;
        private ListViewEx listviewMenus;
        private ButtonX cmdRemoveMenu;
        private ButtonX cmdAddInsertFieldsButton;
        private ButtonX cmdAddDefaultMenu;
        private DevComponents.DotNetBar.TabControl tabTypeOfMenu;
        private TabControlPanel tabTypeOfMenu_PageChange;
        private TextBoxX cMENUsNAVtext;
        private LabelX labelX1;
        private TabItem tabTypeOfMenu_PageChangeItem;
        private TabControlPanel tabTypeOfMenu_WebSite;
        private TextBoxX textBoxX5;
        private LabelX labelX15;
        private TextBoxX textBoxX6;
        private LabelX labelX16;
        private TabItem tabTypeOfMenu_WebSiteItem;
        private TabControlPanel tabTypeOfMenu_SubPage;
        private TextBoxX cMENUsNAVlink;
        private LabelX labelX2;
        private TabItem tabTypeOfMenu_SubPageItem;
        private TabControlPanel tabTypeOfMenu_UrlRelativePathFile;
        private TextBoxX TextboxCMENUsFILENAME;
        private LabelX labelX12;
        private TextBoxX cMENUsCONTENTtext;
        private LabelX labelX13;
        private TabItem tabTypeOfMenu_UrlRelativePathFileItem;
        private TabControlPanel tabTypeOfMenu_UrlRelativePathFileWithHash;
        private TextBoxX textboxX3;
        private LabelX labelX4;
        private TextBoxX textBoxX4;
        private LabelX labelX10;
        private TabItem tabTypeOfMenu_UrlRelativePathFileWithHashItem;
        private ComboBoxEx comboBoxEx1;
        private LabelX labelX8;
        private SyntaxEditor syntaxEditor1;
        private Bar dotNetBarManager1;
        private LabelItem labelItem1;
        private ButtonItem ItemCmdConfirm;
        private ButtonItem ItemCmdCancel;
        private PanelEx panelEx3;
        private ExpandablePanel expandablePanel1;
        private LabelX labelX5;
        private LabelX labelX14;
        private LabelX labelX3;
        private LabelX labelX11;
        private ButtonX cmdInsertFields;
        private LabelItem labelItem2;
        private ItemContainer MenuNavContainer;
        private ButtonItem cMENUsNAVtext2;
        private LabelItem labelItem3;
        private ItemContainer MenuNavContainer1;
        private ItemContainer MenuNavContainer2;
        private ButtonItem btnAddNavLink;
        private ButtonItem btnAddSubPage;
        private ButtonItem actionAddWebsiteAsSubpage;
        private ButtonItem actionAddPageChange;
        private ItemContainer MenuContentPageContainer;
        private ButtonItem actionAddWebsiteAsSubpage2;
        private ButtonItem actionAddPageChange1;
        private ButtonItem actionAddPageChange2;
        private ButtonItem actionAddPageChange3;
        private ItemContainer MenuNavContainer4;
        private ButtonItem actionAddPageChange4;
        private LabelX labelX6;

        public MenuEditorForm(ProjectFile cMenus, string ProjectFiles)
        {
            // Must run first, since it creates every control the following lines touch.
            this.InitializeComponent();
            branolix.Common.Gui.FormFont.SetGuiFont(this);
            // _Data and _ProjectFiles are set before the two load calls below, which read them.
            this._Data = cMenus;
            this._ProjectFiles = ProjectFiles;
            this.syntaxEditor1.Font = branolix.Webarchitect.Properties.Settings.Default.EditorFont;
            this.syntaxEditor1.Tag = Phase.Two;
            MainForm.ApplyEditorLanguage(this.syntaxEditor1, branolix.Webarchitect.SupportedSyntaxLanguage.XML);
            this.updateListViewLoadAllMenus();
            this.LoadAllProjectFiles();
        }

        private void AddCustomMenu(object sender, EventArgs e)
        {
            int count = this.listviewMenus.Items.Count;
            // Default name built from the current item count, e.g. with three items the suffix is
            // "3". After removals this can match an existing name, which the loop below then
            // rejects.
            string text = ImageResources.strMenu + ImageResources.strNumber + count.ToString();
            if (branolix.Common.Gui.InputDialog.ShowDialog(ImageResources.strMenuName, ImageResources.strAddCustomMenu, ref text))
            {
                // Exact, case-sensitive comparison of display text; on a clash the user is told
                // and nothing is added.
                foreach (ListViewItem item2 in this.listviewMenus.Items)
                {
                    if (item2.Text == text)
                    {
                        branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strItemWithThisNameAllreadyExists, string.Empty, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Information);
                        return;
                    }
                }
                // A custom menu is a ScriptResource whose Path is the chosen name; its Description
                // starts empty, so Confirm will list it until the user fills one in.
                ScriptResource change = new ScriptResource {
                    Title = ImageResources.number4,
                    Path = text
                };
                ListViewItem item3 = new ListViewItem {
                    Text = text,
                    Tag = change
                };
                this.listviewMenus.Items.Add(item3);
            }
        }

        private void AddDefaultMenu(object sender, EventArgs e)
        {
            int count = this.listviewMenus.Items.Count;
            string text = ImageResources.strMenu + ImageResources.strNumber + count.ToString();
            if (branolix.Common.Gui.InputDialog.ShowDialog(ImageResources.strMenuName, ImageResources.strAddDefaultMenu, ref text))
            {
                foreach (ListViewItem item2 in this.listviewMenus.Items)
                {
                    if (item2.Text == text)
                    {
                        branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strItemWithThisNameAllreadyExists, string.Empty, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Information);
                        return;
                    }
                }
                // The three LinkInfo parts are created here so the edit handler and the selection
                // handler can read and write their Target and Source without null checks.
                PageLinks change = new PageLinks();
                change.Title = StringTable.ReadString(12810);
                change.Path = text;
                change.Image = new LinkInfo();
                change.Stylesheet = new LinkInfo();
                change.Script = new LinkInfo();
                ListViewItem item3 = new ListViewItem {
                    Text = text,
                    Tag = change
                };
                this.listviewMenus.Items.Add(item3);
            }
        }

        private void btnAddInsertFields_Click(object sender, EventArgs e)
        {
            // Nothing happens until a text box has been entered at least once.
            if (this.currentFocusedTextBox != null)
            {
                // Replaces the current selection, or inserts at the caret, with the clicked
                // button's Tag text.
                this.currentFocusedTextBox.SelectedText = (sender as ButtonItem).Tag as string;
            }
        }

        private void cbxProjectFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxEx1.SelectedIndex != -1)
            {
                // For example, a prefix of "C:\proj" and an entry "index.html" load
                // "C:\proj\index.html" into the read-only editor.
                this.syntaxEditor1.Document.LoadFile(this._ProjectFiles + @"\" + (this.comboBoxEx1.Items[this.comboBoxEx1.SelectedIndex] as string));
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void cmdConfirm_Click(object sender, EventArgs e)
        {
            // Collects the Path of every entry that is missing a required value, so all of them
            // can be reported in one message.
            System.Collections.Generic.List<ResourceBase> cMenusData = this.GetMenuEntries();
            System.Collections.Generic.List<string> list2 = new System.Collections.Generic.List<string>();
            foreach (ResourceBase data in cMenusData)
            {
                if (data is PageLinks)
                {
                    PageLinks change = data as PageLinks;
                    // A default menu needs both Kind and Image.Source; either one empty makes it
                    // incomplete.
                    if (string.IsNullOrEmpty(change.Kind) || string.IsNullOrEmpty(change.Image.Source))
                    {
                        list2.Add(change.Path);
                    }
                }
                else if (data is ScriptResource)
                {
                    ScriptResource change2 = data as ScriptResource;
                    // A custom menu needs only a Description.
                    if (string.IsNullOrEmpty(change2.Description))
                    {
                        list2.Add(change2.Path);
                    }
                }
            }
            if (list2.Count > 0)
            {
                string str = string.Empty;
                foreach (string str2 in list2)
                {
                    // Each path ends with CRLF, so "A" and "B" give "A\r\nB\r\n" as the message
                    // details.
                    str = str + str2 + "\r\n";
                }
                DialogResult result = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strNotAllRequiredMenuFieldsAreFilledOut, str, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Warning);
                // None keeps the dialog open so the user can fill in the listed fields.
                base.DialogResult = DialogResult.None;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void cMENUsNAVtext_Enter(object sender, EventArgs e)
        {
            // Shared Enter handler for all seven edit boxes, remembering which one insert-field
            // buttons write into.
            this.currentFocusedTextBox = sender as TextBoxX;
        }

        /// <summary>
        /// Shared handler for all seven edit boxes: whichever box changed, it copies every box's
        /// current text for that type into the selected item's Tag.
        /// </summary>
        private void cmenusNAVtext_ModifiedChanged(object sender, EventArgs e)
        {
            if (this.listviewMenus.SelectedItems.Count == 1)
            {
                if (this.listviewMenus.SelectedItems[0].Tag is PageLinks)
                {
                    PageLinks tag = this.listviewMenus.SelectedItems[0].Tag as PageLinks;
                    tag.Image.Target = this.textBoxX5.Text;
                    tag.Image.Source = this.textBoxX6.Text;
                    tag.Stylesheet.Target = this.textboxX3.Text;
                    tag.Stylesheet.Source = this.textBoxX4.Text;
                    tag.Script.Target = this.TextboxCMENUsFILENAME.Text;
                    tag.Script.Source = this.cMENUsCONTENTtext.Text;
                    // Kind comes from the page-change tab box, the value Confirm checks alongside
                    // Image.Source.
                    tag.Kind = this.cMENUsNAVtext.Text;
                    (sender as TextBoxX).Modified = false;
                }
                else if (this.listviewMenus.SelectedItems[0].Tag is ScriptResource)
                {
                    ScriptResource change2 = this.listviewMenus.SelectedItems[0].Tag as ScriptResource;
                    // Resetting Modified below makes the next keystroke flip it back to true, so
                    // every later edit triggers another write-back.
                    change2.Description = this.cMENUsNAVlink.Text;
                    (sender as TextBoxX).Modified = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public System.Collections.Generic.List<ResourceBase> GetMenuEntries()
        {
            // Returns the Tag objects in list order; an item whose Tag is not a ResourceBase
            // contributes null.
            System.Collections.Generic.List<ResourceBase> list = new System.Collections.Generic.List<ResourceBase>();
            foreach (ListViewItem item in this.listviewMenus.Items)
            {
                list.Add(item.Tag as ResourceBase);
            }
            return list;
        }

        /// <summary>
        /// Builds the controls. All seven edit boxes share the same Enter and ModifiedChanged
        /// handlers, and every button in the insert-fields drop-down shares
        /// btnAddInsertFields_Click. The tab items for the PageLinks pages start hidden, and the
        /// selection handler decides what shows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuEditorForm));
            ActiproSoftware.SyntaxEditor.Document document = new ActiproSoftware.SyntaxEditor.Document();
            this.components = new System.ComponentModel.Container();
            this.listviewMenus = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.cmdRemoveMenu = new DevComponents.DotNetBar.ButtonX();
            this.cmdAddInsertFieldsButton = new DevComponents.DotNetBar.ButtonX();
            this.cmdAddDefaultMenu = new DevComponents.DotNetBar.ButtonX();
            this.tabTypeOfMenu = new DevComponents.DotNetBar.TabControl();
            this.tabTypeOfMenu_PageChange = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.cMENUsNAVtext = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tabTypeOfMenu_PageChangeItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabTypeOfMenu_SubPage = new DevComponents.DotNetBar.TabControlPanel();
            this.cMENUsNAVlink = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tabTypeOfMenu_SubPageItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabTypeOfMenu_UrlRelativePathFile = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.TextboxCMENUsFILENAME = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.cMENUsCONTENTtext = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.tabTypeOfMenu_UrlRelativePathFileItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textboxX3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.tabTypeOfMenu_UrlRelativePathFileWithHashItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabTypeOfMenu_WebSite = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX5 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX6 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.tabTypeOfMenu_WebSiteItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.syntaxEditor1 = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.Bar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.ItemCmdConfirm = new DevComponents.DotNetBar.ButtonItem();
            this.ItemCmdCancel = new DevComponents.DotNetBar.ButtonItem();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.cmdInsertFields = new DevComponents.DotNetBar.ButtonX();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.MenuNavContainer = new DevComponents.DotNetBar.ItemContainer();
            this.cMENUsNAVtext2 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.MenuNavContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.MenuNavContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.btnAddNavLink = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddSubPage = new DevComponents.DotNetBar.ButtonItem();
            this.actionAddWebsiteAsSubpage = new DevComponents.DotNetBar.ButtonItem();
            this.actionAddPageChange = new DevComponents.DotNetBar.ButtonItem();
            this.MenuContentPageContainer = new DevComponents.DotNetBar.ItemContainer();
            this.actionAddWebsiteAsSubpage2 = new DevComponents.DotNetBar.ButtonItem();
            this.actionAddPageChange1 = new DevComponents.DotNetBar.ButtonItem();
            this.actionAddPageChange2 = new DevComponents.DotNetBar.ButtonItem();
            this.actionAddPageChange3 = new DevComponents.DotNetBar.ButtonItem();
            this.MenuNavContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.actionAddPageChange4 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)this.tabTypeOfMenu).BeginInit();
            this.tabTypeOfMenu.SuspendLayout();
            this.tabTypeOfMenu_PageChange.SuspendLayout();
            this.tabTypeOfMenu_SubPage.SuspendLayout();
            this.tabTypeOfMenu_UrlRelativePathFile.SuspendLayout();
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.SuspendLayout();
            this.tabTypeOfMenu_WebSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dotNetBarManager1).BeginInit();
            this.expandablePanel1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            base.SuspendLayout();
            this.listviewMenus.AccessibleDescription = null;
            this.listviewMenus.AccessibleName = null;
            resources.ApplyResources(this.listviewMenus, "listviewMenus");
            this.listviewMenus.BackgroundImage = null;
            this.listviewMenus.Border.Class = "ListViewBorder";
            this.listviewMenus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listviewMenus.Font = null;
            this.listviewMenus.FullRowSelect = true;
            this.listviewMenus.MultiSelect = false;
            this.listviewMenus.Name = "listviewMenus";
            this.listviewMenus.UseCompatibleStateImageBehavior = false;
            this.listviewMenus.View = View.List;
            this.listviewMenus.SelectedIndexChanged += new EventHandler(this.listviewMenus_SelectedIndexChanged);
            this.cmdRemoveMenu.AccessibleDescription = null;
            this.cmdRemoveMenu.AccessibleName = null;
            this.cmdRemoveMenu.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdRemoveMenu, "cmdRemoveMenu");
            this.cmdRemoveMenu.BackgroundImage = null;
            this.cmdRemoveMenu.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.cmdRemoveMenu.CommandParameter = null;
            this.cmdRemoveMenu.Font = null;
            this.cmdRemoveMenu.Image = ImageResources.delete;
            this.cmdRemoveMenu.Name = "cmdRemoveMenu";
            this.cmdRemoveMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmdRemoveMenu.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.cmdRemoveMenu.Click += new EventHandler(this.cmdRemoveMenu_Click);
            this.cmdAddInsertFieldsButton.AccessibleDescription = null;
            this.cmdAddInsertFieldsButton.AccessibleName = null;
            this.cmdAddInsertFieldsButton.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdAddInsertFieldsButton, "cmdAddInsertFieldsButton");
            this.cmdAddInsertFieldsButton.BackgroundImage = null;
            this.cmdAddInsertFieldsButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.cmdAddInsertFieldsButton.CommandParameter = null;
            this.cmdAddInsertFieldsButton.Font = null;
            this.cmdAddInsertFieldsButton.Image = ImageResources.GroupMailMergeWriteInsertFields;
            this.cmdAddInsertFieldsButton.Name = "cmdAddInsertFieldsButton";
            this.cmdAddInsertFieldsButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmdAddInsertFieldsButton.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.cmdAddInsertFieldsButton.Click += new EventHandler(this.AddCustomMenu);
            this.cmdAddDefaultMenu.AccessibleDescription = null;
            this.cmdAddDefaultMenu.AccessibleName = null;
            this.cmdAddDefaultMenu.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdAddDefaultMenu, "cmdAddDefaultMenu");
            this.cmdAddDefaultMenu.BackgroundImage = null;
            this.cmdAddDefaultMenu.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.cmdAddDefaultMenu.CommandParameter = null;
            this.cmdAddDefaultMenu.Font = null;
            this.cmdAddDefaultMenu.Image = ImageResources.GroupAddInsMenuCommands;
            this.cmdAddDefaultMenu.Name = "cmdAddDefaultMenu";
            this.cmdAddDefaultMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmdAddDefaultMenu.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.cmdAddDefaultMenu.Click += new EventHandler(this.AddDefaultMenu);
            this.tabTypeOfMenu.AccessibleDescription = null;
            this.tabTypeOfMenu.AccessibleName = null;
            resources.ApplyResources(this.tabTypeOfMenu, "tabTypeOfMenu");
            this.tabTypeOfMenu.AntiAlias = true;
            this.tabTypeOfMenu.BackColor = Color.Transparent;
            this.tabTypeOfMenu.BackgroundImage = null;
            this.tabTypeOfMenu.CanReorderTabs = true;
            this.tabTypeOfMenu.ColorScheme.TabBackground = Color.Transparent;
            this.tabTypeOfMenu.ColorScheme.TabBackground2 = Color.Transparent;
            this.tabTypeOfMenu.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] { new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(215, 230, 249), 0f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(199, 220, 248), 0.45f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(179, 208, 245), 0.45f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(215, 229, 247), 1f) });
            this.tabTypeOfMenu.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] { new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(255, 253, 235), 0f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(255, 236, 168), 0.45f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(255, 218, 89), 0.45f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(255, 230, 141), 1f) });
            this.tabTypeOfMenu.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] { new DevComponents.DotNetBar.BackgroundColorBlend(Color.White, 0f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(253, 253, 254), 0.45f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(253, 253, 254), 0.45f), new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(253, 253, 254), 1f) });
            this.tabTypeOfMenu.Controls.Add(this.tabTypeOfMenu_PageChange);
            this.tabTypeOfMenu.Controls.Add(this.tabTypeOfMenu_SubPage);
            this.tabTypeOfMenu.Controls.Add(this.tabTypeOfMenu_UrlRelativePathFile);
            this.tabTypeOfMenu.Controls.Add(this.tabTypeOfMenu_UrlRelativePathFileWithHash);
            this.tabTypeOfMenu.Controls.Add(this.tabTypeOfMenu_WebSite);
            this.tabTypeOfMenu.Font = null;
            this.tabTypeOfMenu.Name = "tabTypeOfMenu";
            this.tabTypeOfMenu.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold);
            this.tabTypeOfMenu.SelectedTabIndex = 0;
            this.tabTypeOfMenu.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabTypeOfMenu.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabTypeOfMenu.Tabs.Add(this.tabTypeOfMenu_PageChangeItem);
            this.tabTypeOfMenu.Tabs.Add(this.tabTypeOfMenu_WebSiteItem);
            this.tabTypeOfMenu.Tabs.Add(this.tabTypeOfMenu_UrlRelativePathFileWithHashItem);
            this.tabTypeOfMenu.Tabs.Add(this.tabTypeOfMenu_UrlRelativePathFileItem);
            this.tabTypeOfMenu.Tabs.Add(this.tabTypeOfMenu_SubPageItem);
            this.tabTypeOfMenu_PageChange.AccessibleDescription = null;
            this.tabTypeOfMenu_PageChange.AccessibleName = null;
            resources.ApplyResources(this.tabTypeOfMenu_PageChange, "tabTypeOfMenu_PageChange");
            this.tabTypeOfMenu_PageChange.Controls.Add(this.labelX5);
            this.tabTypeOfMenu_PageChange.Controls.Add(this.cMENUsNAVtext);
            this.tabTypeOfMenu_PageChange.Controls.Add(this.labelX1);
            this.tabTypeOfMenu_PageChange.Font = null;
            this.tabTypeOfMenu_PageChange.Name = "tabTypeOfMenu_PageChange";
            this.tabTypeOfMenu_PageChange.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabTypeOfMenu_PageChange.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabTypeOfMenu_PageChange.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabTypeOfMenu_PageChange.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabTypeOfMenu_PageChange.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabTypeOfMenu_PageChange.Style.GradientAngle = 90;
            this.tabTypeOfMenu_PageChange.TabItem = this.tabTypeOfMenu_PageChangeItem;
            this.labelX5.AccessibleDescription = null;
            this.labelX5.AccessibleName = null;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.BackColor = Color.Transparent;
            this.labelX5.BackgroundImage = null;
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.CommandParameter = null;
            this.labelX5.Font = null;
            this.labelX5.Name = "labelX5";
            this.labelX5.TextLineAlignment = StringAlignment.Near;
            this.labelX5.WordWrap = true;
            this.cMENUsNAVtext.AccessibleDescription = null;
            this.cMENUsNAVtext.AccessibleName = null;
            resources.ApplyResources(this.cMENUsNAVtext, "cMENUsNAVtext");
            this.cMENUsNAVtext.BackgroundImage = null;
            this.cMENUsNAVtext.Border.Class = "TextBoxBorder";
            this.cMENUsNAVtext.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cMENUsNAVtext.ButtonCustom.DisplayPosition = (int) resources.GetObject("cMENUsNAVtext.ButtonCustom.DisplayPosition");
            this.cMENUsNAVtext.ButtonCustom.Image = null;
            this.cMENUsNAVtext.ButtonCustom.Text = resources.GetString("cMENUsNAVtext.ButtonCustom.Text");
            this.cMENUsNAVtext.ButtonCustom2.DisplayPosition = (int) resources.GetObject("cMENUsNAVtext.ButtonCustom2.DisplayPosition");
            this.cMENUsNAVtext.ButtonCustom2.Image = null;
            this.cMENUsNAVtext.ButtonCustom2.Text = resources.GetString("cMENUsNAVtext.ButtonCustom2.Text");
            this.cMENUsNAVtext.HideSelection = false;
            this.cMENUsNAVtext.Name = "cMENUsNAVtext";
            this.cMENUsNAVtext.ModifiedChanged += new EventHandler(this.cmenusNAVtext_ModifiedChanged);
            this.cMENUsNAVtext.Enter += new EventHandler(this.cMENUsNAVtext_Enter);
            this.labelX1.AccessibleDescription = null;
            this.labelX1.AccessibleName = null;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.BackgroundImage = null;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.CommandParameter = null;
            this.labelX1.Font = null;
            this.labelX1.Name = "labelX1";
            this.tabTypeOfMenu_PageChangeItem.AttachedControl = this.tabTypeOfMenu_PageChange;
            this.tabTypeOfMenu_PageChangeItem.Name = "tabTypeOfMenu_PageChangeItem";
            resources.ApplyResources(this.tabTypeOfMenu_PageChangeItem, "tabTypeOfMenu_PageChangeItem");
            this.tabTypeOfMenu_PageChangeItem.Visible = false;
            this.tabTypeOfMenu_SubPage.AccessibleDescription = null;
            this.tabTypeOfMenu_SubPage.AccessibleName = null;
            resources.ApplyResources(this.tabTypeOfMenu_SubPage, "tabTypeOfMenu_SubPage");
            this.tabTypeOfMenu_SubPage.Controls.Add(this.cMENUsNAVlink);
            this.tabTypeOfMenu_SubPage.Controls.Add(this.labelX2);
            this.tabTypeOfMenu_SubPage.Font = null;
            this.tabTypeOfMenu_SubPage.Name = "tabTypeOfMenu_SubPage";
            this.tabTypeOfMenu_SubPage.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabTypeOfMenu_SubPage.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabTypeOfMenu_SubPage.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabTypeOfMenu_SubPage.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabTypeOfMenu_SubPage.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabTypeOfMenu_SubPage.Style.GradientAngle = 90;
            this.tabTypeOfMenu_SubPage.TabItem = this.tabTypeOfMenu_SubPageItem;
            this.cMENUsNAVlink.AccessibleDescription = null;
            this.cMENUsNAVlink.AccessibleName = null;
            resources.ApplyResources(this.cMENUsNAVlink, "cMENUsNAVlink");
            this.cMENUsNAVlink.BackgroundImage = null;
            this.cMENUsNAVlink.Border.Class = "TextBoxBorder";
            this.cMENUsNAVlink.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cMENUsNAVlink.ButtonCustom.DisplayPosition = (int) resources.GetObject("cMENUsNAVlink.ButtonCustom.DisplayPosition");
            this.cMENUsNAVlink.ButtonCustom.Image = null;
            this.cMENUsNAVlink.ButtonCustom.Text = resources.GetString("cMENUsNAVlink.ButtonCustom.Text");
            this.cMENUsNAVlink.ButtonCustom2.DisplayPosition = (int) resources.GetObject("cMENUsNAVlink.ButtonCustom2.DisplayPosition");
            this.cMENUsNAVlink.ButtonCustom2.Image = null;
            this.cMENUsNAVlink.ButtonCustom2.Text = resources.GetString("cMENUsNAVlink.ButtonCustom2.Text");
            this.cMENUsNAVlink.HideSelection = false;
            this.cMENUsNAVlink.Name = "cMENUsNAVlink";
            this.cMENUsNAVlink.ModifiedChanged += new EventHandler(this.cmenusNAVtext_ModifiedChanged);
            this.cMENUsNAVlink.Enter += new EventHandler(this.cMENUsNAVtext_Enter);
            this.labelX2.AccessibleDescription = null;
            this.labelX2.AccessibleName = null;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.BackColor = Color.Transparent;
            this.labelX2.BackgroundImage = null;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.CommandParameter = null;
            this.labelX2.Font = null;
            this.labelX2.Name = "labelX2";
            this.tabTypeOfMenu_SubPageItem.AttachedControl = this.tabTypeOfMenu_SubPage;
            this.tabTypeOfMenu_SubPageItem.Name = "tabTypeOfMenu_SubPageItem";
            resources.ApplyResources(this.tabTypeOfMenu_SubPageItem, "tabTypeOfMenu_SubPageItem");
            this.tabTypeOfMenu_UrlRelativePathFile.AccessibleDescription = null;
            this.tabTypeOfMenu_UrlRelativePathFile.AccessibleName = null;
            resources.ApplyResources(this.tabTypeOfMenu_UrlRelativePathFile, "tabTypeOfMenu_UrlRelativePathFile");
            this.tabTypeOfMenu_UrlRelativePathFile.Controls.Add(this.labelX11);
            this.tabTypeOfMenu_UrlRelativePathFile.Controls.Add(this.TextboxCMENUsFILENAME);
            this.tabTypeOfMenu_UrlRelativePathFile.Controls.Add(this.labelX12);
            this.tabTypeOfMenu_UrlRelativePathFile.Controls.Add(this.cMENUsCONTENTtext);
            this.tabTypeOfMenu_UrlRelativePathFile.Controls.Add(this.labelX13);
            this.tabTypeOfMenu_UrlRelativePathFile.Font = null;
            this.tabTypeOfMenu_UrlRelativePathFile.Name = "tabTypeOfMenu_UrlRelativePathFile";
            this.tabTypeOfMenu_UrlRelativePathFile.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabTypeOfMenu_UrlRelativePathFile.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabTypeOfMenu_UrlRelativePathFile.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabTypeOfMenu_UrlRelativePathFile.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabTypeOfMenu_UrlRelativePathFile.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabTypeOfMenu_UrlRelativePathFile.Style.GradientAngle = 90;
            this.tabTypeOfMenu_UrlRelativePathFile.TabItem = this.tabTypeOfMenu_UrlRelativePathFileItem;
            this.labelX11.AccessibleDescription = null;
            this.labelX11.AccessibleName = null;
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.BackColor = Color.Transparent;
            this.labelX11.BackgroundImage = null;
            this.labelX11.BackgroundStyle.Class = "";
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.CommandParameter = null;
            this.labelX11.Font = null;
            this.labelX11.Name = "labelX11";
            this.labelX11.TextLineAlignment = StringAlignment.Near;
            this.labelX11.WordWrap = true;
            this.TextboxCMENUsFILENAME.AccessibleDescription = null;
            this.TextboxCMENUsFILENAME.AccessibleName = null;
            resources.ApplyResources(this.TextboxCMENUsFILENAME, "TextboxCMENUsFILENAME");
            this.TextboxCMENUsFILENAME.BackgroundImage = null;
            this.TextboxCMENUsFILENAME.Border.Class = "TextBoxBorder";
            this.TextboxCMENUsFILENAME.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TextboxCMENUsFILENAME.ButtonCustom.DisplayPosition = (int) resources.GetObject("TextboxCMENUsFILENAME.ButtonCustom.DisplayPosition");
            this.TextboxCMENUsFILENAME.ButtonCustom.Image = null;
            this.TextboxCMENUsFILENAME.ButtonCustom.Text = resources.GetString("TextboxCMENUsFILENAME.ButtonCustom.Text");
            this.TextboxCMENUsFILENAME.ButtonCustom2.DisplayPosition = (int) resources.GetObject("TextboxCMENUsFILENAME.ButtonCustom2.DisplayPosition");
            this.TextboxCMENUsFILENAME.ButtonCustom2.Image = null;
            this.TextboxCMENUsFILENAME.ButtonCustom2.Text = resources.GetString("TextboxCMENUsFILENAME.ButtonCustom2.Text");
            this.TextboxCMENUsFILENAME.HideSelection = false;
            this.TextboxCMENUsFILENAME.Name = "TextboxCMENUsFILENAME";
            this.TextboxCMENUsFILENAME.ModifiedChanged += new EventHandler(this.cmenusNAVtext_ModifiedChanged);
            this.TextboxCMENUsFILENAME.Enter += new EventHandler(this.cMENUsNAVtext_Enter);
            this.labelX12.AccessibleDescription = null;
            this.labelX12.AccessibleName = null;
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.BackColor = Color.Transparent;
            this.labelX12.BackgroundImage = null;
            this.labelX12.BackgroundStyle.Class = "";
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.CommandParameter = null;
            this.labelX12.Font = null;
            this.labelX12.Name = "labelX12";
            this.cMENUsCONTENTtext.AccessibleDescription = null;
            this.cMENUsCONTENTtext.AccessibleName = null;
            resources.ApplyResources(this.cMENUsCONTENTtext, "cMENUsCONTENTtext");
            this.cMENUsCONTENTtext.BackgroundImage = null;
            this.cMENUsCONTENTtext.Border.Class = "TextBoxBorder";
            this.cMENUsCONTENTtext.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cMENUsCONTENTtext.ButtonCustom.DisplayPosition = (int) resources.GetObject("cMENUsCONTENTtext.ButtonCustom.DisplayPosition");
            this.cMENUsCONTENTtext.ButtonCustom.Image = null;
            this.cMENUsCONTENTtext.ButtonCustom.Text = resources.GetString("cMENUsCONTENTtext.ButtonCustom.Text");
            this.cMENUsCONTENTtext.ButtonCustom2.DisplayPosition = (int) resources.GetObject("cMENUsCONTENTtext.ButtonCustom2.DisplayPosition");
            this.cMENUsCONTENTtext.ButtonCustom2.Image = null;
            this.cMENUsCONTENTtext.ButtonCustom2.Text = resources.GetString("cMENUsCONTENTtext.ButtonCustom2.Text");
            this.cMENUsCONTENTtext.HideSelection = false;
            this.cMENUsCONTENTtext.Name = "cMENUsCONTENTtext";
            this.cMENUsCONTENTtext.ModifiedChanged += new EventHandler(this.cmenusNAVtext_ModifiedChanged);
            this.cMENUsCONTENTtext.Enter += new EventHandler(this.cMENUsNAVtext_Enter);
            this.labelX13.AccessibleDescription = null;
            this.labelX13.AccessibleName = null;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.BackColor = Color.Transparent;
            this.labelX13.BackgroundImage = null;
            this.labelX13.BackgroundStyle.Class = "";
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.CommandParameter = null;
            this.labelX13.Font = null;
            this.labelX13.Name = "labelX13";
            this.tabTypeOfMenu_UrlRelativePathFileItem.AttachedControl = this.tabTypeOfMenu_UrlRelativePathFile;
            this.tabTypeOfMenu_UrlRelativePathFileItem.Name = "tabTypeOfMenu_UrlRelativePathFileItem";
            resources.ApplyResources(this.tabTypeOfMenu_UrlRelativePathFileItem, "tabTypeOfMenu_UrlRelativePathFileItem");
            this.tabTypeOfMenu_UrlRelativePathFileItem.Visible = false;
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.AccessibleDescription = null;
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.AccessibleName = null;
            resources.ApplyResources(this.tabTypeOfMenu_UrlRelativePathFileWithHash, "tabTypeOfMenu_UrlRelativePathFileWithHash");
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Controls.Add(this.labelX3);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Controls.Add(this.textboxX3);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Controls.Add(this.labelX4);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Controls.Add(this.textBoxX4);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Controls.Add(this.labelX10);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Font = null;
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Name = "tabTypeOfMenu_UrlRelativePathFileWithHash";
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.Style.GradientAngle = 90;
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.TabItem = this.tabTypeOfMenu_UrlRelativePathFileWithHashItem;
            this.labelX3.AccessibleDescription = null;
            this.labelX3.AccessibleName = null;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.BackColor = Color.Transparent;
            this.labelX3.BackgroundImage = null;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.CommandParameter = null;
            this.labelX3.Font = null;
            this.labelX3.Name = "labelX3";
            this.labelX3.TextLineAlignment = StringAlignment.Near;
            this.labelX3.WordWrap = true;
            this.textboxX3.AccessibleDescription = null;
            this.textboxX3.AccessibleName = null;
            resources.ApplyResources(this.textboxX3, "textboxX3");
            this.textboxX3.BackgroundImage = null;
            this.textboxX3.Border.Class = "TextBoxBorder";
            this.textboxX3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textboxX3.ButtonCustom.DisplayPosition = (int) resources.GetObject("textboxX3.ButtonCustom.DisplayPosition");
            this.textboxX3.ButtonCustom.Image = null;
            this.textboxX3.ButtonCustom.Text = resources.GetString("textboxX3.ButtonCustom.Text");
            this.textboxX3.ButtonCustom2.DisplayPosition = (int) resources.GetObject("textboxX3.ButtonCustom2.DisplayPosition");
            this.textboxX3.ButtonCustom2.Image = null;
            this.textboxX3.ButtonCustom2.Text = resources.GetString("textboxX3.ButtonCustom2.Text");
            this.textboxX3.HideSelection = false;
            this.textboxX3.Name = "textboxX3";
            this.textboxX3.ModifiedChanged += new EventHandler(this.cmenusNAVtext_ModifiedChanged);
            this.textboxX3.Enter += new EventHandler(this.cMENUsNAVtext_Enter);
            this.labelX4.AccessibleDescription = null;
            this.labelX4.AccessibleName = null;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.BackColor = Color.Transparent;
            this.labelX4.BackgroundImage = null;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.CommandParameter = null;
            this.labelX4.Font = null;
            this.labelX4.Name = "labelX4";
            this.textBoxX4.AccessibleDescription = null;
            this.textBoxX4.AccessibleName = null;
            resources.ApplyResources(this.textBoxX4, "textBoxX4");
            this.textBoxX4.BackgroundImage = null;
            this.textBoxX4.Border.Class = "TextBoxBorder";
            this.textBoxX4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX4.ButtonCustom.DisplayPosition = (int) resources.GetObject("textBoxX4.ButtonCustom.DisplayPosition");
            this.textBoxX4.ButtonCustom.Image = null;
            this.textBoxX4.ButtonCustom.Text = resources.GetString("textBoxX4.ButtonCustom.Text");
            this.textBoxX4.ButtonCustom2.DisplayPosition = (int) resources.GetObject("textBoxX4.ButtonCustom2.DisplayPosition");
            this.textBoxX4.ButtonCustom2.Image = null;
            this.textBoxX4.ButtonCustom2.Text = resources.GetString("textBoxX4.ButtonCustom2.Text");
            this.textBoxX4.HideSelection = false;
            this.textBoxX4.Name = "textBoxX4";
            this.textBoxX4.ModifiedChanged += new EventHandler(this.cmenusNAVtext_ModifiedChanged);
            this.textBoxX4.Enter += new EventHandler(this.cMENUsNAVtext_Enter);
            this.labelX10.AccessibleDescription = null;
            this.labelX10.AccessibleName = null;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.BackColor = Color.Transparent;
            this.labelX10.BackgroundImage = null;
            this.labelX10.BackgroundStyle.Class = "";
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.CommandParameter = null;
            this.labelX10.Font = null;
            this.labelX10.Name = "labelX10";
            this.tabTypeOfMenu_UrlRelativePathFileWithHashItem.AttachedControl = this.tabTypeOfMenu_UrlRelativePathFileWithHash;
            this.tabTypeOfMenu_UrlRelativePathFileWithHashItem.Name = "tabTypeOfMenu_UrlRelativePathFileWithHashItem";
            resources.ApplyResources(this.tabTypeOfMenu_UrlRelativePathFileWithHashItem, "tabTypeOfMenu_UrlRelativePathFileWithHashItem");
            this.tabTypeOfMenu_UrlRelativePathFileWithHashItem.Visible = false;
            this.tabTypeOfMenu_WebSite.AccessibleDescription = null;
            this.tabTypeOfMenu_WebSite.AccessibleName = null;
            resources.ApplyResources(this.tabTypeOfMenu_WebSite, "tabTypeOfMenu_WebSite");
            this.tabTypeOfMenu_WebSite.Controls.Add(this.labelX14);
            this.tabTypeOfMenu_WebSite.Controls.Add(this.textBoxX5);
            this.tabTypeOfMenu_WebSite.Controls.Add(this.labelX15);
            this.tabTypeOfMenu_WebSite.Controls.Add(this.textBoxX6);
            this.tabTypeOfMenu_WebSite.Controls.Add(this.labelX16);
            this.tabTypeOfMenu_WebSite.Font = null;
            this.tabTypeOfMenu_WebSite.Name = "tabTypeOfMenu_WebSite";
            this.tabTypeOfMenu_WebSite.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabTypeOfMenu_WebSite.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabTypeOfMenu_WebSite.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabTypeOfMenu_WebSite.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabTypeOfMenu_WebSite.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabTypeOfMenu_WebSite.Style.GradientAngle = 90;
            this.tabTypeOfMenu_WebSite.TabItem = this.tabTypeOfMenu_WebSiteItem;
            this.labelX14.AccessibleDescription = null;
            this.labelX14.AccessibleName = null;
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.BackColor = Color.Transparent;
            this.labelX14.BackgroundImage = null;
            this.labelX14.BackgroundStyle.Class = "";
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.CommandParameter = null;
            this.labelX14.Font = null;
            this.labelX14.Name = "labelX14";
            this.labelX14.TextLineAlignment = StringAlignment.Near;
            this.labelX14.WordWrap = true;
            this.textBoxX5.AccessibleDescription = null;
            this.textBoxX5.AccessibleName = null;
            resources.ApplyResources(this.textBoxX5, "textBoxX5");
            this.textBoxX5.BackgroundImage = null;
            this.textBoxX5.Border.Class = "TextBoxBorder";
            this.textBoxX5.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX5.ButtonCustom.DisplayPosition = (int) resources.GetObject("textBoxX5.ButtonCustom.DisplayPosition");
            this.textBoxX5.ButtonCustom.Image = null;
            this.textBoxX5.ButtonCustom.Text = resources.GetString("textBoxX5.ButtonCustom.Text");
            this.textBoxX5.ButtonCustom2.DisplayPosition = (int) resources.GetObject("textBoxX5.ButtonCustom2.DisplayPosition");
            this.textBoxX5.ButtonCustom2.Image = null;
            this.textBoxX5.ButtonCustom2.Text = resources.GetString("textBoxX5.ButtonCustom2.Text");
            this.textBoxX5.HideSelection = false;
            this.textBoxX5.Name = "textBoxX5";
            this.textBoxX5.ModifiedChanged += new EventHandler(this.cmenusNAVtext_ModifiedChanged);
            this.textBoxX5.Enter += new EventHandler(this.cMENUsNAVtext_Enter);
            this.labelX15.AccessibleDescription = null;
            this.labelX15.AccessibleName = null;
            resources.ApplyResources(this.labelX15, "labelX15");
            this.labelX15.BackColor = Color.Transparent;
            this.labelX15.BackgroundImage = null;
            this.labelX15.BackgroundStyle.Class = "";
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.CommandParameter = null;
            this.labelX15.Font = null;
            this.labelX15.Name = "labelX15";
            this.textBoxX6.AccessibleDescription = null;
            this.textBoxX6.AccessibleName = null;
            resources.ApplyResources(this.textBoxX6, "textBoxX6");
            this.textBoxX6.BackgroundImage = null;
            this.textBoxX6.Border.Class = "TextBoxBorder";
            this.textBoxX6.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX6.ButtonCustom.DisplayPosition = (int) resources.GetObject("textBoxX6.ButtonCustom.DisplayPosition");
            this.textBoxX6.ButtonCustom.Image = null;
            this.textBoxX6.ButtonCustom.Text = resources.GetString("textBoxX6.ButtonCustom.Text");
            this.textBoxX6.ButtonCustom2.DisplayPosition = (int) resources.GetObject("textBoxX6.ButtonCustom2.DisplayPosition");
            this.textBoxX6.ButtonCustom2.Image = null;
            this.textBoxX6.ButtonCustom2.Text = resources.GetString("textBoxX6.ButtonCustom2.Text");
            this.textBoxX6.HideSelection = false;
            this.textBoxX6.Name = "textBoxX6";
            this.textBoxX6.ModifiedChanged += new EventHandler(this.cmenusNAVtext_ModifiedChanged);
            this.textBoxX6.Enter += new EventHandler(this.cMENUsNAVtext_Enter);
            this.labelX16.AccessibleDescription = null;
            this.labelX16.AccessibleName = null;
            resources.ApplyResources(this.labelX16, "labelX16");
            this.labelX16.BackColor = Color.Transparent;
            this.labelX16.BackgroundImage = null;
            this.labelX16.BackgroundStyle.Class = "";
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.CommandParameter = null;
            this.labelX16.Font = null;
            this.labelX16.Name = "labelX16";
            this.tabTypeOfMenu_WebSiteItem.AttachedControl = this.tabTypeOfMenu_WebSite;
            this.tabTypeOfMenu_WebSiteItem.Name = "tabTypeOfMenu_WebSiteItem";
            resources.ApplyResources(this.tabTypeOfMenu_WebSiteItem, "tabTypeOfMenu_WebSiteItem");
            this.tabTypeOfMenu_WebSiteItem.Visible = false;
            this.comboBoxEx1.AccessibleDescription = null;
            this.comboBoxEx1.AccessibleName = null;
            resources.ApplyResources(this.comboBoxEx1, "comboBoxEx1");
            this.comboBoxEx1.BackgroundImage = null;
            this.comboBoxEx1.CommandParameter = null;
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.Font = null;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx1.SelectedIndexChanged += new EventHandler(this.cbxProjectFiles_SelectedIndexChanged);
            this.labelX8.AccessibleDescription = null;
            this.labelX8.AccessibleName = null;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.BackColor = Color.Transparent;
            this.labelX8.BackgroundImage = null;
            this.labelX8.BackgroundStyle.Class = "";
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.CommandParameter = null;
            this.labelX8.Font = null;
            this.labelX8.Name = "labelX8";
            this.syntaxEditor1.AccessibleDescription = null;
            this.syntaxEditor1.AccessibleName = null;
            resources.ApplyResources(this.syntaxEditor1, "syntaxEditor1");
            document.ReadOnly = true;
            this.syntaxEditor1.Document = document;
            this.syntaxEditor1.Name = "syntaxEditor1";
            this.dotNetBarManager1.AccessibleDescription = null;
            this.dotNetBarManager1.AccessibleName = null;
            resources.ApplyResources(this.dotNetBarManager1, "dotNetBarManager1");
            this.dotNetBarManager1.BackgroundImage = null;
            this.dotNetBarManager1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.labelItem1, this.ItemCmdConfirm, this.ItemCmdCancel });
            this.dotNetBarManager1.Name = "dotNetBarManager1";
            this.dotNetBarManager1.RoundCorners = false;
            this.dotNetBarManager1.Stretch = true;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dotNetBarManager1.TabStop = false;
            resources.ApplyResources(this.labelItem1, "labelItem1");
            this.labelItem1.CommandParameter = null;
            this.labelItem1.Image = ImageResources.information2;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingLeft = 3;
            resources.ApplyResources(this.ItemCmdConfirm, "ItemCmdConfirm");
            this.ItemCmdConfirm.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ItemCmdConfirm.CommandParameter = null;
            this.ItemCmdConfirm.FontBold = true;
            this.ItemCmdConfirm.HotFontBold = true;
            this.ItemCmdConfirm.Image = ImageResources.check;
            this.ItemCmdConfirm.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.ItemCmdConfirm.Name = "ItemCmdConfirm";
            this.ItemCmdConfirm.Click += new EventHandler(this.cmdConfirm_Click);
            resources.ApplyResources(this.ItemCmdCancel, "ItemCmdCancel");
            this.ItemCmdCancel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ItemCmdCancel.CommandParameter = null;
            this.ItemCmdCancel.FontBold = true;
            this.ItemCmdCancel.HotFontBold = true;
            this.ItemCmdCancel.Image = ImageResources.delete22;
            this.ItemCmdCancel.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.ItemCmdCancel.Name = "ItemCmdCancel";
            this.ItemCmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.expandablePanel1.AccessibleDescription = null;
            this.expandablePanel1.AccessibleName = null;
            resources.ApplyResources(this.expandablePanel1, "expandablePanel1");
            this.expandablePanel1.CanvasColor = SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel1.Controls.Add(this.comboBoxEx1);
            this.expandablePanel1.Controls.Add(this.labelX8);
            this.expandablePanel1.Controls.Add(this.syntaxEditor1);
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Font = null;
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Style.Alignment = StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TitleStyle.Alignment = StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.panelEx3.AccessibleDescription = null;
            this.panelEx3.AccessibleName = null;
            resources.ApplyResources(this.panelEx3, "panelEx3");
            this.panelEx3.CanvasColor = SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.labelX6);
            this.panelEx3.Controls.Add(this.cmdInsertFields);
            this.panelEx3.Controls.Add(this.cmdAddDefaultMenu);
            this.panelEx3.Controls.Add(this.tabTypeOfMenu);
            this.panelEx3.Controls.Add(this.listviewMenus);
            this.panelEx3.Controls.Add(this.cmdAddInsertFieldsButton);
            this.panelEx3.Controls.Add(this.cmdRemoveMenu);
            this.panelEx3.Font = null;
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Style.Alignment = StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.labelX6.AccessibleDescription = null;
            this.labelX6.AccessibleName = null;
            resources.ApplyResources(this.labelX6, "labelX17582758");
            this.labelX6.BackgroundImage = null;
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.CommandParameter = null;
            this.labelX6.Font = null;
            this.labelX6.Name = "labelX17582758";
            this.cmdInsertFields.AccessibleDescription = null;
            this.cmdInsertFields.AccessibleName = null;
            this.cmdInsertFields.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.cmdInsertFields, "ItemCmdCancel1");
            this.cmdInsertFields.AutoExpandOnClick = true;
            this.cmdInsertFields.BackgroundImage = null;
            this.cmdInsertFields.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.cmdInsertFields.CommandParameter = null;
            this.cmdInsertFields.Font = null;
            this.cmdInsertFields.Image = ImageResources.component_red;
            this.cmdInsertFields.Name = "ItemCmdCancel1";
            this.cmdInsertFields.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmdInsertFields.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.labelItem2, this.MenuNavContainer, this.labelItem3, this.MenuNavContainer1, this.MenuNavContainer4 });
            this.cmdInsertFields.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.labelItem2.BackColor = Color.FromArgb(0xdd, 0xe7, 0xee);
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            resources.ApplyResources(this.labelItem2, "labelItem2");
            this.labelItem2.CommandParameter = null;
            this.labelItem2.ForeColor = Color.FromArgb(0, 0x15, 110);
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 1;
            this.labelItem2.PaddingLeft = 10;
            this.labelItem2.PaddingTop = 1;
            this.labelItem2.SingleLineColor = Color.FromArgb(0xc5, 0xc5, 0xc5);
            this.MenuNavContainer.BackgroundStyle.Class = "";
            this.MenuNavContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.MenuNavContainer, "MenuNavContainer");
            this.MenuNavContainer.CommandParameter = null;
            this.MenuNavContainer.Name = "MenuNavContainer";
            this.MenuNavContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.cMENUsNAVtext2 });
            resources.ApplyResources(this.cMENUsNAVtext2, "cMENUsNAVtext2");
            this.cMENUsNAVtext2.CommandParameter = null;
            this.cMENUsNAVtext2.Name = "cMENUsNAVtext2";
            this.cMENUsNAVtext2.Click += new EventHandler(this.btnAddInsertFields_Click);
            this.labelItem3.BackColor = Color.FromArgb(0xdd, 0xe7, 0xee);
            this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            resources.ApplyResources(this.labelItem3, "labelItem3");
            this.labelItem3.CommandParameter = null;
            this.labelItem3.ForeColor = Color.FromArgb(0, 0x15, 110);
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingBottom = 1;
            this.labelItem3.PaddingLeft = 10;
            this.labelItem3.PaddingTop = 1;
            this.labelItem3.SingleLineColor = Color.FromArgb(0xc5, 0xc5, 0xc5);
            this.MenuNavContainer1.BackgroundStyle.Class = "";
            this.MenuNavContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.MenuNavContainer1, "MenuNavContainer1");
            this.MenuNavContainer1.CommandParameter = null;
            this.MenuNavContainer1.Name = "MenuNavContainer1";
            this.MenuNavContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.MenuNavContainer2, this.MenuContentPageContainer });
            this.MenuNavContainer2.BackgroundStyle.Class = "";
            this.MenuNavContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.MenuNavContainer2, "MenuNavContainer2");
            this.MenuNavContainer2.CommandParameter = null;
            this.MenuNavContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.MenuNavContainer2.Name = "MenuNavContainer2";
            this.MenuNavContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnAddNavLink, this.btnAddSubPage, this.actionAddWebsiteAsSubpage, this.actionAddPageChange });
            resources.ApplyResources(this.btnAddNavLink, "btnAddNavLink");
            this.btnAddNavLink.CommandParameter = null;
            this.btnAddNavLink.Name = "btnAddNavLink";
            this.btnAddNavLink.Click += new EventHandler(this.btnAddInsertFields_Click);
            resources.ApplyResources(this.btnAddSubPage, "btnAddSubPage");
            this.btnAddSubPage.CommandParameter = null;
            this.btnAddSubPage.Name = "btnAddSubPage";
            this.btnAddSubPage.Click += new EventHandler(this.btnAddInsertFields_Click);
            resources.ApplyResources(this.actionAddWebsiteAsSubpage, "actionAddWebsiteAsSubpage");
            this.actionAddWebsiteAsSubpage.CommandParameter = null;
            this.actionAddWebsiteAsSubpage.Name = "actionAddWebsiteAsSubpage";
            this.actionAddWebsiteAsSubpage.Click += new EventHandler(this.btnAddInsertFields_Click);
            resources.ApplyResources(this.actionAddPageChange, "actionAddPageChange");
            this.actionAddPageChange.CommandParameter = null;
            this.actionAddPageChange.Name = "actionAddPageChange";
            this.actionAddPageChange.Click += new EventHandler(this.btnAddInsertFields_Click);
            this.MenuContentPageContainer.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.MenuContentPageContainer.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemSeparator;
            this.MenuContentPageContainer.BackgroundStyle.BorderLeftWidth = 1;
            this.MenuContentPageContainer.BackgroundStyle.Class = "";
            this.MenuContentPageContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.MenuContentPageContainer, "MenuContentPageContainer");
            this.MenuContentPageContainer.CommandParameter = null;
            this.MenuContentPageContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.MenuContentPageContainer.Name = "MenuContentPageContainer";
            this.MenuContentPageContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.actionAddWebsiteAsSubpage2, this.actionAddPageChange1, this.actionAddPageChange2, this.actionAddPageChange3 });
            resources.ApplyResources(this.actionAddWebsiteAsSubpage2, "actionAddWebsiteAsSubpage2");
            this.actionAddWebsiteAsSubpage2.CommandParameter = null;
            this.actionAddWebsiteAsSubpage2.Name = "actionAddWebsiteAsSubpage2";
            this.actionAddWebsiteAsSubpage2.Click += new EventHandler(this.btnAddInsertFields_Click);
            resources.ApplyResources(this.actionAddPageChange1, "actionAddPageChange1");
            this.actionAddPageChange1.CommandParameter = null;
            this.actionAddPageChange1.Name = "actionAddPageChange1";
            this.actionAddPageChange1.Click += new EventHandler(this.btnAddInsertFields_Click);
            resources.ApplyResources(this.actionAddPageChange2, "actionAddPageChange2");
            this.actionAddPageChange2.CommandParameter = null;
            this.actionAddPageChange2.Name = "actionAddPageChange2";
            this.actionAddPageChange2.Click += new EventHandler(this.btnAddInsertFields_Click);
            resources.ApplyResources(this.actionAddPageChange3, "actionAddPageChange3");
            this.actionAddPageChange3.CommandParameter = null;
            this.actionAddPageChange3.Name = "actionAddPageChange3";
            this.actionAddPageChange3.Click += new EventHandler(this.btnAddInsertFields_Click);
            this.MenuNavContainer4.BackgroundStyle.Class = "";
            this.MenuNavContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.MenuNavContainer4, "MenuNavContainer4");
            this.MenuNavContainer4.CommandParameter = null;
            this.MenuNavContainer4.Name = "MenuNavContainer4";
            this.MenuNavContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.actionAddPageChange4 });
            resources.ApplyResources(this.actionAddPageChange4, "actionAddPageChange4");
            this.actionAddPageChange4.CommandParameter = null;
            this.actionAddPageChange4.Name = "actionAddPageChange4";
            this.actionAddPageChange4.Click += new EventHandler(this.btnAddInsertFields_Click);
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.expandablePanel1);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.dotNetBarManager1);
            this.DoubleBuffered = true;
            this.Font = null;
            base.Icon = null;
            this.MinimizeBox = false;
            base.Name = "MenuEditorDialog";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            base.WindowState = FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)this.tabTypeOfMenu).EndInit();
            this.tabTypeOfMenu.ResumeLayout(false);
            this.tabTypeOfMenu_PageChange.ResumeLayout(false);
            this.tabTypeOfMenu_PageChange.PerformLayout();
            this.tabTypeOfMenu_SubPage.ResumeLayout(false);
            this.tabTypeOfMenu_SubPage.PerformLayout();
            this.tabTypeOfMenu_UrlRelativePathFile.ResumeLayout(false);
            this.tabTypeOfMenu_UrlRelativePathFile.PerformLayout();
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.ResumeLayout(false);
            this.tabTypeOfMenu_UrlRelativePathFileWithHash.PerformLayout();
            this.tabTypeOfMenu_WebSite.ResumeLayout(false);
            this.tabTypeOfMenu_WebSite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dotNetBarManager1).EndInit();
            this.expandablePanel1.ResumeLayout(false);
            this.expandablePanel1.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void listviewMenus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Everything is hidden first so that an empty selection, or a Tag of another type,
            // leaves no stale page visible.
            this.tabTypeOfMenu_PageChangeItem.Visible = false;
            this.tabTypeOfMenu_SubPageItem.Visible = false;
            this.tabTypeOfMenu_WebSiteItem.Visible = false;
            this.tabTypeOfMenu_UrlRelativePathFileItem.Visible = false;
            this.tabTypeOfMenu_UrlRelativePathFileWithHashItem.Visible = false;
            this.tabTypeOfMenu.Visible = false;
            this.labelX6.Visible = false;
            this.cmdInsertFields.Visible = false;
            // MultiSelect is off, so this is the only case with a selection.
            if (this.listviewMenus.SelectedItems.Count == 1)
            {
                if (this.listviewMenus.SelectedItems[0].Tag is PageLinks)
                {
                    PageLinks tag = this.listviewMenus.SelectedItems[0].Tag as PageLinks;
                    // Loads all seven fields before the tabs appear, so each page shows this
                    // entry's values.
                    this.textBoxX5.Text = tag.Image.Target;
                    this.textBoxX6.Text = tag.Image.Source;
                    this.textboxX3.Text = tag.Stylesheet.Target;
                    this.textBoxX4.Text = tag.Stylesheet.Source;
                    this.TextboxCMENUsFILENAME.Text = tag.Script.Target;
                    this.cMENUsCONTENTtext.Text = tag.Script.Source;
                    this.cMENUsNAVtext.Text = tag.Kind;
                    this.tabTypeOfMenu_PageChangeItem.Visible = true;
                    this.tabTypeOfMenu_WebSiteItem.Visible = true;
                    this.tabTypeOfMenu_UrlRelativePathFileItem.Visible = true;
                    this.tabTypeOfMenu_UrlRelativePathFileWithHashItem.Visible = true;
                    this.tabTypeOfMenu.Visible = true;
                    this.labelX6.Visible = true;
                    // The insert-fields button and its label appear only for default menus.
                    this.cmdInsertFields.Visible = true;
                }
                else if (this.listviewMenus.SelectedItems[0].Tag is ScriptResource)
                {
                    ScriptResource change2 = this.listviewMenus.SelectedItems[0].Tag as ScriptResource;
                    this.cMENUsNAVlink.Text = change2.Description;
                    this.tabTypeOfMenu_SubPageItem.Visible = true;
                    // Custom menus get only the sub-page tab with its single Description box.
                    this.tabTypeOfMenu.Visible = true;
                }
            }
        }

        private void LoadAllProjectFiles()
        {
            // Cleared first so a repeated call does not add duplicates.
            this.comboBoxEx1.Items.Clear();
            foreach (PageResources _data in this._Data.Documents)
            {
                this.comboBoxEx1.Items.Add(_data.SourceUrl);
            }
        }

        private void updateListViewLoadAllMenus()
        {
            this.listviewMenus.Items.Clear();
            // Each list item gets a new object filled from the source entry, so edits in this
            // dialog change these objects rather than the entries in _Data.Items. Entries of any
            // other type get a list item with a null Tag.
            foreach (ResourceBase _data in this._Data.Items)
            {
                ListViewItem item = new ListViewItem {
                    Text = _data.Path
                };
                if (_data is ScriptResource)
                {
                    ScriptResource change2 = new ScriptResource {
                        Description = (_data as ScriptResource).Description,
                        Path = (_data as ScriptResource).Path,
                        Title = (_data as ScriptResource).Title
                    };
                    item.Tag = change2;
                }
                else if (_data is PageLinks)
                {
                    PageLinks change = new PageLinks {
                        Path = (_data as PageLinks).Path,
                        Title = (_data as PageLinks).Title
                    };
                    // Assigns into change's own Image, Stylesheet and Script parts field by field
                    // instead of sharing the source's part objects.
                    change.Image.Target = (_data as PageLinks).Image.Target;
                    change.Image.Source = (_data as PageLinks).Image.Source;
                    change.Stylesheet.Target = (_data as PageLinks).Stylesheet.Target;
                    change.Stylesheet.Source = (_data as PageLinks).Stylesheet.Source;
                    change.Script.Target = (_data as PageLinks).Script.Target;
                    change.Script.Source = (_data as PageLinks).Script.Source;
                    change.Kind = (_data as PageLinks).Kind;
                    item.Tag = change;
                }
                this.listviewMenus.Items.Add(item);
            }
        }

        private void cmdRemoveMenu_Click(object sender, EventArgs e)
        {
            // Removing an item drops its Tag object, so it no longer appears in GetMenuEntries.
            if (this.listviewMenus.SelectedItems.Count == 1)
            {
                this.listviewMenus.Items[this.listviewMenus.SelectedIndices[0]].Remove();
            }
        }
    }
}
