/*
 * Keeps a newest-first list of text copied to the clipboard. Clipboard changes arrive either
 * through the Win32 clipboard viewer chain or, when joining that chain throws, through a
 * half-second timer, and both paths end in ChangeText, which puts new text at index 0 unless it
 * equals the current top item. Selection drives the toolbar: copy needs exactly one selected item,
 * and insert also needs the host to set PasteEnabled. Copying an item back sets ignoreChange and
 * polledText so the control's own write is not recorded again, and destroying the handle takes the
 * control out of the chain. ClipboardTextEventArgs carries the picked text to TextSelected
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace App.Resources {
    /// <summary>
    /// Implements a user control that keeps a stack of text items copied to the clipboard.
    /// A selected item can be handed to the host via the TextSelected event, copied back to
    /// the clipboard, deleted or dragged. A tooltip shows the full text of an item.
    /// </summary>
    public class ClipboardHistoryControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// Handle of the window that follows this one in the viewer chain; every chain message this
        /// control does not consume is forwarded to it.
        /// </summary>
        IntPtr nextClipboardViewer = default(IntPtr);
        /// <summary>
        /// The WM_DRAWCLIPBOARD message being handled, kept so a repeat of the same message
        /// arriving during that handling is not processed a second time.
        /// </summary>
        private System.Windows.Forms.Message oldCopy = default(System.Windows.Forms.Message);
        /// <summary>
        /// True only while this control writes to the clipboard itself, so ChangeText skips any
        /// notification caused by that write.
        /// </summary>
        private bool ignoreChange = false;
        /// <summary>
        /// True when exactly one list item is selected; kept up to date by
        /// listBox1_SelectedIndexChanged.
        /// </summary>
        private bool selectedIndicesValid = false;
        /// <summary>
        /// Backing value for PasteEnabled, set by the host.
        /// </summary>
        private bool selectedtextitemsValid = false;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Bar barMenu;
        private DevComponents.DotNetBar.ButtonItem buttonItemInsert;
        private DevComponents.DotNetBar.ButtonItem buttonItemPasteToDoc;
        private System.Windows.Forms.ListBox listBox1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonItem buttonItemCopy;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The constructor joins the viewer chain and then sets the initial button state from the
        /// selection.
        /// </summary>
        public ClipboardHistoryControl() {
            InitializeComponent();

            // SetClipboardViewer returns the handle of the viewer that was first before this one,
            // which becomes the next viewer. Reading this.Handle creates the window handle if it
            // does not yet exist.
            if (!this.DesignMode) {
                // attach this viewer to the view chain
                try { nextClipboardViewer = SetClipboardViewer(this.Handle); viewerJoined = true; }
                catch (EntryPointNotFoundException) { StartClipboardPolling(); }
                catch (DllNotFoundException) { StartClipboardPolling(); }
            }
            // Nothing is selected yet, so this call leaves copy and insert disabled.
            listBox1_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Where the system has no clipboard viewer chain (user32 is missing, as under Mono), the
        /// clipboard is read twice a second instead; ChangeText adds only text that differs from
        /// the newest entry. polledText is the text last seen, so only a change is handed on, and an
        /// entry copied back from the list counts as seen, as the viewer chain ignores it.
        /// </summary>
        private bool viewerJoined;
        private Timer clipboardPoll;
        private string polledText;

        private void StartClipboardPolling() {
            // InitializeComponent never creates components, so it is made here and the timer is
            // added to it; Dispose then disposes the timer with it.
            components = components ?? new Container();
            clipboardPoll = new Timer(components) { Interval = 500 };
            // The text is null when the clipboard holds no text. A switch from text to null still
            // calls ChangeText, which adds nothing in that case.
            clipboardPoll.Tick += (s, e) => { string text = Clipboard.ContainsText() ? Clipboard.GetText() : null; if (text != polledText) { polledText = text; ChangeText(); } };
            clipboardPoll.Start();
        }

        public event SourceEventHandler TextSelected;

        /// <summary>
        /// Gets or sets whether the selected item may be inserted into the document.
        /// Insertion is only possible if exactly one item is selected.
        /// </summary>
        public  bool PasteEnabled
        {
            get
            {
                if (selectedIndicesValid)
                {
                    return selectedtextitemsValid;
                }
                return false;
            }
            set
            {
                selectedtextitemsValid = value;
                // This is the same formula as in listBox1_SelectedIndexChanged, so the button
                // matches whichever of the two flags changed last.
                buttonItemInsert.Enabled = selectedIndicesValid && selectedtextitemsValid;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e) {
            base.OnHandleDestroyed(e);

            // ChangeClipboardChain passes on this control's successor so the rest of the chain
            // stays linked after it leaves.
            if (!this.DesignMode && viewerJoined) {
                // detach this viewer from the view chain
                ChangeClipboardChain(this.Handle, nextClipboardViewer);
            }
        }

        protected override void WndProc(ref Message m) {
            const int WM_DRAWCLIPBOARD = 0x308;
            const int WM_CHANGECBCHAIN = 0x030D;

            // Neither clipboard message reaches base.WndProc. Each one is either handled here or
            // forwarded by SendMessage.
            switch (m.Msg) {
                case WM_DRAWCLIPBOARD: {
                        // Compare m with oldCopy, because a race condition may occur!
                        if (!oldCopy.Equals(m)) {
                            // The message is stored before ChangeText and SendMessage run, so a
                            // copy of it arriving during those calls falls into the else branch.
                            oldCopy = m;
                            ChangeText();
                            // Whenever the content of the Clipboard changes, pass this message to the next window in the clipboardchain
                            SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                            // The stored message is reset afterwards, so a later and equal
                            // notification is treated as new.
                            oldCopy = default(System.Windows.Forms.Message);

                        }
                        else {
                            // Create a new message because the race condition avoids us
                            // passing the original.
                            oldCopy = Message.Create(this.Handle, 0, new System.IntPtr(0), new System.IntPtr(0));
                        }
                        break;
                    }
                case WM_CHANGECBCHAIN: {
                        // A window is removed from the clipboard viewer chain
                        if (m.WParam == nextClipboardViewer) {
                            // WPARAM contains the handle of the window which was removed from the
                            // chain and LPARAM contains the handle of the next window in the chain.
                            nextClipboardViewer = m.LParam;
                        }
                        else {

                            // Passes the message on to the next viewer.
                            SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);

                        }
                        break;
                    }
                default: {
                        base.WndProc(ref m);

                        break;
                    }
            }


        }

        /// <summary>
        /// Adds the clipboard text at the top of the list. For example, with the list ["b", "a"] a
        /// copied "b" adds nothing, while a copied "a" gives ["a", "b", "a"]. Only the top item is
        /// compared, so older duplicates can come back.
        /// </summary>
        private void ChangeText() {
            try {
                if (!ignoreChange) {
                    if (Clipboard.ContainsText()) // only text content is added to the list
                    {
                        string clipboardText = Clipboard.GetText();
                        string boxText = string.Empty;
                        if (listBox1.Items.Count > 0) boxText = listBox1.Items[0].ToString();

                        if (clipboardText != boxText) {
                            listBox1.Items.Insert(0,clipboardText);
                        }
                    }
                }
            }
            catch {
                // nothing to do here! 	

            }



        }

        /// <summary>
        /// The list uses OwnerDrawVariable, so each row is painted here: a background, a 16x16 icon
        /// at 1 pixel in, then the text starting 18 pixels from the left.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Office2007Renderer r = (Office2007Renderer)GlobalManager.Renderer;
            Rectangle textRect = new Rectangle(e.Bounds.Left + 18, e.Bounds.Top, e.Bounds.Width - 18, e.Bounds.Height);

            // The background is painted before the index check, so a call with Index -1 still
            // fills its bounds.
            if ((e.State &DrawItemState.Selected) > 0)
            {

                    using (SolidBrush selBrush = new SolidBrush(r.ColorTable.ListViewEx.SelectionBackground.Start))
                        e.Graphics.FillRectangle(selBrush, 
                        e.Bounds);    
            }
            else
            {
                // Rows that are not selected alternate colours: even indices get the window colour
                // and odd indices ControlLight.
                if (e.Index % 2 == 0)
                    e.Graphics.FillRectangle(
                        SystemBrushes.Window,
                        e.Bounds);
                else
                    e.Graphics.FillRectangle(
                        SystemBrushes.ControlLight,
                        e.Bounds);
            }

            if (e.Index > -1)
            {
                e.DrawFocusRectangle();
                if (ImageResources.copy != null) e.Graphics.DrawImage(ImageResources.copy, e.Bounds.Left + 1, e.Bounds.Top + 1,16,16);


                e.Graphics.DrawString(
                   
                   listBox1.Items[e.Index].ToString(),
                   e.Font, SystemBrushes.WindowText,
                   textRect);
            }
        }

        /// <summary>
        /// Handles the button that has the delete image. It removes the item at SelectedIndex, or
        /// clears the whole list when nothing is selected.
        /// </summary>
        private void deleteToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (listBox1.SelectedIndex > -1) {
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
            }
            else listBox1.Items.Clear();
            
        }

        private void copyToolStripButton_Click(object sender, System.EventArgs e)
        {
            ignoreChange = true;
            // The copy button is enabled only with exactly one selection, so SelectedItem is set
            // here. Storing the text in polledText makes the timer treat it as already seen.
            Clipboard.SetText(polledText = listBox1.SelectedItem.ToString());
            ignoreChange = false;
        }

        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonItemCopy.Enabled = selectedIndicesValid = (listBox1.SelectedIndices.Count == 1);
            buttonItemInsert.Enabled = selectedIndicesValid && selectedtextitemsValid;
        }



        private void superTooltip1_BeforeTooltipDisplay(object sender, DevComponents.DotNetBar.SuperTooltipEventArgs e)
        {
            // The mouse position is turned into list coordinates because the tooltip event carries
            // no item position.
            Point loc = listBox1.PointToClient(Control.MousePosition);
            if (listBox1.Items.Count != 0)
            {
                System.Drawing.Rectangle lastItemRect = listBox1.GetItemRectangle(listBox1.Items.Count - 1);
                // When the pointer is in the empty area below the last item, the tooltip is
                // cancelled.
                if (loc.Y < lastItemRect.Bottom)
                {
                    int itemIndex = listBox1.IndexFromPoint(loc);
                    if (itemIndex >= 0)
                    {
                        string tipText = listBox1.Items[itemIndex].ToString();
                        // Long text is cut for the tooltip. For example, a 600-character item
                        // keeps its first 499 characters plus kEllipsis, while a 500-character
                        // item is shown whole.
                        if (tipText.Length > 500)
                        {
                            tipText = tipText.Remove(499);
                            tipText += cConstants.kEllipsis;
                        }
                        // The text goes between the paragraph tag constants, with line breaks,
                        // quotes and angle brackets swapped for the cConstants replacements before
                        // it becomes the tooltip body.
                        tipText =  cConstants.kParagraphOpenTag +
                        tipText.Replace(cConstants.kCarriageReturn, cConstants.kBreakNewLine).
                        Replace(cConstants.kDoubleQuote, cConstants.kEscDoubleQuote).
                        Replace(cConstants.kGreaterThan, cConstants.kEscGreaterThan).
                        Replace(cConstants.kLessThan, cConstants.kEscLessThan) + cConstants.kParagraphCloseTag;

                        e.TooltipInfo.BodyText = tipText;

                    }
                    else e.Cancel = true;
                }
                else e.Cancel = true;
            }
            else e.Cancel = true;

            }


        /// <summary>
        /// This is also wired to DoubleClick; it hands text over only while PasteEnabled is
        /// true.
        /// </summary>
        private void toolStripButtonInsert_Click(object sender, EventArgs e)
        {
            ClipboardTextEventArgs args;
            // Nothing is raised when no handler is attached, when PasteEnabled is false, or when
            // no item is selected.
            if (TextSelected != null && PasteEnabled)
            {
                if (listBox1.SelectedItem != null)
                {
                    args = new ClipboardTextEventArgs(listBox1.SelectedItem.ToString());
                    TextSelected(this, args);
                }
            }
        }

        private void listBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Showing the tooltip runs superTooltip1_BeforeTooltipDisplay, which picks the
                // item under the pointer.
                superTooltip1.ShowTooltip(listBox1);
            }
        }

        private void listBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                if(listBox1.SelectedIndex>= 0)
                {
                   // A copy-only drag of the selected item starts on any mouse move with the left
                   // button held. DoDragDrop returns only when the drag ends.
                   DragDropEffects toReturn = listBox1.DoDragDrop(listBox1.Items[listBox1.SelectedIndex], DragDropEffects.Copy);

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the poll timer when polling was started.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
            
        }


        #region "Windows Form Designer generated code"

        /// <summary>
        /// Builds the toolbar with insert, copy and delete buttons, the owner-drawn list and its
        /// tooltip. It applies the localized resources and connects the handlers; double-clicking
        /// the list runs the same handler as the insert button.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipboardHistoryControl));
            this.barMenu = new DevComponents.DotNetBar.Bar();
            this.buttonItemInsert = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCopy = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPasteToDoc = new DevComponents.DotNetBar.ButtonItem();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.barMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.barMenu, "toolStrip1");
            this.barMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemInsert,
            this.buttonItemCopy,
            this.buttonItemPasteToDoc});
            this.barMenu.Name = "toolStrip1";
            this.barMenu.RoundCorners = false;
            this.barMenu.Stretch = true;
            this.barMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barMenu.TabStop = false;
            // 
            // toolStripButtonInsert
            // 
            this.buttonItemInsert.Image = ImageResources.clipboard_next_down;
            this.buttonItemInsert.Name = "toolStripButtonInsert";
            resources.ApplyResources(this.buttonItemInsert, "toolStripButtonInsert");
            this.buttonItemInsert.Click += new System.EventHandler(this.toolStripButtonInsert_Click);
            // 
            // buttonItemCopy
            // 
            this.buttonItemCopy.Image = ImageResources.clipboard_next;
            this.buttonItemCopy.Name = "buttonItemCopy";
            resources.ApplyResources(this.buttonItemCopy, "buttonItemCopy");
            this.buttonItemCopy.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // buttonItemPasteToDoc
            // 
            this.buttonItemPasteToDoc.Image = ImageResources.clipboard_delete;
            this.buttonItemPasteToDoc.Name = "buttonItemPasteToDoc";
            resources.ApplyResources(this.buttonItemPasteToDoc, "buttonItemPasteToDoc");
            this.buttonItemPasteToDoc.Click += new System.EventHandler(this.deleteToolStripButton_Click);
            // 
            // listBox1
            // 
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "listBox1";
            this.superTooltip1.SetSuperTooltip(this.listBox1, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("listBox1.SuperTooltip"), resources.GetString("listBox1.SuperTooltip1"), resources.GetString("listBox1.SuperTooltip2"), ImageResources.copy, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("listBox1.SuperTooltip3")))));
            this.listBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseUp);
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.toolStripButtonInsert_Click);
            this.listBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseMove);
            // 
            // superTooltip1
            // 
            this.superTooltip1.CheckTooltipPosition = false;
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.MaximumWidth = 400;
            this.superTooltip1.PositionBelowControl = false;
            this.superTooltip1.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.superTooltip1_BeforeTooltipDisplay);
            // 
            // FloatingClipboardBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.barMenu);
            this.DoubleBuffered = true;
            this.Name = "FloatingClipboardBox";
            ((System.ComponentModel.ISupportInitialize)(this.barMenu)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Carries the text of the clipboard item that was picked.
    /// </summary>
    public class ClipboardTextEventArgs : EventArgs {

        /// <summary>
        /// Holds the selected list item's text as it was at the moment the event was raised.
        /// </summary>
        public string Text;


        public ClipboardTextEventArgs(string text) {
            Text = text;
        }
    }
}
