// Stand-in for the DevComponents DotNetBar library (no registry serves it): tab strips and tab controls (TabStrip, TabControl, SuperTabControl) over a WinForms ToolStrip of tab buttons.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A tab of a TabStrip or TabControl; AttachedControl is the panel it shows.</summary>
    public class TabItem : BaseItem
    {
        public TabItem() { }
        public TabItem(IContainer container) : this() { container?.Add(this); }

        private Control attached;

        public Control AttachedControl { get { return attached; } set { attached = value; Strip?.ShowAttached(); } }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color TextColor { get; set; }
        public Icon Icon { get; set; }
        public bool CloseButtonVisible { get; set; }
        public eTabItemColor PredefinedColor { get; set; }

        internal TabStrip Strip { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            var b = new ToolStripButton();
            b.Click += (s, e) => { Strip?.Select(this, eEventSource.Mouse); RaiseClick(); };
            return b;
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v.Image == null && Icon != null) v.Image = Icon.ToBitmap();
            ((ToolStripButton)v).Checked = Strip != null && Strip.SelectedTab == this;
        }

        internal override void VisibleChanged() { Strip?.TabVisibilityChanged(this); }
    }

    /// <summary>The tabs of a TabStrip or TabControl.</summary>
    public class TabsCollection : CollectionBase
    {
        private readonly TabStrip owner;

        internal TabsCollection(TabStrip owner) { this.owner = owner; }

        public TabItem this[int index] { get { return (TabItem)List[index]; } }
        public int Add(TabItem tab) { return List.Add(tab); }
        public void AddRange(TabItem[] tabs) { foreach (var t in tabs) Add(t); }
        public void Insert(int index, TabItem tab) { List.Insert(index, tab); }
        public void Remove(TabItem tab) { List.Remove(tab); }
        public bool Contains(TabItem tab) { return List.Contains(tab); }
        public int IndexOf(TabItem tab) { return List.IndexOf(tab); }

        protected override void OnInsertComplete(int index, object value) { ((TabItem)value).Strip = owner; owner.TabsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TabItem)value).Strip = null; owner.TabsChanged(); }
        protected override void OnClearComplete() { owner.TabsChanged(); }
    }

    /// <summary>A row of tabs; choosing one raises SelectedTabChanging (which may cancel) and then SelectedTabChanged.</summary>
    public class TabStrip : ItemHostControl
    {
        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        private TabItem selected;

        public TabStrip()
        {
            Tabs = new TabsCollection(this);
            Height = 26;
        }

        public TabsCollection Tabs { get; }
        public new eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public Font SelectedTabFont { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }
        public bool CloseButtonVisible { get; set; }
        public TabColorScheme ColorScheme { get; } = new TabColorScheme();

        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public TabItem SelectedTab
        {
            get { return selected; }
            set { Select(value, eEventSource.Code); }
        }

        public int SelectedTabIndex
        {
            get { return selected == null ? -1 : Tabs.IndexOf(selected); }
            set { Select(value >= 0 && value < Tabs.Count ? Tabs[value] : null, eEventSource.Code); }
        }

        internal bool Select(TabItem tab, eEventSource source)
        {
            if (tab == selected) return true;
            var old = selected;
            var changing = new TabStripTabChangingEventArgs(old, tab, source);
            SelectedTabChanging?.Invoke(this, changing);
            if (changing.Cancel) return false;
            selected = tab;
            ShowAttached();
            foreach (TabItem t in Tabs) t.UpdateViews();
            SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, tab, source));
            return true;
        }

        internal override void FillItems()
        {
            ItemViews.Fill(Strip, Tabs, false);
        }

        internal void TabsChanged()
        {
            RebuildItems();
            if (selected == null || !Tabs.Contains(selected)) Select(Tabs.Cast<TabItem>().FirstOrDefault(t => t.Visible), eEventSource.Code);
            else ShowAttached();
        }

        internal void ShowAttached()
        {
            foreach (TabItem t in Tabs) if (t.AttachedControl != null) t.AttachedControl.Visible = t == selected;
            if (selected?.AttachedControl != null) selected.AttachedControl.BringToFront();
        }

        internal void TabVisibilityChanged(TabItem tab)
        {
            if (tab == selected && !tab.Visible) Select(Tabs.Cast<TabItem>().FirstOrDefault(t => t.Visible), eEventSource.Code);
        }
    }

    /// <summary>Tabs above panels (TabControlPanel); the selected tab's panel shows.</summary>
    public class TabControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private readonly TabStrip strip = new TabStrip { Dock = DockStyle.Top };

        public TabControl()
        {
            Controls.Add(strip);
            strip.SelectedTabChanging += (s, e) => SelectedTabChanging?.Invoke(this, e);
            strip.SelectedTabChanged += (s, e) => SelectedTabChanged?.Invoke(this, e);
        }

        public TabsCollection Tabs { get { return strip.Tabs; } }
        public TabColorScheme ColorScheme { get { return strip.ColorScheme; } }
        public eTabStripStyle Style { get { return strip.Style; } set { strip.Style = value; } }
        public eTabLayoutType TabLayoutType { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public Font SelectedTabFont { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool AntiAlias { get; set; }
        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }
        public bool CloseButtonVisible { get; set; }

        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging;
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public TabItem SelectedTab { get { return strip.SelectedTab; } set { strip.SelectedTab = value; } }
        public int SelectedTabIndex { get { return strip.SelectedTabIndex; } set { strip.SelectedTabIndex = value; } }

        public TabControlPanel SelectedPanel
        {
            get { return SelectedTab?.AttachedControl as TabControlPanel; }
            set
            {
                var tab = value?.TabItem ?? Tabs.Cast<TabItem>().FirstOrDefault(t => t.AttachedControl == value);
                if (tab != null) SelectedTab = tab;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var panel = e.Control as TabControlPanel;
            strip.SendToBack();
            if (panel == null) return;
            panel.Dock = DockStyle.Fill;
            panel.Visible = SelectedTab == null || SelectedTab.AttachedControl == panel;
        }
    }

    /// <summary>The panel a tab of a TabControl shows.</summary>
    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    /// <summary>The tabs of a SuperTabControl.</summary>
    public class SuperTabItemCollection : SubItemsCollection
    {
        internal SuperTabItemCollection(SuperTabControl owner) : base(owner) { }
    }

    /// <summary>The buttons at the end of a SuperTabControl's tabs: a menu of the tabs and a close button.</summary>
    public class SuperTabControlBox : BaseItem
    {
        internal SuperTabControlBox(SuperTabControl owner)
        {
            MenuBox = new ButtonItem { Text = "▾" };
            MenuBox.PopupOpen += (s, e) =>
            {
                MenuBox.SubItems.Clear();
                foreach (var tab in owner.Tabs.OfType<SuperTabItem>().Where(t => t.Visible))
                {
                    var t = tab;
                    var item = new ButtonItem { Text = t.Text, Checked = owner.SelectedTab == t };
                    item.Click += (o, a) => owner.SelectedTab = t;
                    MenuBox.SubItems.Add(item);
                }
            };
            CloseBox = new ButtonItem { Text = "×" };
            CloseBox.Click += (s, e) => { if (owner.SelectedTab != null) owner.SelectedTab.Visible = false; };
        }

        public ButtonItem MenuBox { get; }
        public ButtonItem CloseBox { get; }

        internal SuperTabControl Owner { get; set; }

        internal override void VisibleChanged() { Owner?.RebuildItems(); }
    }

    /// <summary>Tabs (SuperTabItem) above their panels (SuperTabControlPanel).</summary>
    public class SuperTabControl : ItemHostControl
    {
        private SuperTabItem selected;
        private readonly SuperTabItemCollection tabs;

        public SuperTabControl()
        {
            Strip.Dock = DockStyle.Top;
            tabs = new SuperTabItemCollection(this);
            tabs.Changed += (s, e) => RebuildItems();
            ControlBox = new SuperTabControlBox(this) { Owner = this };
            ControlBox.SubItems.Changed += (s, e) => RebuildItems();
            Strip.ItemClicked += (s, e) =>
            {
                ButtonItem command = e.ClickedItem.Tag as ButtonItem;
                if (StartButton != null && command != null && command.AutoCollapseOnClick && tabs.Contains(command)) StartButton.Expanded = false;
            };
        }

        public SuperTabItemCollection Tabs { get { return tabs; } }
        public SuperTabControlBox ControlBox { get; }
        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }
        public Size FixedTabSize { get; set; }
        public bool ReorderTabsEnabled { get; set; }

        /// <summary>Top: the tabs in a row above the panels; Left: in a column beside them, as a backstage shows them.</summary>
        public eTabStripAlignment TabAlignment
        {
            get { return Strip.Dock == DockStyle.Left ? eTabStripAlignment.Left : eTabStripAlignment.Top; }
            set
            {
                bool left = value == eTabStripAlignment.Left;
                Strip.Dock = left ? DockStyle.Left : DockStyle.Top;
                Strip.LayoutStyle = left ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        /// <summary>The application button that shows this control as its backstage: a command among the tabs closes it.</summary>
        internal Office2007StartButton StartButton { get; set; }
        public eSuperTabStyle TabStyle { get; set; }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SuperTabItem SelectedTab
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                var old = selected;
                selected = value;
                ShowSelected();
                SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(old, value));
            }
        }

        public int SelectedTabIndex
        {
            get { return selected == null ? -1 : tabs.IndexOf(selected); }
            set { SelectedTab = value >= 0 && value < tabs.Count ? tabs[value] as SuperTabItem : null; }
        }

        public SuperTabControlPanel SelectedPanel
        {
            get { return selected?.AttachedControl as SuperTabControlPanel; }
            set
            {
                var tab = value?.TabItem ?? tabs.OfType<SuperTabItem>().FirstOrDefault(t => t.AttachedControl == value);
                if (tab != null) SelectedTab = tab;
            }
        }

        internal override void OnItemsChanged()
        {
            if (selected == null || !tabs.Contains(selected) || !selected.Visible) SelectedTab = tabs.OfType<SuperTabItem>().FirstOrDefault(t => t.Visible);
        }

        internal override void FillItems()
        {
            ItemViews.Fill(Strip, tabs, false);
            if (ControlBox.Visible)
                foreach (BaseItem b in ControlBox.SubItems)
                {
                    int before = Strip.Items.Count;
                    b.AddViews(Strip.Items, false);
                    for (int i = before; i < Strip.Items.Count; i++) Strip.Items[i].Alignment = ToolStripItemAlignment.Right;
                }
            ShowSelected();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is SuperTabControlPanel) ShowSelected();
        }

        internal void ShowSelected()
        {
            foreach (var panel in Controls.OfType<SuperTabControlPanel>())
            {
                bool show = selected != null && selected.AttachedControl == panel;
                panel.Visible = show;
                if (show) { panel.Dock = DockStyle.Fill; panel.BringToFront(); }
            }
            foreach (var t in tabs.OfType<SuperTabItem>()) t.UpdateViews();
        }
    }

    /// <summary>The panel a SuperTabItem shows.</summary>
    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }
}
