using System;

namespace App.Resources
{
    public partial class SourceEditorForm : EditorFormBase
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager c_resources = null;
            ActiproSoftware.SyntaxEditor.Document m_tmpDocument = null;
            ActiproSoftware.SyntaxEditor.EditorViewButtonCommand m_edWordWrapButton = null;
            ActiproSoftware.SyntaxEditor.EditorViewButtonCommand m_crWordWrapButton = null;
            ActiproSoftware.SyntaxEditor.EditorViewButtonCommand m_3WordWrapButton = null;
            ActiproSoftware.SyntaxEditor.EditorViewButtonCommand m_ccWordWrapButton = null;                

            try
            {
                //Generate the object containers first
                components = new System.ComponentModel.Container();
                c_resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceEditorForm));
                m_tmpDocument = new ActiproSoftware.SyntaxEditor.Document();
                m_edWordWrapButton = new ActiproSoftware.SyntaxEditor.EditorViewButtonCommand();
                m_crWordWrapButton = new ActiproSoftware.SyntaxEditor.EditorViewButtonCommand();
                m_3WordWrapButton = new ActiproSoftware.SyntaxEditor.EditorViewButtonCommand();
                m_ccWordWrapButton = new ActiproSoftware.SyntaxEditor.EditorViewButtonCommand();
                this.Editor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
                this.collapseSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
                this.panel = new DevComponents.DotNetBar.PanelEx();
                this.contextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
                this.pasteItem = new DevComponents.DotNetBar.ButtonItem();
                this.copyButton = new DevComponents.DotNetBar.ButtonItem();
                this.ResultsList = new DevComponents.DotNetBar.Controls.ListViewEx();
                this.lastColumnHeader = new System.Windows.Forms.ColumnHeader();
                this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
                this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
                this.sizeColumnHeader = new System.Windows.Forms.ColumnHeader();
                this.imageList = new System.Windows.Forms.ImageList(this.components);
                this.itemList = new DevComponents.DotNetBar.Controls.ListViewEx();
                this.toolBar = new DevComponents.DotNetBar.Bar();
                this.errorsButton = new DevComponents.DotNetBar.ButtonItem();
                this.saveItem = new DevComponents.DotNetBar.ButtonItem();
                this.closeItem = new DevComponents.DotNetBar.ButtonItem();
                this.copyItem = new DevComponents.DotNetBar.ButtonItem();
                this.cutItem = new DevComponents.DotNetBar.ButtonItem();
                this.panel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
                this.SuspendLayout();
                //
                // Editor
                //
                this.Editor.AllowDrop = true;
                this.Editor.BracketHighlightingInclusive = true;
                this.Editor.BracketHighlightingVisible = true;                
                this.Editor.ContentDividersVisible = true;
                this.Editor.CurrentLineHighlightingVisible = true;
                this.Editor.DefaultContextMenuEnabled = false;                
                c_resources.ApplyResources(this.Editor, "codeBox");
                m_tmpDocument.Outlining.Mode = ActiproSoftware.SyntaxEditor.OutliningMode.Automatic;                
                this.Editor.Document = m_tmpDocument;
                this.Editor.IntelliPrompt.DropShadowEnabled = true;
                this.Editor.IntelliPrompt.ParameterInfo.HideOnParentFormDeactivate = true;
                this.Editor.IntelliPrompt.QuickInfo.HideOnParentFormDeactivate = true;
                this.Editor.IntelliPrompt.SmartTag.AutoHideTimeout = 3000;
                this.Editor.LineNumberMarginFont = new System.Drawing.Font(c_resources.GetString("codeBox.LineNumberMarginFont"), 8F);
                this.Editor.LineNumberMarginVisible = true;
                this.Editor.LineNumberMarginWidth = 32;
                this.Editor.Name = "codeBox";
                //
                // EditorViewButtonCommand edWordWrapButton
                //
                m_edWordWrapButton.Checked = true;
                m_edWordWrapButton.Image = ((System.Drawing.Image)(c_resources.GetObject("edWordWrapButton.Image")));
                m_edWordWrapButton.Name = "edWordWrapButton";
                m_edWordWrapButton.ToolTipText = "Word Wrap - Line Endings Style: Editor";
                //
                // EditorViewButtonCommand crWordWrapButton
                //
                m_crWordWrapButton.Image = ((System.Drawing.Image)(c_resources.GetObject("crWordWrapButton.Image")));
                m_crWordWrapButton.Name = "crWordWrapButton";
                m_crWordWrapButton.ToolTipText = "Word Wrap - Line Endings Style: CR";
                //
                // EditorViewButtonCommand 3WordWrapButton
                //
                m_3WordWrapButton.Image = ((System.Drawing.Image)(c_resources.GetObject("3WordWrapButton.Image")));
                m_3WordWrapButton.Name = "3WordWrapButton";
                m_3WordWrapButton.ToolTipText = "Word Wrap - Line Endings Style: CRLF (Unavailable)";
                //
                // EditorViewButtonCommand ccWordWrapButton
                //
                m_ccWordWrapButton.Enabled = false;
                m_ccWordWrapButton.Image = ((System.Drawing.Image)(c_resources.GetObject("ccWordWrapButton.Image")));
                m_ccWordWrapButton.Name = "ccWordWrapButton";
                m_ccWordWrapButton.ToolTipText = "Word Wrap - Line Endings Style: LF";
                //
                // ScrollBarTopButtons
                //
                this.Editor.ScrollBarTopButtons.Add(m_edWordWrapButton);
                this.Editor.ScrollBarTopButtons.Add(m_crWordWrapButton);
                this.Editor.ScrollBarTopButtons.Add(m_3WordWrapButton);
                this.Editor.ScrollBarTopButtons.Add(m_ccWordWrapButton);
                this.Editor.VerticalScrollBarHintEnabled = true;
                this.Editor.WordWrapGlyphVisible = true;                
                this.Editor.DocumentSemanticParseDataChanged += new System.EventHandler(this.HandleSmartTagUpdate);
                this.Editor.DocumentSyntaxLanguageLoaded += new ActiproSoftware.SyntaxEditor.SyntaxLanguageEventHandler(this.OnLanguageChanged);
                this.Editor.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.OnDocumentModified);
                this.Editor.DocumentUndoRedoStateChanged += new ActiproSoftware.SyntaxEditor.UndoRedoStateChangedEventHandler(this.OnUndoRedoStateChanged);
                this.Editor.ViewButtonLinkClicked += new ActiproSoftware.SyntaxEditor.EditorViewButtonLinkEventHandler(this.OnCommandLinkClicked);
                this.Editor.IntelliPromptSmartTagClicked += new System.EventHandler(this.ShowSmartTagMenu);
                this.Editor.IntelliPromptTipLinkClick += new ActiproSoftware.SyntaxEditor.IntelliPromptTipLinkClickEventHandler(this.HandleTipLinkClick);
                this.Editor.KeyTyped += new ActiproSoftware.SyntaxEditor.KeyTypedEventHandler(this.OnKeyTyped);
                this.Editor.KeyTyping += new ActiproSoftware.SyntaxEditor.KeyTypingEventHandler(this.OnKeyTyping);
                this.Editor.MacroRecordingStateChanged += new System.EventHandler(this.HandleActivated);
                this.Editor.OverwriteModeChanged += new System.EventHandler(this.OnFormActivated);
                this.Editor.PasteDragDrop += new ActiproSoftware.SyntaxEditor.PasteDragDropEventHandler(this.OnPasteDragDrop);
                this.Editor.SelectionChanged += new ActiproSoftware.SyntaxEditor.SelectionEventHandler(this.HighlightMatchingTags);
                this.Editor.ViewMouseDown += new ActiproSoftware.SyntaxEditor.EditorViewMouseEventHandler(this.HandleMouseDown);
                this.Editor.ViewMouseHover += new ActiproSoftware.SyntaxEditor.EditorViewMouseEventHandler(this.HandleMouseHover);
                this.Editor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnLockKeyPressed);
                this.Editor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleMouseLeave);
                //
                // collapseSplitter
                //
                this.collapseSplitter.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
                this.collapseSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.collapseSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                c_resources.ApplyResources(this.collapseSplitter, "m_glHandle");
                this.collapseSplitter.Expandable = false;
                this.collapseSplitter.ExpandableControl = this.panel;
                this.collapseSplitter.ExpandActionClick = false;
                this.collapseSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
                this.collapseSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.collapseSplitter.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
                this.collapseSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
                this.collapseSplitter.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
                this.collapseSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
                this.collapseSplitter.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
                this.collapseSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
                this.collapseSplitter.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
                this.collapseSplitter.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
                this.collapseSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
                this.collapseSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
                this.collapseSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
                this.collapseSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.collapseSplitter.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
                this.collapseSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
                this.collapseSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
                this.collapseSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.collapseSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
                this.collapseSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
                this.collapseSplitter.Name = "m_glHandle";
                this.collapseSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
                this.collapseSplitter.TabStop = false;
                this.collapseSplitter.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.OnResultsExpandedChanged);
                //
                // panel
                //
                this.panel.CanvasColor = System.Drawing.SystemColors.Control;
                this.panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panel.Controls.Add(this.contextMenuBar);
                this.panel.Controls.Add(this.itemList);
                this.panel.Controls.Add(this.ResultsList);
                this.panel.Controls.Add(this.toolBar);
                c_resources.ApplyResources(this.panel, "m_pnMainPanel");
                this.panel.Name = "m_pnMainPanel";
                this.panel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panel.Style.GradientAngle = 90;
                //
                // contextMenuBar
                //
                this.contextMenuBar.AntiAlias = true;
                this.contextMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
                c_resources.ApplyResources(this.contextMenuBar, "mainMenuBar");
                this.contextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.pasteItem});
                this.contextMenuBar.Name = "mainMenuBar";
                this.contextMenuBar.Stretch = true;
                this.contextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                this.contextMenuBar.TabStop = false;
                //
                // pasteItem
                //
                this.pasteItem.AutoExpandOnClick = true;
                this.pasteItem.Name = "cmItemsGroup";
                this.pasteItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.copyButton});
                c_resources.ApplyResources(this.pasteItem, "cmItemsGroup");
                this.pasteItem.PopupShowing += new System.EventHandler(this.UpdateCopyButtonState);
                //
                // copyButton
                //
                this.copyButton.Image = ImageResources.copy;
                this.copyButton.Name = "rightClickComment";
                c_resources.ApplyResources(this.copyButton, "rightClickComment");
                this.copyButton.Click += new System.EventHandler(this.CopySelectedRows);
                //
                // ResultsList
                //
                this.ResultsList.Border.Class = "ListViewBorder";
                this.ResultsList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.ResultsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                    this.lastColumnHeader,
                    this.nameColumnHeader,
                    this.typeColumnHeader,
                    this.sizeColumnHeader});
                this.contextMenuBar.SetContextMenuEx(this.ResultsList, this.pasteItem);
                c_resources.ApplyResources(this.ResultsList, "m_classList");
                this.ResultsList.FullRowSelect = true;
                this.ResultsList.GridLines = true;
                this.ResultsList.MultiSelect = false;
                this.ResultsList.Name = "m_classList";
                this.ResultsList.SmallImageList = this.imageList;
                this.ResultsList.UseCompatibleStateImageBehavior = false;
                this.ResultsList.View = System.Windows.Forms.View.Details;
                this.ResultsList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnColumnClick);
                this.ResultsList.Click += new System.EventHandler(this.ShowSelectedTooltip);
                this.ResultsList.DoubleClick += new System.EventHandler(this.GoToSelectedResult);
                //
                // lastColumnHeader
                //
                c_resources.ApplyResources(this.lastColumnHeader, "m_classColumnName");
                //
                // nameColumnHeader
                //
                c_resources.ApplyResources(this.nameColumnHeader, "m_classColumnParameters");
                //
                // typeColumnHeader
                //
                c_resources.ApplyResources(this.typeColumnHeader, "m_classColumnStartLine");
                //
                // sizeColumnHeader
                //
                c_resources.ApplyResources(this.sizeColumnHeader, "m_classColumnLines");
                //
                // imageList
                //
                this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(c_resources.GetObject("m_classImages.ImageStream")));
                this.imageList.TransparentColor = System.Drawing.Color.Transparent;
                this.imageList.Images.SetKeyName(0, "Public_Icon.gif");
                this.imageList.Images.SetKeyName(1, "Private_Icon.gif");
                this.imageList.Images.SetKeyName(2, "Protected_Icon.gif");
                this.imageList.Images.SetKeyName(3, "Internal.gif");
                //
                // itemList
                //
                this.itemList.Border.Class = "ListViewBorder";
                this.itemList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;                
                c_resources.ApplyResources(this.itemList, "m_functionList");
                this.itemList.Name = "m_functionList";
                this.itemList.UseCompatibleStateImageBehavior = false;
                //
                // toolBar
                //
                c_resources.ApplyResources(this.toolBar, "switchDocView");
                this.toolBar.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
                this.toolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.errorsButton,
                    this.saveItem,
                    this.closeItem,
                    this.copyItem,
                    this.cutItem});
                this.toolBar.Name = "switchDocView";
                this.toolBar.RoundCorners = false;
                this.toolBar.Stretch = true;
                this.toolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.toolBar.TabStop = false;                
                this.errorsButton.AutoCheckOnClick = true;
                this.errorsButton.BeginGroup = true;
                this.errorsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.errorsButton.Checked = true;
                this.errorsButton.Image = ((System.Drawing.Image)(c_resources.GetObject("m_btswDocView.Image")));
                this.errorsButton.Name = "m_btswDocView";
                c_resources.ApplyResources(this.errorsButton, "m_btswDocView");
                this.errorsButton.Click += new System.EventHandler(this.OnRefreshRequested);
                this.saveItem.AutoCheckOnClick = true;
                this.saveItem.BeginGroup = true;
                this.saveItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.saveItem.Checked = true;
                this.saveItem.Image = ((System.Drawing.Image)(c_resources.GetObject("m_btPreview.Image")));
                this.saveItem.Name = "m_btPreview";
                c_resources.ApplyResources(this.saveItem, "m_btPreview");
                this.saveItem.Click += new System.EventHandler(this.OnRefreshRequested);
                //
                // closeItem
                //
                this.closeItem.AutoCheckOnClick = true;
                this.closeItem.BeginGroup = true;
                this.closeItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.closeItem.Checked = true;
                this.closeItem.Image = ((System.Drawing.Image)(c_resources.GetObject("m_btFullScreen.Image")));
                this.closeItem.Name = "m_btFullScreen";
                c_resources.ApplyResources(this.closeItem, "m_btFullScreen");
                this.closeItem.Click += new System.EventHandler(this.OnRefreshRequested);
                //
                // copyItem
                //
                this.copyItem.AutoCheckOnClick = true;
                this.copyItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.copyItem.Image = ImageResources.text_code_line;                
                this.copyItem.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
                this.copyItem.Name = "m_btFullScreen";
                c_resources.ApplyResources(this.copyItem, "m_btFullScreen");
                this.copyItem.Click += new System.EventHandler(this.HandleWordWrapClick);
                //
                // cutItem
                //
                this.cutItem.BeginGroup = true;
                this.cutItem.Image = ((System.Drawing.Image)(c_resources.GetObject("m_btInsertContent.Image")));
                this.cutItem.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
                this.cutItem.Name = "m_btInsertContent";
                c_resources.ApplyResources(this.cutItem, "m_btInsertContent");
                this.cutItem.Click += new System.EventHandler(this.CollapseResults);
                //
                // this
                //
                c_resources.ApplyResources(this, "this");
                this.ControlBox = false;
                this.Controls.Add(this.Editor);
                this.Controls.Add(this.collapseSplitter);
                this.Controls.Add(this.panel);
                this.DoubleBuffered = true;
                this.Name = "CodeDocument";                
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmSaveOnClose);
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeleteTemporaryFile);
                this.panel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
                this.ResumeLayout(false);
            }
            catch (Exception i_Exception)
            {
                ErrorReporter.UIExceptionLog(i_Exception, this, c_resources, m_tmpDocument, m_edWordWrapButton, m_crWordWrapButton, m_3WordWrapButton, m_ccWordWrapButton);
                throw;
            }
        }
    }
}
