// Stand-in for the DevComponents DotNetBar library (no registry serves it): controls that show items (bars, ribbon, item panel, context menus) as WinForms ToolStrips, and the dock manager.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevComponents.DotNetBar
{
    /// <summary>A control that shows its Items on a ToolStrip, rebuilt whenever the items change.</summary>
    public class ItemHostControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private bool rebuildPending;

        public ItemHostControl()
        {
            Items = new SubItemsCollection(this);
            Items.Changed += (s, e) => RebuildItems();
            Strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true };
            Controls.Add(Strip);
        }

        /// <summary>The ToolStrip that shows the items.</summary>
        protected internal ToolStrip Strip { get; }

        public SubItemsCollection Items { get; }
        public eDotNetBarStyle Style { get; set; }
        public bool AntiAlias { get; set; }
        public bool Stretch { get; set; }
        public string LicenseKey { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }

        /// <summary>Called when the items change: does the bookkeeping at once and rebuilds the strip soon after
        /// (when the handle is made, or on the next message), so that a click handler may change its own bar.</summary>
        internal void RebuildItems()
        {
            OnItemsChanged();
            if (!IsHandleCreated)
            {
                if (!rebuildPending) { rebuildPending = true; HandleCreated += OnHandleCreatedRebuild; }
                return;
            }
            if (fillQueued) return;
            fillQueued = true;
            BeginInvoke((Action)(() => { fillQueued = false; if (!IsDisposed) FillItems(); }));
        }

        private bool fillQueued;

        /// <summary>Bookkeeping that must follow a change of the items at once (selection, child controls).</summary>
        internal virtual void OnItemsChanged() { }

        /// <summary>Builds the strip anew from the items.</summary>
        internal virtual void FillItems()
        {
            ItemViews.Fill(Strip, Items.Cast<BaseItem>(), false);
        }

        private void OnHandleCreatedRebuild(object sender, EventArgs e)
        {
            HandleCreated -= OnHandleCreatedRebuild;
            rebuildPending = false;
            FillItems();
        }

        /// <summary>Keeps the strip laid out before (docked edge) or after (fill) the other children.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == Strip) return;
            if (Strip.Dock == DockStyle.Fill) Strip.BringToFront(); else Strip.SendToBack();
        }

        public void RecalcLayout()
        {
            RebuildItems();
            PerformLayout();
        }
    }

    /// <summary>A tool bar, status bar or dock window. Dock windows (DockContainerItem) show their Control; other items show on the strip.</summary>
    public class Bar : ItemHostControl
    {
        public void RecalcSize() { RecalcLayout(); }
        private eDockSide dockSide = eDockSide.Top;
        private eDockSide lastDockedSide = eDockSide.Top;
        private DockContainerItem selected;

        public Bar()
        {
            Strip.Dock = DockStyle.Top;
        }

        public Bar(string text) : this() { Text = text; }

        public bool RoundCorners { get; set; }
        public eBarType BarType { get; set; }
        public eBorderType DockedBorderStyle { get; set; }
        public bool CanHide { get; set; }

        private bool autoHide, autoHideVisible = true;
        private int expandedSize;
        private Timer autoHideTimer;

        /// <summary>Whether the dock window folds to its tab strip at the form's edge and unfolds while the mouse is over it.</summary>
        public bool AutoHide
        {
            get { return autoHide; }
            set
            {
                if (autoHide == value) return;
                autoHide = value;
                if (value) { Strip.MouseEnter += OnStripMouseEnter; AutoHideVisible = false; }
                else { Strip.MouseEnter -= OnStripMouseEnter; AutoHideVisible = true; }
            }
        }

        /// <summary>Whether an auto-hidden window is unfolded now.</summary>
        public bool AutoHideVisible
        {
            get { return autoHideVisible; }
            set
            {
                if (autoHideVisible == value) return;
                autoHideVisible = value;
                bool horizontal = dockSide == eDockSide.Top || dockSide == eDockSide.Bottom;
                if (!value)
                {
                    expandedSize = horizontal ? Height : Width;
                    if (horizontal) Height = Strip.Height; else Width = Strip.Height;
                    autoHideTimer?.Stop();
                }
                else if (expandedSize > 0)
                {
                    if (horizontal) Height = expandedSize; else Width = expandedSize;
                }
                ShowSelected();
                if (value && autoHide)
                {
                    BringToFront();
                    AutoHideDisplay?.Invoke(this, new AutoHideDisplayEventArgs(Bounds));
                    if (autoHideTimer == null)
                    {
                        autoHideTimer = new Timer { Interval = 500 };
                        autoHideTimer.Tick += (s, e) => { if (!ClientRectangle.Contains(PointToClient(Cursor.Position)) && !ContainsFocus) AutoHideVisible = false; };
                    }
                    autoHideTimer.Start();
                }
            }
        }

        /// <summary>The size the bar has when unfolded.</summary>
        internal Size LayoutSize
        {
            get
            {
                if (autoHideVisible || expandedSize <= 0) return Size;
                bool horizontal = dockSide == eDockSide.Top || dockSide == eDockSide.Bottom;
                return horizontal ? new Size(Width, expandedSize) : new Size(expandedSize, Height);
            }
        }

        private void OnStripMouseEnter(object sender, EventArgs e)
        {
            if (autoHide) AutoHideVisible = true;
        }

        public eDockSide DockSide
        {
            get { return dockSide; }
            set
            {
                dockSide = value;
                if (value != eDockSide.None) lastDockedSide = value;
                switch (value)
                {
                    case eDockSide.Left: Dock = DockStyle.Left; break;
                    case eDockSide.Right: Dock = DockStyle.Right; break;
                    case eDockSide.Top: Dock = DockStyle.Top; break;
                    case eDockSide.Bottom: Dock = DockStyle.Bottom; break;
                    case eDockSide.Document: break; // a bar in its form's content keeps the Dock its form gives it
                    default: Dock = DockStyle.None; break;
                }
                (value == eDockSide.None ? BarUndock : BarDock)?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool Docked { get { return dockSide != eDockSide.None; } }

        public DockContainerItem SelectedDockContainerItem
        {
            get { return selected; }
            set { selected = value; ShowSelected(); }
        }

        public event BarClosingEventHandler BarClosing;
        public event AutoHideDisplayEventHandler AutoHideDisplay;
        public event EventHandler BarDock;
        public event EventHandler BarUndock;

        /// <summary>Docks the bar again at the side it last had.</summary>
        public void ReDock()
        {
            DockSide = lastDockedSide;
        }

        /// <summary>Closes the bar as its close button does: BarClosing handlers may cancel it.</summary>
        public void CloseBar()
        {
            var args = new BarClosingEventArgs();
            BarClosing?.Invoke(this, args);
            if (!args.Cancel) Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) autoHideTimer?.Dispose();
            base.Dispose(disposing);
        }

        internal override void FillItems()
        {
            base.FillItems();
            if (CanHide && Items.OfType<DockContainerItem>().Any())
                Strip.Items.Add(new ToolStripButton("×", null, (s, e) => CloseBar()) { Alignment = ToolStripItemAlignment.Right });
        }

        internal override void OnItemsChanged()
        {
            var docks = Items.OfType<DockContainerItem>().ToList();
            foreach (var d in docks)
                if (d.Control != null && d.Control.Parent != this) Controls.Add(d.Control);
            if (selected == null || !docks.Contains(selected) || !selected.Visible) selected = docks.FirstOrDefault(d => d.Visible);
            Strip.Dock = docks.Count > 0 ? DockStyle.Bottom : DockStyle.Top;
            ShowSelected();
        }

        private void ShowSelected()
        {
            foreach (var d in Items.OfType<DockContainerItem>())
            {
                if (d.Control == null) continue;
                d.Control.Dock = DockStyle.Fill;
                d.Control.Visible = d == selected && d.Visible && autoHideVisible;
                if (d == selected) d.Control.BringToFront();
            }
            foreach (var d in Items.OfType<DockContainerItem>()) d.UpdateViews();
        }
    }

    /// <summary>An area along a form edge where bars dock.</summary>
    public class DockSite : Panel
    {
        /// <summary>A dock site takes the size of the bars docked in it.</summary>
        public DockSite()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public DotNetBarManager Manager { get; set; }
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }

    /// <summary>Layout of docked bars inside a dock site; holds nothing here.</summary>
    public class DocumentDockContainer
    {
    }

    /// <summary>The panel a dock window (DockContainerItem) shows.</summary>
    public class PanelDockContainer : PanelEx
    {
        public DockContainerItem DockContainerItem { get; set; }
    }

    /// <summary>Holds the bars of a form and saves or restores their dock layout.</summary>
    public class DotNetBarManager : Component
    {
        public delegate void LocalizeStringEventHandler(object sender, LocalizeEventArgs e);

        public DotNetBarManager() { }
        public DotNetBarManager(IContainer container) { container?.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string LicenseKey { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite FillDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }

        /// <summary>Stops layout work while set; the stand-in lays out at once anyway.</summary>
        public bool SuspendLayout { get; set; }

        /// <summary>The bars' dock side, size, visibility and dock windows, as XML.</summary>
        public string LayoutDefinition
        {
            get
            {
                var root = new XElement("layout");
                foreach (var bar in Bars)
                {
                    var e = new XElement("bar", new XAttribute("name", bar.Name ?? ""), new XAttribute("dock", bar.DockSide),
                        new XAttribute("visible", bar.Visible), new XAttribute("autohide", bar.AutoHide),
                        new XAttribute("width", bar.LayoutSize.Width), new XAttribute("height", bar.LayoutSize.Height));
                    foreach (var d in bar.Items.OfType<DockContainerItem>())
                        e.Add(new XElement("item", new XAttribute("name", d.Name ?? ""), new XAttribute("visible", d.Visible), new XAttribute("selected", d.Selected)));
                    root.Add(e);
                }
                return root.ToString(SaveOptions.DisableFormatting);
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                var root = XElement.Parse(value);
                foreach (var e in root.Elements("bar"))
                {
                    var bar = Bars.FirstOrDefault(b => b.Name == (string)e.Attribute("name"));
                    if (bar == null) continue;
                    eDockSide side;
                    if (Enum.TryParse((string)e.Attribute("dock"), out side)) bar.DockSide = side;
                    bar.AutoHide = false;
                    bar.Width = (int?)e.Attribute("width") ?? bar.Width;
                    bar.Height = (int?)e.Attribute("height") ?? bar.Height;
                    bar.AutoHide = (bool?)e.Attribute("autohide") ?? false;
                    foreach (var i in e.Elements("item"))
                    {
                        var d = bar.Items.OfType<DockContainerItem>().FirstOrDefault(x => x.Name == (string)i.Attribute("name"));
                        if (d == null) continue;
                        d.Visible = (bool?)i.Attribute("visible") ?? true;
                        if ((bool?)i.Attribute("selected") ?? false) d.Selected = true;
                    }
                    bar.Visible = (bool?)e.Attribute("visible") ?? true;
                    bar.RebuildItems();
                }
            }
        }

        public void SaveLayout(string fileName)
        {
            File.WriteAllText(fileName, LayoutDefinition);
        }

        public void LoadLayout(string fileName)
        {
            LayoutDefinition = File.ReadAllText(fileName);
        }
    }

    /// <summary>A panel of items (buttons, labels) laid out in a row or a column.</summary>
    public class ItemPanel : ItemHostControl
    {
        private eOrientation orientation;

        public ItemPanel()
        {
            Strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public bool FadeEffect { get; set; }
        public bool MultiLine { get; set; }
        public int ItemSpacing { get; set; }
        public bool FitButtonsToContainerWidth { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                Strip.LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }
    }

    /// <summary>The base of item-showing controls; the program only names it in a signature.</summary>
    public class ItemControl : Control
    {
    }

    /// <summary>Holds the context menus of a form: SetContextMenuEx gives a control a context menu built from a button's sub items.</summary>
    public class ContextMenuBar : ItemHostControl
    {
        public eDockSide DockSide { get; set; }

        public ContextMenuBar()
        {
            Visible = false;
        }

        public void SetContextMenuEx(Control control, BaseItem menu)
        {
            if (control == null) return;
            control.ContextMenuStrip = menu == null ? null : ItemViews.ContextMenu(menu);
        }

        internal override void FillItems() { }
    }

    /// <summary>A group of commands on a ribbon tab: its items in rows on a strip, its caption below.</summary>
    public class RibbonBar : ItemHostControl
    {
        private readonly Label caption = new Label { Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter, Height = 16 };

        public RibbonBar()
        {
            Strip.Dock = DockStyle.Top;
            Strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            Controls.Add(caption);
            caption.SendToBack();
            ItemContainer.SubItems = Items;
            Strip.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var item = Strip.GetItemAt(e.Location)?.Tag as BaseItem;
                var ribbon = FindRibbon();
                if (item != null && ribbon != null) ribbon.ShowCustomizeMenu(item, Strip.PointToScreen(e.Location));
            };
        }

        /// <summary>The container item that holds the bar's items, as their Parent.</summary>
        internal readonly ItemContainer ItemContainer = new ItemContainer();
        public bool CanCustomize { get; set; } = true;
        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; caption.Text = value; }
        }

        /// <summary>The height that shows the items in rows of the bar's width, and the caption.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (!IsHandleCreated) FillItems();
            return new Size(Width, Strip.GetPreferredSize(new Size(Width, 0)).Height + caption.Height);
        }

        private RibbonControl FindRibbon()
        {
            for (var c = Parent; c != null; c = c.Parent) if (c is RibbonControl r) return r;
            return null;
        }
    }

    /// <summary>The panel of a ribbon tab, holding its ribbon bars; it scrolls to the bars past its width.</summary>
    public class RibbonPanel : PanelEx
    {
        public RibbonPanel() { AutoScroll = true; }
        public RibbonTabItem RibbonTabItem { get; internal set; }
    }

    /// <summary>The ribbon: a quick-access strip, a strip of tabs and other items, and the selected tab's panel.</summary>
    public class RibbonControl : ItemHostControl
    {
        private readonly ToolStrip qatStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private RibbonTabItem selectedTab;
        private bool expanded = true;
        private int expandedHeight;

        public RibbonControl()
        {
            Strip.Dock = DockStyle.Top;
            Controls.Add(qatStrip);
            QuickToolbarItems = new SubItemsCollection(this);
            QuickToolbarItems.Changed += (s, e) => { if (IsHandleCreated) FillQat(); };
            Strip.MouseUp += OnStripMouseUp;
            qatStrip.MouseUp += OnStripMouseUp;
            HandleCreated += (s, e) => FillQat();
        }

        /// <summary>Shows the quick-access items, then the customise button with its menu.</summary>
        private void FillQat()
        {
            ItemViews.Fill(qatStrip, QuickToolbarItems.Cast<BaseItem>(), false);
            var customize = new ToolStripDropDownButton("▾") { ToolTipText = LocalizationKeys.Localize(LocalizationKeys.QatCustomizeTooltip, "Customize Quick Access Toolbar") };
            customize.DropDownItems.Add(new ToolStripLabel(Markup.Strip(SystemText.QatCustomizeMenuLabel)));
            customize.DropDownOpening += (s, e) =>
            {
                while (customize.DropDownItems.Count > 1) customize.DropDownItems.RemoveAt(1);
                foreach (var item in QuickToolbarItems.Cast<BaseItem>().ToList())
                    customize.DropDownItems.Add(SystemText.QatRemoveItemText.Replace("&", "") + ": " + Markup.Strip(item.Text), null, (o, a) => RemoveItemFromQuickAccessToolbar(item));
                customize.DropDownItems.Add(expanded ? SystemText.MinimizeRibbonText : SystemText.MaximizeRibbonText, null, (o, a) => Expanded = !Expanded);
            };
            qatStrip.Items.Add(customize);
        }

        public RibbonLocalization SystemText { get; } = new RibbonLocalization();
        public SubItemsCollection QuickToolbarItems { get; }
        public List<BaseItem> QatFrequentCommands { get; } = new List<BaseItem>();
        public bool CanCustomize { get; set; } = true;
        public bool CaptionVisible { get; set; }
        public bool AutoExpand { get; set; } = true;

        public event RibbonCustomizeEventHandler BeforeRibbonCustomize;
        public event EventHandler QatLayoutChanged;
        public event EventHandler ExpandedChanged;
        public event EventHandler SelectedRibbonTabChanged;

        /// <summary>Choosing a tab closes the backstage.</summary>
        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return selectedTab; }
            set
            {
                foreach (var b in Items.OfType<Office2007StartButton>()) b.Expanded = false;
                if (selectedTab == value) return;
                selectedTab = value;
                foreach (var t in Items.OfType<RibbonTabItem>()) t.Checked = t == value;
                ShowSelectedPanel();
                SelectedRibbonTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>False when the ribbon is minimised to its tab strip.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                popup?.Close();
                if (!value) expandedHeight = Height;
                expanded = value;
                if (value && expandedHeight > 0) Height = expandedHeight;
                else if (!value) Height = qatStrip.Height + Strip.Height;
                ShowSelectedPanel();
                ExpandedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private ToolStripDropDown popup;

        /// <summary>While the ribbon is collapsed, shows the tab's panel over the window below the tabs until a command in it is clicked or the focus leaves it.</summary>
        internal void PopupPanel(RibbonTabItem tab)
        {
            var panel = tab.Panel;
            if (expanded || panel == null || panel.Parent != this) return;
            popup?.Close();
            Controls.Remove(panel);
            panel.Dock = DockStyle.None;
            panel.Bounds = new Rectangle(0, 0, Width, expandedHeight - qatStrip.Height - Strip.Height);
            panel.Visible = true;
            var shown = popup = new ToolStripDropDown { Padding = Padding.Empty };
            shown.Items.Add(new ToolStripControlHost(panel) { AutoSize = false, Margin = Padding.Empty, Size = panel.Size });
            // The bars' strips and their items' menus: a click on a command there (not on a menu's opener) closes the panel.
            var strips = panel.Controls.OfType<RibbonBar>().Select(b => b.Strip).ToList();
            strips.AddRange(strips.SelectMany(b => b.Items.OfType<ToolStripDropDownItem>()).Select(d => d.DropDown).ToList());
            ToolStripItemClickedEventHandler command = (s, e) => { if (!(e.ClickedItem is ToolStripDropDownItem d && d.HasDropDownItems)) shown.Close(); };
            strips.ForEach(b => b.ItemClicked += command);
            shown.Closed += (s, e) =>
            {
                strips.ForEach(b => b.ItemClicked -= command);
                if (popup == shown) popup = null;
                Controls.Add(panel);
                ShowSelectedPanel();
            };
            shown.Show(this, new Point(0, qatStrip.Height + Strip.Height));
        }

        /// <summary>The quick-access strip and the tab strip, and below them, while expanded, the highest ribbon bar of the tabs.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int bars = Controls.OfType<RibbonPanel>().SelectMany(p => p.Controls.OfType<RibbonBar>()).Select(b => b.GetPreferredSize(Size.Empty).Height).DefaultIfEmpty(0).Max();
            return new Size(proposedSize.Width, qatStrip.Height + Strip.Height + (expanded && !backstageShown ? bars : 0));
        }

        private bool backstageShown;
        private int heightBeforeBackstage;

        /// <summary>While the application button's backstage shows, it takes the place of the selected tab's panel.</summary>
        internal bool BackstageShown
        {
            get { return backstageShown; }
            set
            {
                if (backstageShown == value) return;
                backstageShown = value;
                if (value) { heightBeforeBackstage = Height; Height = qatStrip.Height + Strip.Height; }
                else Height = heightBeforeBackstage;
                ShowSelectedPanel();
            }
        }

        /// <summary>The names of the quick-access items, comma separated.</summary>
        public string QatLayout
        {
            get { return string.Join(",", QuickToolbarItems.Cast<BaseItem>().Select(i => i.Name)); }
            set
            {
                QuickToolbarItems.Clear();
                foreach (var name in (value ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var item = FindItem(name.Trim());
                    if (item != null) QuickToolbarItems.Add(item.Copy());
                }
                QatLayoutChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void AddItemToQuickAccessToolbar(BaseItem item)
        {
            if (item == null || QuickToolbarItems.Cast<BaseItem>().Any(i => i.Name == item.Name && item.Name != null)) return;
            QuickToolbarItems.Add(item.Copy());
            QatLayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RemoveItemFromQuickAccessToolbar(BaseItem item)
        {
            QuickToolbarItems.Remove(item);
            QatLayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Finds an item by name on the ribbon's tabs and bars.</summary>
        public BaseItem FindItem(string name)
        {
            var roots = new List<BaseItem>(Items.Cast<BaseItem>());
            foreach (var bar in AllControls(this).OfType<RibbonBar>()) roots.AddRange(bar.Items.Cast<BaseItem>());
            return Find(roots, name);
        }

        private static BaseItem Find(IEnumerable<BaseItem> items, string name)
        {
            foreach (var i in items)
            {
                if (i.Name == name) return i;
                var sub = Find(i.SubItems.Cast<BaseItem>(), name);
                if (sub != null) return sub;
            }
            return null;
        }

        private static IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in AllControls(c)) yield return d;
            }
        }

        private void OnStripMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var strip = (ToolStrip)sender;
            ShowCustomizeMenu(strip.GetItemAt(e.Location)?.Tag as BaseItem, strip.PointToScreen(e.Location));
        }

        /// <summary>The right-click menu: add or remove a quick-access item, minimise or maximise the ribbon.</summary>
        internal void ShowCustomizeMenu(BaseItem item, Point screen)
        {
            var args = new RibbonCustomizeEventArgs(item);
            BeforeRibbonCustomize?.Invoke(this, args);
            if (args.Cancel) return;
            var menu = new ContextMenuStrip();
            if (item != null && !(item is RibbonTabItem) && CanCustomize)
            {
                if (QuickToolbarItems.Contains(item))
                    menu.Items.Add(SystemText.QatRemoveItemText, null, (s, e) => RemoveItemFromQuickAccessToolbar(item));
                else if (item.CanCustomize)
                    menu.Items.Add(SystemText.QatAddItemText, null, (s, e) => AddItemToQuickAccessToolbar(item));
            }
            menu.Items.Add(expanded ? SystemText.MinimizeRibbonText : SystemText.MaximizeRibbonText, null, (s, e) => Expanded = !Expanded);
            menu.Closed += (s, e) => BeginInvoke((Action)menu.Dispose);
            menu.Show(screen);
        }

        internal override void OnItemsChanged()
        {
            if (selectedTab == null) SelectedRibbonTabItem = Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Visible);
            else ShowSelectedPanel();
        }

        internal void TabVisibilityChanged(RibbonTabItem tab)
        {
            if (tab == selectedTab && !tab.Visible) SelectedRibbonTabItem = Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Visible);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            qatStrip.SendToBack();
            if (e.Control is RibbonPanel) ShowSelectedPanel();
        }

        private void ShowSelectedPanel()
        {
            foreach (var panel in Controls.OfType<RibbonPanel>())
            {
                bool show = expanded && !backstageShown && selectedTab != null && panel == selectedTab.Panel;
                panel.Visible = show;
                if (show) { panel.Dock = DockStyle.Fill; panel.BringToFront(); }
            }
        }
    }
}

namespace DevComponents.DotNetBar
{
    /// <summary>Helpers for bars and dock windows.</summary>
    public static class BarUtilities
    {
        /// <summary>Shows or hides a dock window; its bar shows while any of its windows does.</summary>
        public static void SetDockContainerVisible(DockContainerItem item, bool visible)
        {
            if (item == null) return;
            item.Visible = visible;
            var bar = item.ContainerControl as Bar;
            if (bar == null) return;
            if (visible) { bar.Visible = true; item.Selected = true; }
            else if (!bar.Items.OfType<DockContainerItem>().Any(d => d.Visible)) bar.Visible = false;
        }
    }
}
