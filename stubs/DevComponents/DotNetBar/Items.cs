// Stand-in for the DevComponents DotNetBar library (no registry serves it): the item tree (BaseItem and its kinds) and its collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item of a bar, menu, ribbon or panel. Hosts show it as a WinForms ToolStrip item.</summary>
    public class BaseItem : Component
    {
        private string text;
        private bool enabled = true, visible = true, expanded;
        private Image image;
        private string tooltip;
        internal EventHandler click;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
            Shortcuts = new ShortcutsCollection(this);
        }

        public BaseItem(string name, string text) : this()
        {
            Name = name;
            this.text = text;
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public string KeyTips { get; set; }
        public object CommandParameter { get; set; }
        public bool BeginGroup { get; set; }
        public bool GlobalItem { get; set; }
        public bool CanCustomize { get; set; } = true;
        public bool Stretch { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public eOrientation Orientation { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Size Size { get { return new Size(Width, Height); } }

        /// <summary>The item that holds this one in its SubItems (a ribbon bar holds its items in a container item); null at the top of other hosts.</summary>
        public BaseItem Parent { get { return Collection?.Owner as BaseItem ?? (Collection?.Owner as RibbonBar)?.ItemContainer; } }

        /// <summary>The control that shows this item (a bar, ribbon bar, panel or menu).</summary>
        public Control ContainerControl
        {
            get
            {
                var c = Collection?.Owner as Control ?? Parent?.ContainerControl;
                if (c != null) return c;
                foreach (var v in Views) if (v.Owner != null) return v.Owner;
                return null;
            }
        }

        internal SubItemsCollection Collection { get; set; }

        /// <summary>Text a SuperTooltip gave the item; shown when Tooltip is not set.</summary>
        internal string SuperTooltipText { get { return superTooltip; } set { superTooltip = value; UpdateViews(); } }
        private string superTooltip;

        public SubItemsCollection SubItems { get; internal set; }
        public ShortcutsCollection Shortcuts { get; }

        public virtual string Text { get { return text; } set { text = value; UpdateViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public bool Visible { get { return visible; } set { visible = value; UpdateViews(); VisibleChanged(); } }
        public Image Image { get { return image; } set { image = value; UpdateViews(); } }
        public string Tooltip { get { return tooltip; } set { tooltip = value; UpdateViews(); } }

        /// <summary>Whether the item's popup (its sub items) is open. Setting it opens or closes it.</summary>
        public virtual bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                foreach (var v in Views.ToArray())
                {
                    var d = v as ToolStripDropDownItem;
                    if (d == null) continue;
                    if (value && d.Owner != null && d.Owner.Visible) d.ShowDropDown();
                    else if (!value) d.HideDropDown();
                }
                ExpandChange?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>True while some host shows the item.</summary>
        public bool Displayed
        {
            get { foreach (var v in Views) if (v.Owner != null && v.Visible) return true; return false; }
        }

        /// <summary>Bounds of the item inside its host control.</summary>
        public Rectangle DisplayRectangle
        {
            get { foreach (var v in Views) if (v.Owner != null) return v.Bounds; return Rectangle.Empty; }
        }

        public event EventHandler Click { add { click += value; } remove { click -= value; } }
        public event EventHandler ExpandChange;
        public event EventHandler MouseEnter;
        public event MouseEventHandler MouseUp;
        public event EventHandler TextChanged;
        /// <summary>Raised after a sub item was added (Add), removed (Remove), replaced or all cleared (Refresh).</summary>
        public event CollectionChangeEventHandler SubItemsChanged;

        /// <summary>Acts as if the user clicked the item.</summary>
        public void RaiseClick()
        {
            OnClick();
        }

        protected virtual void OnClick()
        {
            click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A new item of the same kind with the same settings, sub items and Click handlers.</summary>
        public virtual BaseItem Copy()
        {
            var copy = (BaseItem)Activator.CreateInstance(GetType());
            CopyTo(copy);
            return copy;
        }

        protected virtual void CopyTo(BaseItem copy)
        {
            copy.Name = Name; copy.text = text; copy.Tag = Tag; copy.Category = Category;
            copy.Description = Description; copy.CommandParameter = CommandParameter;
            copy.BeginGroup = BeginGroup; copy.GlobalItem = GlobalItem; copy.CanCustomize = CanCustomize;
            copy.Stretch = Stretch; copy.ItemAlignment = ItemAlignment; copy.enabled = enabled;
            copy.visible = visible; copy.image = image; copy.tooltip = tooltip; copy.click = click;
            copy.Width = Width; copy.Height = Height;
            foreach (eShortcut s in Shortcuts) copy.Shortcuts.Add(s);
            foreach (BaseItem sub in SubItems) copy.SubItems.Add(sub.Copy());
        }

        /// <summary>Redraws the item: its views take the current settings again.</summary>
        public void Refresh()
        {
            UpdateViews();
            foreach (var v in Views) RebuildDropDown(v);
        }

        public void RecalcSize()
        {
            UpdateViews();
        }

        internal virtual void VisibleChanged() { }

        internal void RaiseMouseEnter() { MouseEnter?.Invoke(this, EventArgs.Empty); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseTextChanged() { TextChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Creates the ToolStrip items that show this item in a host and adds them to target.</summary>
        internal virtual void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            if (BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
            var v = CreateView(inMenu);
            v.Tag = this;
            Views.Add(v);
            v.MouseEnter += (s, e) => { PrepareView(v); RaiseMouseEnter(); };
            v.MouseUp += (s, e) => RaiseMouseUp(e);
            var d = v as ToolStripDropDownItem;
            if (d != null)
            {
                d.DropDownOpening += (s, e) => OnViewOpening(d);
                d.DropDownClosed += (s, e) => { expanded = false; };
                RebuildDropDown(d);
            }
            UpdateView(v);
            target.Add(v);
        }

        /// <summary>The ToolStrip item for this kind; a menu item unless overridden.</summary>
        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            var m = new ToolStripMenuItem();
            m.Click += (s, e) => { if (m.DropDownItems.Count == 0 || !(this is PopupItem p) || !p.AutoExpandOnClick) RaiseClick(); };
            return m;
        }

        internal virtual void PrepareView(ToolStripItem v) { }

        internal virtual void OnViewOpening(ToolStripDropDownItem d)
        {
            expanded = true;
            RebuildDropDown(d);
        }

        /// <summary>Fills a view's drop-down from SubItems.</summary>
        internal virtual void RebuildDropDown(ToolStripItem v)
        {
            var d = v as ToolStripDropDownItem;
            if (d == null) return;
            ItemViews.Clear(d.DropDownItems);
            foreach (BaseItem sub in SubItems) sub.AddViews(d.DropDownItems, true);
            AddOwnViews(d.DropDownItems);
        }

        /// <summary>Adds what the item itself lists after its sub items' views, in a drop-down or a popped-up menu.</summary>
        internal virtual void AddOwnViews(ToolStripItemCollection items) { }

        /// <summary>Brings every view in line with the item's current settings.</summary>
        internal void UpdateViews()
        {
            foreach (var v in Views.ToArray()) UpdateView(v);
        }

        internal virtual void UpdateView(ToolStripItem v)
        {
            if (!(v is ToolStripControlHost)) v.Text = (this as ButtonItem)?.EnableMarkup == false ? text : Markup.Strip(text);
            v.Enabled = enabled;
            v.Available = visible;
            v.ToolTipText = tooltip ?? superTooltip;
            if (image != null || !(v is ToolStripControlHost)) v.Image = image;
            var m = v as ToolStripMenuItem;
            if (m != null && Shortcuts.Count > 0)
            {
                try { m.ShortcutKeys = (Keys)Shortcuts[0]; } catch (InvalidEnumArgumentException) { }
            }
        }

        internal void ItemsChanged(CollectionChangeEventArgs e)
        {
            foreach (var v in Views.ToArray())
            {
                // An open menu is rebuilt after the current event, so that a click handler may change its own menu.
                var d = v as ToolStripDropDownItem;
                if (d != null && d.DropDown.Visible && d.DropDown.IsHandleCreated) d.DropDown.BeginInvoke((Action)(() => RebuildDropDown(d)));
                else RebuildDropDown(v);
            }
            // A plain button that now has sub items must become a drop-down.
            if (SubItems.Count > 0 && Views.Any(v => !(v is ToolStripDropDownItem))) (ContainerControl as ItemHostControl)?.RebuildItems();
            OnSubItemsChanged();
            SubItemsChanged?.Invoke(this, e);
        }

        internal virtual void OnSubItemsChanged() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var v in Views.ToArray()) ItemViews.Detach(v);
            base.Dispose(disposing);
        }
    }

    /// <summary>Builds and removes ToolStrip views of items.</summary>
    internal static class ItemViews
    {
        public static void Detach(ToolStripItem v)
        {
            var item = v.Tag as BaseItem;
            if (item != null) item.Views.Remove(v);
            var d = v as ToolStripDropDownItem;
            if (d != null) Clear(d.DropDownItems);
        }

        public static void Clear(ToolStripItemCollection items)
        {
            foreach (ToolStripItem v in items) Detach(v);
            items.Clear();
        }

        /// <summary>Replaces the strip's items by the views of the given items.</summary>
        public static void Fill(ToolStrip strip, IEnumerable items, bool inMenu)
        {
            // A hosted control (a combo) that is its form's active control makes the form select the next control as
            // its view goes, which may activate another document window: the active document window takes over first.
            var form = strip.FindForm();
            if (form?.ActiveMdiChild != null && form.ActiveControl != null && strip.Contains(form.ActiveControl)) form.ActiveControl = form.ActiveMdiChild;
            strip.SuspendLayout();
            Clear(strip.Items);
            foreach (BaseItem item in items) item.AddViews(strip.Items, inMenu);
            strip.ResumeLayout();
        }

        /// <summary>A context menu built from the items each time it opens.</summary>
        public static ContextMenuStrip ContextMenu(BaseItem owner)
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripSeparator());
            menu.Opening += (s, e) =>
            {
                var args = new PopupOpenEventArgs();
                (owner as ButtonItem)?.OnPopupOpen(args, menu);
                if (args.Cancel) { e.Cancel = true; return; }
                Fill(menu, owner.SubItems, true);
                owner.AddOwnViews(menu.Items);
                e.Cancel = menu.Items.Count == 0;
            };
            return menu;
        }
    }

    /// <summary>The sub items of an item or the items of a host control.</summary>
    public class SubItemsCollection : CollectionBase
    {
        internal SubItemsCollection(object owner) { Owner = owner; }

        internal object Owner { get; }

        /// <summary>Raised after an item was added or removed.</summary>
        internal event EventHandler Changed;

        public BaseItem this[int index] { get { return (BaseItem)List[index]; } }

        public BaseItem this[string name]
        {
            get { foreach (BaseItem i in List) if (i.Name == name) return i; return null; }
        }

        public int Add(BaseItem item) { return List.Add(item); }

        public int Add(BaseItem item, int index)
        {
            int i = Math.Min(Math.Max(index, 0), Count);
            List.Insert(i, item);
            return i;
        }

        public void AddRange(BaseItem[] items) { foreach (var i in items) List.Add(i); }

        public void Insert(int index, BaseItem item) { List.Insert(index, item); }

        public void Remove(BaseItem item) { List.Remove(item); }

        public void Remove(int index) { List.RemoveAt(index); }

        public bool Contains(BaseItem item) { return List.Contains(item); }

        public bool Contains(string name) { return this[name] != null; }

        public int IndexOf(BaseItem item) { return List.IndexOf(item); }

        protected override void OnValidate(object value)
        {
            if (!(value is BaseItem)) throw new ArgumentException("Only items can be added.");
        }

        protected override void OnInsertComplete(int index, object value) { ((BaseItem)value).Collection = this; Raise(CollectionChangeAction.Add, value); }
        protected override void OnRemoveComplete(int index, object value) { if (((BaseItem)value).Collection == this) ((BaseItem)value).Collection = null; Raise(CollectionChangeAction.Remove, value); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { ((BaseItem)newValue).Collection = this; Raise(CollectionChangeAction.Refresh, newValue); }
        protected override void OnClear() { foreach (BaseItem i in List) if (i.Collection == this) i.Collection = null; }
        protected override void OnClearComplete() { Raise(CollectionChangeAction.Refresh, null); }

        private void Raise(CollectionChangeAction action, object item)
        {
            (Owner as BaseItem)?.ItemsChanged(new CollectionChangeEventArgs(action, item));
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The keyboard shortcuts of an item.</summary>
    public class ShortcutsCollection : CollectionBase
    {
        private readonly BaseItem owner;

        internal ShortcutsCollection(BaseItem owner) { this.owner = owner; }

        public eShortcut this[int index] { get { return (eShortcut)List[index]; } }

        public int Add(eShortcut shortcut)
        {
            int i = List.Add(shortcut);
            owner.UpdateViews();
            return i;
        }
    }

    public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

    /// <summary>An item that can open its sub items as a popup.</summary>
    public class PopupItem : BaseItem
    {
        public PopupItem() { }
        public PopupItem(string name, string text) : base(name, text) { }

        public ePopupSide PopupSide { get; set; }
        public Point PopupLocation { get; set; } = new Point(-1, -1);
        public bool VerifyPopupScreenPosition { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool AutoCollapseOnClick { get; set; } = true;
        public bool ShowSubItems { get; set; } = true;

        /// <summary>The control showing the open popup, while it is open.</summary>
        public Control PopupControl { get; private set; }

        public event PopupOpenEventHandler PopupOpen;
        public event EventHandler PopupShowing;
        public event EventHandler PopupClose;

        internal void OnPopupOpen(PopupOpenEventArgs args, Control popup)
        {
            PopupOpen?.Invoke(this, args);
            if (args.Cancel) return;
            PopupControl = popup;
            PopupShowing?.Invoke(this, EventArgs.Empty);
        }

        internal override void PrepareView(ToolStripItem v)
        {
            // Items whose sub items are made when the popup opens get them before the first open.
            var d = v as ToolStripDropDownItem;
            if (d != null && d.DropDownItems.Count == 0 && PopupOpen != null) OnViewOpening(d);
        }

        internal override void OnViewOpening(ToolStripDropDownItem d)
        {
            var args = new PopupOpenEventArgs();
            OnPopupOpen(args, d.DropDown);
            if (args.Cancel) return;
            base.OnViewOpening(d);
            d.DropDown.Closed -= OnPopupClosed;
            d.DropDown.Closed += OnPopupClosed;
        }

        private void OnPopupClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            PopupControl = null;
            PopupClose?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Opens the sub items as a menu at the given screen point.</summary>
        public void Popup(Point screenLocation)
        {
            var menu = ItemViews.ContextMenu(this);
            menu.Closed += (s, e) =>
            {
                PopupControl = null;
                PopupClose?.Invoke(this, EventArgs.Empty);
                menu.BeginInvoke((Action)(() => { ItemViews.Clear(menu.Items); menu.Dispose(); }));
            };
            menu.Show(screenLocation);
        }

        public void Popup(int x, int y) { Popup(new Point(x, y)); }

        /// <summary>Whether the item opens a popup (so that a bar shows it as a drop-down).</summary>
        internal virtual bool HasPopup { get { return SubItems.Count > 0 || PopupOpen != null || PopupShowing != null; } }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            if (!inMenu && !HasPopup)
            {
                var b = new ToolStripButton();
                b.Click += (s, e) => RaiseClick();
                return b;
            }
            var m = (ToolStripMenuItem)base.CreateView(inMenu);
            if (!ShowSubItems) m.DropDownOpening += (s, e) => ItemViews.Clear(m.DropDownItems);
            return m;
        }
    }

    /// <summary>A button or menu command.</summary>
    public class ButtonItem : PopupItem
    {
        private bool isChecked;

        public ButtonItem() { }
        public ButtonItem(string name) { Name = name; }
        public ButtonItem(string name, string text) : base(name, text) { }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup) && Collection != null)
                    foreach (BaseItem sibling in Collection)
                        if (sibling != this && sibling is ButtonItem b && b.OptionGroup == OptionGroup) b.Checked = false;
                UpdateViews();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Buttons of one group are checked one at a time.</summary>
        public string OptionGroup { get; set; }
        public bool AutoCheckOnClick { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eButtonColor ColorTable { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public int PulseSpeed { get; set; }
        public bool FontBold { get; set; }
        public bool HotFontBold { get; set; }
        public bool SplitButton { get; set; }
        /// <summary>Whether the views show the text's markup formatted (here: without its tags); else as typed.</summary>
        public bool EnableMarkup { get; set; } = true;
        public Size FixedSize { get; set; }

        public event EventHandler CheckedChanged;

        /// <summary>Draws attention to the button; shown here as a short blink of its check mark.</summary>
        public void Pulse() { Pulse(3); }

        public void Pulse(int pulseCount)
        {
            // No animation: the item is only redrawn.
            UpdateViews();
        }

        protected override void OnClick()
        {
            if (AutoCheckOnClick) Checked = string.IsNullOrEmpty(OptionGroup) ? !Checked : true;
            base.OnClick();
        }

        protected override void CopyTo(BaseItem copy)
        {
            base.CopyTo(copy);
            var b = (ButtonItem)copy;
            b.isChecked = isChecked; b.OptionGroup = OptionGroup; b.AutoCheckOnClick = AutoCheckOnClick;
            b.ButtonStyle = ButtonStyle; b.ImagePosition = ImagePosition; b.AutoExpandOnClick = AutoExpandOnClick;
            b.CheckedChanged = CheckedChanged;
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var m = v as ToolStripMenuItem;
            if (m != null) m.Checked = isChecked;
            var b = v as ToolStripButton;
            if (b != null) b.Checked = isChecked;
        }
    }

    /// <summary>The application button of the ribbon.</summary>
    public class Office2007StartButton : ButtonItem
    {
        private SuperTabControl backstage;
        private bool formShown;

        /// <summary>
        /// The backstage view (a tab control over the form) that the button shows while expanded. Until
        /// its form has shown it stays visible, so that the pages its form's Load selects are loaded.
        /// </summary>
        public SuperTabControl BackstageTab
        {
            get { return backstage; }
            set
            {
                backstage = value;
                if (value == null) return;
                value.StartButton = this;
                value.ParentChanged += (s, e) => { Form form = value.Parent as Form; if (form != null) form.Shown += (s2, e2) => { formShown = true; Expanded = Expanded; }; };
            }
        }

        public override bool Expanded
        {
            get { return base.Expanded; }
            set
            {
                base.Expanded = value;
                if (backstage == null || !formShown) return;
                backstage.Visible = value;
                if (value) backstage.BringToFront();
                RibbonControl ribbon = ContainerControl as RibbonControl;
                if (ribbon != null) ribbon.BackstageShown = value;
            }
        }

        internal override bool HasPopup { get { return backstage == null && base.HasPopup; } }

        protected override void OnClick()
        {
            if (backstage != null) Expanded = !Expanded;
            base.OnClick();
        }
    }

    /// <summary>A text label among items.</summary>
    public class LabelItem : BaseItem
    {
        private Color foreColor, backColor;
        private Font font;

        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; UpdateViews(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; UpdateViews(); } }
        public Font Font { get { return font; } set { font = value; UpdateViews(); } }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Color SingleLineColor { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public bool WordWrap { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            var l = new ToolStripLabel();
            l.Click += (s, e) => RaiseClick();
            return l;
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (!foreColor.IsEmpty) v.ForeColor = foreColor;
            if (!backColor.IsEmpty) v.BackColor = backColor;
            if (font != null) v.Font = font;
            v.Padding = new Padding(PaddingLeft, PaddingTop, PaddingRight, PaddingBottom);
        }
    }

    /// <summary>Groups items; a host shows its sub items in its place.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public eOrientation LayoutOrientation { get; set; }
        public Size MinimumSize { get; set; }
        public int ItemSpacing { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public bool ResizeItemsToFit { get; set; }

        internal override void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            if (!Visible) return;
            if (BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
            foreach (BaseItem sub in SubItems) sub.AddViews(target, inMenu);
        }

        internal override void OnSubItemsChanged()
        {
            (ContainerControl as ItemHostControl)?.RebuildItems();
            foreach (var p in ParentViews()) foreach (var v in p.Views.ToArray()) p.RebuildDropDown(v);
        }

        internal override void VisibleChanged() { OnSubItemsChanged(); }

        private IEnumerable<BaseItem> ParentViews()
        {
            for (var p = Parent; p != null; p = p.Parent)
                if (!(p is ItemContainer)) { yield return p; yield break; }
        }
    }

    /// <summary>A gallery of buttons (recent files, themes).</summary>
    public class GalleryContainer : ItemContainer
    {
        public GalleryContainer() { GalleryGroups = new GalleryGroupCollection(); }

        public GalleryGroupCollection GalleryGroups { get; }
        public bool EnableGalleryPopup { get; set; }

        /// <summary>Scrolls the gallery so that the item shows; every item of this stand-in shows.</summary>
        public void EnsureVisible(BaseItem item) { }
    }

    /// <summary>A titled group of gallery items.</summary>
    public class GalleryGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<BaseItem> Items { get; } = new List<BaseItem>();
    }

    public class GalleryGroupCollection : CollectionBase
    {
        public GalleryGroup this[int index] { get { return (GalleryGroup)List[index]; } }
        public int Add(GalleryGroup group) { return List.Add(group); }
    }

    /// <summary>A combo box among items, over a real ComboBoxEx.</summary>
    public class ComboBoxItem : BaseItem
    {
        public ComboBoxItem() : this(null, null) { }

        public ComboBoxItem(string name, string text) : base(name, text)
        {
            ComboBoxEx = new Controls.ComboBoxEx { Text = text };
            ComboBoxEx.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            ComboBoxEx.TextChanged += (s, e) => { TextChanged?.Invoke(this, e); RaiseTextChanged(); };
            ComboBoxEx.LostFocus += (s, e) => LostFocus?.Invoke(this, e);
        }

        public Controls.ComboBoxEx ComboBoxEx { get; }
        public ComboBox.ObjectCollection Items { get { return ComboBoxEx.Items; } }
        public object SelectedItem { get { return ComboBoxEx.SelectedItem; } set { ComboBoxEx.SelectedItem = value; } }
        public int SelectedIndex { get { return ComboBoxEx.SelectedIndex; } set { ComboBoxEx.SelectedIndex = value; } }
        public override string Text { get { return ComboBoxEx.Text; } set { ComboBoxEx.Text = value; } }
        public int ComboWidth { get { return ComboBoxEx.Width; } set { ComboBoxEx.Width = value; } }
        public int DropDownHeight { get { return ComboBoxEx.DropDownHeight; } set { ComboBoxEx.DropDownHeight = Math.Max(1, value); } }
        public int DropDownWidth { get { return ComboBoxEx.DropDownWidth; } set { ComboBoxEx.DropDownWidth = Math.Max(1, value); } }
        public ComboBoxStyle DropDownStyle { get { return ComboBoxEx.DropDownStyle; } set { ComboBoxEx.DropDownStyle = value; } }
        public int ItemHeight { get { return ComboBoxEx.ItemHeight; } set { ComboBoxEx.ItemHeight = Math.Max(1, value); } }
        public string DisplayMember { get { return ComboBoxEx.DisplayMember; } set { ComboBoxEx.DisplayMember = value; } }
        /// <summary>A font combo lists the names of the installed font families.</summary>
        public bool FontCombo { get { return fontCombo; } set { fontCombo = value; if (value && Items.Count == 0) Items.AddRange(FontFamily.Families.Select(f => (object)f.Name).ToArray()); } }
        private bool fontCombo;
        public bool AlwaysShowCaption { get; set; }

        public event EventHandler SelectedIndexChanged;
        public new event EventHandler TextChanged;
        public event EventHandler LostFocus;

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripControlHost(ComboBoxEx);
        }
    }

    /// <summary>A text box among items, over a real TextBoxX.</summary>
    public class TextBoxItem : BaseItem
    {
        public TextBoxItem()
        {
            TextBox = new Controls.TextBoxX();
            TextBox.TextChanged += (s, e) => { TextChanged?.Invoke(this, e); RaiseTextChanged(); };
            TextBox.ButtonCustomClick += (s, e) => ButtonCustomClick?.Invoke(this, e);
        }

        public Controls.TextBoxX TextBox { get; }
        public override string Text { get { return TextBox.Text; } set { TextBox.Text = value; } }
        public int TextBoxWidth { get { return TextBox.Width; } set { TextBox.Width = value; } }
        public Color WatermarkColor { get; set; }
        public InputButtonSettings ButtonCustom { get { return TextBox.ButtonCustom; } }

        public new event EventHandler TextChanged;
        public event EventHandler ButtonCustomClick;

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripControlHost(TextBox);
        }
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    /// <summary>A check box among items.</summary>
    public class CheckBoxItem : BaseItem
    {
        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                UpdateViews();
                CheckedChanged?.Invoke(this, new CheckBoxChangeEventArgs(eEventSource.Code));
            }
        }

        public eCheckBoxStyle CheckBoxStyle { get; set; }

        public event CheckBoxChangeEventHandler CheckedChanged;

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            ((ToolStripMenuItem)v).Checked = isChecked;
        }
    }

    public delegate void CancelObjectValueEventHandler(object sender, CancelObjectValueEventArgs e);
    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);

    /// <summary>A button that picks a colour: its drop-down offers a colour dialog.</summary>
    public class ColorPickerDropDown : ButtonItem
    {
        private Color selectedColor = Color.Black;

        public ColorPickerDropDown() { }
        public ColorPickerDropDown(string name, string text) : base(name, text) { }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; SelectedColorChanged?.Invoke(this, EventArgs.Empty); }
        }

        internal override bool HasPopup { get { return true; } }

        public bool DisplayThemeColors { get; set; }
        public bool DisplayStandardColors { get; set; } = true;

        public event EventHandler SelectedColorChanged;
        public event CancelObjectValueEventHandler BeforeColorDialog;
        public event ColorPreviewEventHandler ColorPreview;

        /// <summary>Shows the colour dialog unless a BeforeColorDialog handler cancels it.</summary>
        public void DisplayMoreColorsDialog()
        {
            var args = new CancelObjectValueEventArgs(selectedColor);
            BeforeColorDialog?.Invoke(this, args);
            if (args.Cancel) return;
            using (var dlg = new ColorDialog { Color = selectedColor, FullOpen = true })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ColorPreview?.Invoke(this, new ColorPreviewEventArgs(dlg.Color));
                    SelectedColor = dlg.Color;
                    RaiseClick();
                }
            }
        }

        /// <summary>Adds the standard colours and More Colors after the sub items' views.</summary>
        internal override void AddOwnViews(ToolStripItemCollection items)
        {
            if (DisplayStandardColors)
            {
                if (items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(new ToolStripLabel(LocalizationKeys.Localize(LocalizationKeys.ColorPickerStandardColorsLabel, "Standard Colors")));
                foreach (var c in new[] { Color.DarkRed, Color.Red, Color.Orange, Color.Yellow, Color.LightGreen, Color.Green, Color.LightBlue, Color.Blue, Color.DarkBlue, Color.Purple, Color.Black, Color.White })
                {
                    var color = c;
                    var item = new ToolStripMenuItem(color.Name, ColorItem.Swatch(color));
                    item.MouseEnter += (s, e) => ColorPreview?.Invoke(this, new ColorPreviewEventArgs(color));
                    item.Click += (s, e) => { SelectedColor = color; RaiseClick(); };
                    items.Add(item);
                }
            }
            items.Add(new ToolStripSeparator());
            items.Add(new ToolStripMenuItem(LocalizationKeys.Localize(LocalizationKeys.ColorPickerMoreColorsMenuItem, "More Colors..."), null, (s, e) => DisplayMoreColorsDialog()));
        }
    }

    /// <summary>One colour swatch among items.</summary>
    public class ColorItem : BaseItem
    {
        private Color color;

        public ColorItem() { }
        public ColorItem(string name, string text, Color color) : base(name, text) { this.color = color; }

        public Color Color { get { return color; } set { color = value; Image = Swatch(value); } }
        public eColorItemBorder Border { get; set; }

        internal static Image Swatch(Color c)
        {
            var bmp = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bmp))
            {
                using (var b = new SolidBrush(c)) g.FillRectangle(b, 0, 0, 16, 16);
                g.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
            }
            return bmp;
        }

        protected override void CopyTo(BaseItem copy)
        {
            base.CopyTo(copy);
            ((ColorItem)copy).color = color;
        }
    }

    /// <summary>A dockable window: a bar shows its Control when it is selected.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control control;

        public DockContainerItem() { }
        public DockContainerItem(string name, string text) : base(name, text) { }

        /// <summary>The control (usually a PanelDockContainer) this window shows.</summary>
        public Control Control
        {
            get { return control; }
            set { control = value; (ContainerControl as Bar)?.RebuildItems(); }
        }

        /// <summary>Horizontal when its bar docks at the top or bottom, else vertical.</summary>
        public new eOrientation Orientation
        {
            get
            {
                var side = (ContainerControl as Bar)?.DockSide;
                return side == eDockSide.Top || side == eDockSide.Bottom ? eOrientation.Horizontal : eOrientation.Vertical;
            }
        }

        /// <summary>The width of the window: its bar's width while a bar shows it.</summary>
        public new int Width
        {
            get { return (ContainerControl as Bar)?.Width ?? base.Width; }
            set { base.Width = value; var bar = ContainerControl as Bar; if (bar != null) bar.Width = value; }
        }

        public new int Height
        {
            get { return (ContainerControl as Bar)?.Height ?? base.Height; }
            set { base.Height = value; var bar = ContainerControl as Bar; if (bar != null) bar.Height = value; }
        }

        public bool Selected
        {
            get { var bar = ContainerControl as Bar; return bar != null && bar.SelectedDockContainerItem == this; }
            set { var bar = ContainerControl as Bar; if (value && bar != null) bar.SelectedDockContainerItem = this; }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            var b = new ToolStripButton();
            b.Click += (s, e) => { Selected = true; RaiseClick(); };
            return b;
        }

        internal override void VisibleChanged() { (ContainerControl as Bar)?.RebuildItems(); }
    }

    /// <summary>A tab of the ribbon; its Panel holds the ribbon bars.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel panel;

        public RibbonPanel Panel { get { return panel; } set { panel = value; if (value != null) value.RibbonTabItem = this; } }
        public RibbonTabItemGroup Group { get; set; }

        protected override void OnClick()
        {
            var ribbon = ContainerControl as RibbonControl;
            if (ribbon != null) { ribbon.SelectedRibbonTabItem = this; ribbon.PopupPanel(this); }
            else Checked = true;
            base.OnClick();
        }

        /// <summary>A tab button; a double-click on it collapses or expands the ribbon.</summary>
        internal override ToolStripItem CreateView(bool inMenu)
        {
            var b = new ToolStripButton { DoubleClickEnabled = true };
            b.Click += (s, e) => RaiseClick();
            b.DoubleClick += (s, e) => { var ribbon = ContainerControl as RibbonControl; if (ribbon != null) ribbon.Expanded = !ribbon.Expanded; };
            return b;
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            ((ToolStripButton)v).Checked = Checked;
        }

        internal override void VisibleChanged() { (ContainerControl as RibbonControl)?.TabVisibilityChanged(this); }
    }

    /// <summary>A group of contextual ribbon tabs.</summary>
    public class RibbonTabItemGroup : Component
    {
        public string Name { get; set; }
        public string GroupTitle { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>A tab of a SuperTabControl.</summary>
    public class SuperTabItem : BaseItem
    {
        private Control attached;

        internal override void VisibleChanged() { (ContainerControl as SuperTabControl)?.RebuildItems(); }

        public Control AttachedControl { get { return attached; } set { attached = value; (ContainerControl as SuperTabControl)?.ShowSelected(); } }

        protected override void OnClick()
        {
            var tabs = ContainerControl as SuperTabControl;
            if (tabs != null) tabs.SelectedTab = this;
            base.OnClick();
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            var b = new ToolStripButton();
            b.Click += (s, e) => RaiseClick();
            return b;
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var tabs = ContainerControl as SuperTabControl;
            ((ToolStripButton)v).Checked = tabs != null && tabs.SelectedTab == this;
        }
    }

    /// <summary>A busy indicator among items.</summary>
    public class CircularProgressItem : BaseItem
    {
        private bool running;

        public eCircularProgressType ProgressBarType { get; set; }

        public bool IsRunning
        {
            get { return running; }
            set { running = value; UpdateViews(); }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripProgressBar { Style = ProgressBarStyle.Marquee, Width = 40 };
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var p = (ToolStripProgressBar)v;
            p.Style = running ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            p.Available = Visible && running;
        }
    }

    /// <summary>Hosts any control among items.</summary>
    public class ControlContainerItem : BaseItem
    {
        public Control Control { get; set; }
        public bool AllowItemResize { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return Control != null ? (ToolStripItem)new ToolStripControlHost(Control) : new ToolStripLabel();
        }
    }

    /// <summary>The quick-access toolbar customise button; no menu of its own here.</summary>
    public class QatCustomizeItem : BaseItem
    {
        internal override void AddViews(ToolStripItemCollection target, bool inMenu) { }
    }

    /// <summary>A menu listing the MDI child windows of the form; choosing one activates it.</summary>
    public class MdiWindowListItem : ButtonItem
    {
        public bool ShowWindowIcons { get; set; }

        internal override bool HasPopup { get { return true; } }

        internal override void RebuildDropDown(ToolStripItem v)
        {
            base.RebuildDropDown(v);
            var d = v as ToolStripDropDownItem;
            var form = d?.Owner?.FindForm() ?? (ContainerControl?.FindForm());
            if (form == null || !form.IsMdiContainer) return;
            foreach (var child in form.MdiChildren)
            {
                var f = child;
                var item = new ToolStripMenuItem(f.Text) { Checked = f == form.ActiveMdiChild };
                item.Click += (s, e) => f.Activate();
                d.DropDownItems.Add(item);
            }
        }

        internal override void PrepareView(ToolStripItem v)
        {
            RebuildDropDown(v);
        }
    }
}
