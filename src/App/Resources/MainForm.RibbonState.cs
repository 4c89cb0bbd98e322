/*
 * Keeps the main window's ribbon, tab strip and side panels in step with whichever MDI child is
 * active. OnActiveChildChanged runs when the active child changes. It hides the outgoing source
 * editor's smart tag and calls UpdateRibbonState. For a source editor it restores the per-document
 * ribbon tab and outline, then it adjusts the find dialog, and only at the end does it record the
 * new child in activeDocument. UpdateRibbonState picks tab visibility, button enablement and
 * tab-strip colouring by the child's form type. It then repaints the ribbon, may show a preview
 * and updates the editor status.
 */
using System;
using System.Drawing;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using branolix.Common;
using branolix.Webarchitect.SyntaxLanguages;
using branolix.Webarchitect.Properties;


namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, 
branolix.Common.Gui.ISingleInstanceForm
    {
        /// <summary>
        /// The per-document work runs only when the active child differs from the one last
        /// recorded. The recording at the end runs on every call, so a repeated event for the same
        /// child goes straight to it.
        /// </summary>
        private void OnActiveChildChanged(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != this.activeDocument)
            {
                // The previous document may already be closed, so its smart tag is hidden only if
                // it is a source editor that has not been disposed.
                if (this.activeDocument != null && this.activeDocument is SourceEditorForm)
                {
                    if (!this.activeDocument.IsDisposed)
                    {
                        ((SourceEditorForm)activeDocument).Editor.IntelliPrompt.SmartTag.Hide();
                    }
                }
                // This is called before activeDocument is updated below. Inside UpdateRibbonState
                // the active child therefore still differs from activeDocument, and the
                // auto-preview step treats this call as a switch.
                this.UpdateRibbonState();

                SourceEditorForm sourceEditor = this.ActiveMdiChild as SourceEditorForm;
                if (sourceEditor != null && !sourceEditor.IsDisposed)
                {
                    // With this setting each document remembers a ribbon tab. A document that
                    // already has one brings it back, and a document seen for the first time
                    // adopts the tab currently selected.
                    if (Settings.Default.PersistRibbonTabWithChild)
                    {
                        EditorFormBase document = this.ActiveMdiChild as EditorFormBase;
                        if (document.SelectedRibbonTab != null)
                        {
                            this.Ribbon.SelectedRibbonTabItem = document.SelectedRibbonTab;
                        }
                        else
                        {
                            document.SelectedRibbonTab = this.Ribbon.SelectedRibbonTabItem;
                        }
                    }
                    this.ShowLineNumbersItem.Checked = sourceEditor.IsWritable;
                    this.ShowRulersItem.Checked = sourceEditor.HasReadOnlyPrefix;
                    // The HTML member list is flagged dirty on each switch to a source editor, but
                    // only when upper-case tags are on and an HTML language is loaded.
                    if (Settings.Default.UpperCaseHtmlTags && HtmlLanguage != null)
                    {
                        ((HtmlDynamicSyntaxLanguage)HtmlLanguage).MemberListHTMLdirty = true;
                    }
                    // The outline is rebuilt for the new editor. For any other kind of child, or
                    // for none, the tree nodes are cleared instead.
                    sourceEditor.RebuildOutline(false);
                }
                else
                {
                    this.ClearTreeNodes();
                }

                // A visible find dialog follows the active child: it goes through EnsureFindDialog
                // for a source editor and is closed for any other form. When no child is active,
                // it is left as it is.
                if (this.findDialog != null)
                {
                    if (this.findDialog.Visible)
                    {
                        if (this.ActiveMdiChild != null)
                        {
                            if (this.ActiveMdiChild is SourceEditorForm)
                            {
                                this.EnsureFindDialog();
                            }
                            else
                            {
                                this.findDialog.Close();
                            }
                        }
                    }
                }
            }

            // A child that is not an EditorFormBase is stored as null. Every later call while that
            // child stays active is then treated as a switch again.
            if (this.ActiveMdiChild != null)
            {
                this.activeDocument = this.ActiveMdiChild as EditorFormBase;
            }
            else
            {
                this.activeDocument = null;
            }
        }

        /// <summary>
        /// This method is public, so it can also refresh the ribbon without a switch. When the
        /// active child already equals activeDocument, the auto-preview step at the end is skipped.
        /// </summary>
        public void UpdateRibbonState()
        {
            this.UpdateButtonState();
            // The chained assignment gives all seven items one value: enabled whenever any child
            // is open, whatever its type. Paste starts disabled, and only the source-editor branch
            // turns it back on.
            this.undoItem.Enabled = this.saveAsItem.Enabled = this.redoItem.Enabled = this.findItem.Enabled = this.cutItem.Enabled = this.copyItem.Enabled = this.replaceItem.Enabled = this.ActiveMdiChild != null;
            this.pasteItem.Enabled = false;
            if (this.ActiveMdiChild != null)
            {


                this.DockPanels.UpdateScrollItem(this.ActiveMdiChild as EditorFormBase);


                // This bar is enabled only for a content element editor, and the no-child branch
                // below also disables it.
                this.ribbonBar08.Enabled =
                    this.ActiveMdiChild is ContentElementEditorForm
                    ;

                // Each branch sets visibility and enablement for one child type. A child of any
                // other type matches none of them and keeps what the previous call left, apart
                // from the items set above.
                if (this.ActiveMdiChild is SourceEditorForm)
                {
                    this.EditorTab.Visible
                        = this.DesignTab.Visible
                        = this.LayoutTab.Visible
                        = this.SplitTab.Visible
                        = true;

                    this.indentItem.Enabled = this.exportItem.Enabled
                        = this.ButtonItem005.Enabled = this.formatItem.Enabled
                        = this.boldItem.Enabled = this.buttonItem023.Enabled =
                        this.saveItem2.Enabled = true;

                    this.UpdateCommandStates(this.ActiveMdiChild as EditorFormBase);

                    this.buttonItem014.Enabled = this.previewItem.Enabled = this.runItem.Enabled = true;

                    this.pasteItem.Enabled = true;
                    // The path item is enabled only when the editor's FilePath is not the empty
                    // string.
                    this.pathItem.Enabled = (
                        (this.ActiveMdiChild as SourceEditorForm).FilePath != string.Empty);

                    // This loop finds the tab-strip tab that hosts this child and gives it a
                    // two-colour gradient, stopping at the first match. Under the Metro style the
                    // second colour is cleared, leaving one flat colour. Under the two styles
                    // listed, the text is set to black.
                    foreach (DevComponents.DotNetBar.TabItem tp in this.tabStrip.Tabs)
                    {
                        if (tp.AttachedControl == this.ActiveMdiChild)
                        {
                            tp.BackColor = Color.FromArgb(255, 255, 241, 199);
                            if (this.styleManager.ManagerStyle != DevComponents.DotNetBar.eStyle.Metro)
                            {
                                tp.BackColor2 = Color.FromArgb(255, 255, 217, 110);
                            }
                            else
                            {
                                tp.BackColor2 = Color.Empty;
                            }
                            if (this.styleManager.ManagerStyle == eStyle.Office2010Black || this.styleManager.ManagerStyle == DevComponents.DotNetBar.eStyle.VisualStudio2010Blue)
                            {

                                tp.TextColor = Color.Black;

                            }
                            break;
                        }
                    }
                    // If the selected ribbon tab is now hidden, EditorTab is selected instead.
                    if (this.Ribbon.SelectedRibbonTabItem != null)
                    {
                        if (!this.Ribbon.SelectedRibbonTabItem.Visible)
                        {
                            this.Ribbon.SelectedRibbonTabItem = this.EditorTab;
                        }
                    }
                    this.UpdateLanguageChecks(this.ActiveDocument);
                }
                else if (this.ActiveMdiChild is BrowserForm)
                {
                    this.EditorTab.Visible
                        = this.DesignTab.Visible
                        = this.LayoutTab.Visible
                        = this.SplitTab.Visible
                        = false;
                    this.buttonItem015.Enabled = this.redoButton.Enabled
                        = this.previewItem.Enabled = this.buttonItem014.Enabled = false;
                    this.indentItem.Enabled = this.exportItem.Enabled
                        = this.ButtonItem005.Enabled = this.formatItem.Enabled
                        = this.boldItem.Enabled = this.buttonItem023.Enabled =
                        this.saveItem2.Enabled = false;
                    this.runItem.Enabled = false;
                    // Browser tabs get the default predefined colour instead of a custom gradient.
                    foreach (DevComponents.DotNetBar.TabItem tp in this.tabStrip.Tabs)
                    {
                        if (tp.AttachedControl == this.ActiveMdiChild)
                        {
                            tp.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Default;
                            break;
                        }
                    }

                    // Here the fallback for a hidden selected tab is DefaultTab rather than
                    // EditorTab.
                    if (this.Ribbon.SelectedRibbonTabItem != null)
                    {
                        if (!this.Ribbon.SelectedRibbonTabItem.Visible)
                        {
                            this.Ribbon.SelectedRibbonTabItem = this.DefaultTab;
                        }
                    }
                    this.UpdateCommandStates(this.ActiveMdiChild as EditorFormBase);
                }
                else if (this.ActiveMdiChild is ContentElementEditorForm)
                {
                    this.EditorTab.Visible
                        = this.DesignTab.Visible
                        = this.LayoutTab.Visible
                        = this.SplitTab.Visible
                        = false;
                    this.indentItem.Enabled = this.exportItem.Enabled
                        = this.ButtonItem005.Enabled = this.formatItem.Enabled
                        = this.boldItem.Enabled = this.buttonItem023.Enabled =
                        this.saveItem2.Enabled = false;

                    // HomeTab is selected on every call for this form type, whatever tab was
                    // chosen before.
                    this.Ribbon.SelectedRibbonTabItem = this.HomeTab;
                    foreach (DevComponents.DotNetBar.TabItem tp in this.tabStrip.Tabs)
                    {
                        if (tp.AttachedControl == this.ActiveMdiChild)
                        {
                            // This follows the same colouring pattern as the source-editor branch,
                            // with a separate colour pair that marks content element editors.
                            tp.BackColor = Color.FromArgb(255, 228, 235, 217);
                            if (this.styleManager.ManagerStyle != DevComponents.DotNetBar.eStyle.Metro)
                            {
                                tp.BackColor2 = Color.FromArgb(255, 185, 202, 154);
                            }
                            else
                            {
                                tp.BackColor2 = Color.Empty;
                            }
                            if (this.styleManager.ManagerStyle == eStyle.Office2010Black || this.styleManager.ManagerStyle == DevComponents.DotNetBar.eStyle.VisualStudio2010Blue)
                            {
                                tp.TextColor = Color.Black;

                            }
                            break;
                        }
                    }
                    if (!this.Ribbon.SelectedRibbonTabItem.Visible)
                    {
                        this.Ribbon.SelectedRibbonTabItem = this.HomeTab;
                    }
                    this.UpdateCommandStates(this.ActiveMdiChild as EditorFormBase);
                    this.runItem.Enabled = false;
                }
                else if (
                    this.ActiveMdiChild is IntegerOptionPanel
                    )
                {
                    // Option panels get the same hidden tabs and disabled items as content element
                    // editors. Unlike the other branches, this one does not call
                    // UpdateCommandStates.
                    this.EditorTab.Visible
                        = this.DesignTab.Visible
                        = this.LayoutTab.Visible
                        = this.SplitTab.Visible
                        = false;
                    this.indentItem.Enabled = this.exportItem.Enabled
                        = this.ButtonItem005.Enabled = this.formatItem.Enabled
                        = this.boldItem.Enabled = this.buttonItem023.Enabled =
                        this.saveItem2.Enabled = false;

                    this.Ribbon.SelectedRibbonTabItem = this.HomeTab;
                    foreach (DevComponents.DotNetBar.TabItem tp in this.tabStrip.Tabs)
                    {
                        if (tp.AttachedControl == this.ActiveMdiChild)
                        {
                            // This colour pair marks option panels, with the same Metro and
                            // text-colour rules as the other branches.
                            tp.BackColor = Color.FromArgb(255, 239, 221, 230);
                            if (this.styleManager.ManagerStyle != DevComponents.DotNetBar.eStyle.Metro)
                            {
                                tp.BackColor2 = Color.FromArgb(255, 214, 167, 189);
                            }
                            else
                            {
                                tp.BackColor2 = Color.Empty;
                            }
                            if (this.styleManager.ManagerStyle == eStyle.Office2010Black || this.styleManager.ManagerStyle == DevComponents.DotNetBar.eStyle.VisualStudio2010Blue)
                            {
                                tp.TextColor = Color.Black;

                            }
                            break;
                        }
                    }
                    if (!this.Ribbon.SelectedRibbonTabItem.Visible)
                    {
                        this.Ribbon.SelectedRibbonTabItem = this.HomeTab;
                    }
                    this.runItem.Enabled = false;
                }
            }
            else
            {

                // With no child open, everything document-specific is hidden or disabled, and
                // command and scroll state are updated with null.
                this.EditorTab.Visible
                    = this.DesignTab.Visible
                    = this.LayoutTab.Visible
                    = this.SplitTab.Visible
                    = false;
                this.ribbonBar08.Enabled = false;
                this.indentItem.Enabled = this.exportItem.Enabled
                    = this.ButtonItem005.Enabled = this.formatItem.Enabled
                    = this.boldItem.Enabled = this.buttonItem023.Enabled =
                    this.saveItem2.Enabled = false;
                this.buttonItem015.Enabled = this.redoButton.Enabled
                    = this.previewItem.Enabled = this.buttonItem014.Enabled =
                    this.runItem.Enabled = false;

                this.UpdateCommandStates(null);

                this.DockPanels.UpdateScrollItem(null);
                // The ribbon falls back to DefaultTab only when CurrentDocument.State is 0.
                // Otherwise the selected tab is left as it is.
                if (this.CurrentDocument.State == 0)
                {
                    this.Ribbon.SelectedRibbonTabItem = this.DefaultTab;
                }


            }
            // The ribbon is repainted once, after every visibility and enablement change above.
            this.Ribbon.Refresh() ;
            // A preview is shown only on a switch. AutoNavigateItem must be checked, the dock
            // panels must not be full screen, and hasUnsavedChanges must be false.
            if (this.ActiveMdiChild != this.activeDocument)
            {
                if (this.AutoNavigateItem.Checked)
                {
                    if (!this.DockPanels.IsFullScreen && !this.hasUnsavedChanges)
                        this.DockPanels.ShowPreview(this.ActiveMdiChild as EditorFormBase);
                }
            }

            // The status is updated on every call. A child that is not an EditorFormBase, or no
            // child at all, passes null.
            this.UpdateEditorStatus(this.ActiveMdiChild as EditorFormBase);
        }
    }
}
