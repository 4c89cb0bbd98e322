// Stand-in for the DevComponents DotNetBar library (no registry serves it): forms, buttons, labels, panels, splitters, wizard, tooltips and balloon tips over WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>The plain dialog form of the library.</summary>
    public class OfficeForm : Form
    {
        public bool EnableGlass { get; set; }
        public bool RenderFormIcon { get; set; } = true;
        public bool RenderFormText { get; set; } = true;
        public Rendering.eOffice2007ColorScheme Office2007ColorTable { get; set; }

        /// <summary>Repaints the form and its controls.</summary>
        public void Redraw() { Invalidate(true); }

        /// <summary>Lets a derived form write Validator.eHighlightColor with only the DotNetBar namespace imported.</summary>
        protected static class Validator
        {
            public static class eHighlightColor
            {
                public const global::DevComponents.DotNetBar.Validator.eHighlightColor None = global::DevComponents.DotNetBar.Validator.eHighlightColor.None;
                public const global::DevComponents.DotNetBar.Validator.eHighlightColor Orange = global::DevComponents.DotNetBar.Validator.eHighlightColor.Orange;
            }
        }
    }

    /// <summary>The form that hosts a ribbon.</summary>
    public class Office2007RibbonForm : OfficeForm
    {
        private RibbonControl ribbon;

        /// <summary>The ribbon of the form: the one set, else the first one among its controls.</summary>
        public RibbonControl RibbonControl
        {
            get { return ribbon ?? Controls.OfType<RibbonControl>().FirstOrDefault(); }
            set { ribbon = value; }
        }
    }

    /// <summary>A button that can also open a menu of sub items.</summary>
    public class ButtonX : Button
    {
        private readonly ButtonItem popup;

        public ButtonX()
        {
            popup = CreatePopupItem();
        }

        internal virtual ButtonItem CreatePopupItem() { return new ButtonItem(); }

        internal ButtonItem PopupItem { get { return popup; } }

        public SubItemsCollection SubItems { get { return popup.SubItems; } }
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public object CommandParameter { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool SplitButton { get; set; }
        public eButtonTextAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleLeft ? eButtonTextAlignment.Left : TextAlign == ContentAlignment.MiddleRight ? eButtonTextAlignment.Right : eButtonTextAlignment.Center; }
            set { TextAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft : value == eButtonTextAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }
        public eImagePosition ImagePosition { get; set; }
        public bool Checked { get; set; }
        public string Tooltip { get; set; }

        /// <summary>Shows the sub items as a menu below the button.</summary>
        public void Expand()
        {
            popup.Popup(PointToScreen(new Point(0, Height)));
        }

        protected override void OnClick(EventArgs e)
        {
            if (SubItems.Count > 0 && AutoExpandOnClick) Expand();
            else base.OnClick(e);
        }
    }

    /// <summary>A button that picks a colour from a menu of colours or the colour dialog.</summary>
    public class ColorPickerButton : ButtonX
    {
        public ColorPickerButton()
        {
            AutoExpandOnClick = true;
            ((ColorPickerDropDown)PopupItem).SelectedColorChanged += (s, e) => { Invalidate(); SelectedColorChanged?.Invoke(this, e); };
        }

        internal override ButtonItem CreatePopupItem() { return new ColorPickerDropDown(); }

        public Color SelectedColor
        {
            get { return ((ColorPickerDropDown)PopupItem).SelectedColor; }
            set { ((ColorPickerDropDown)PopupItem).SelectedColor = value; }
        }

        /// <summary>Where on the button the selected colour is drawn.</summary>
        public Rectangle SelectedColorImageRectangle { get; set; } = new Rectangle(2, 2, 12, 12);

        public event EventHandler SelectedColorChanged;

        protected override void OnClick(EventArgs e)
        {
            // The menu holds the colours.
            Expand();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var b = new SolidBrush(SelectedColor)) e.Graphics.FillRectangle(b, SelectedColorImageRectangle);
        }
    }

    /// <summary>A label whose text may hold simple markup (&lt;b&gt;, &lt;br/&gt;, &lt;a href&gt;); a click on it follows its link.</summary>
    public class LabelX : Label
    {
        private string markup;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public object CommandParameter { get; set; }
        private StringAlignment horizontal, vertical = StringAlignment.Center;

        public StringAlignment TextAlignment { get { return horizontal; } set { horizontal = value; Align(); } }
        public StringAlignment TextLineAlignment { get { return vertical; } set { vertical = value; Align(); } }
        public bool WordWrap { get; set; }

        private void Align()
        {
            int col = horizontal == StringAlignment.Near ? 0 : horizontal == StringAlignment.Center ? 1 : 2;
            int row = vertical == StringAlignment.Near ? 0 : vertical == StringAlignment.Center ? 1 : 2;
            TextAlign = (ContentAlignment)(1 << (row * 4 + col));
        }
        public eDotNetBarStyle Style { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingBottom { get; set; }

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        /// <summary>The text without its markup tags, as shown; the links of the markup stay for clicks.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { markup = value; base.Text = Markup.Strip(value); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var link = Markup.FirstLink(markup);
            if (link != null) MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs(link.Item1, link.Item2));
        }
    }

    /// <summary>Reads the simple text markup of labels and items.</summary>
    internal static class Markup
    {
        private static readonly Regex Link = new Regex("<a\\s[^>]*href\\s*=\\s*[\"']?([^\"'>\\s]*)[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static string Strip(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
            var s = Regex.Replace(text, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "</?[A-Za-z][^>]*>", "");
            return WebUtility.HtmlDecode(s);
        }

        public static Tuple<string, string> FirstLink(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            var m = Link.Match(text);
            return m.Success ? Tuple.Create(Strip(m.Groups[2].Value), m.Groups[1].Value) : null;
        }
    }

    /// <summary>A panel with a styled background.</summary>
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
        public Color DisabledBackColor { get; set; }
        public object CommandParameter { get; set; }
    }

    /// <summary>A panel with a title bar whose button collapses it to the title and expands it again.</summary>
    public class ExpandablePanel : PanelEx
    {
        private bool expanded = true;
        private int expandedSize;

        public ExpandablePanel()
        {
            TitlePanel = new PanelEx { Dock = DockStyle.Top, Height = 26 };
            var button = new Button { Dock = DockStyle.Right, Width = 24, Text = "^", FlatStyle = FlatStyle.Flat };
            button.Click += (s, e) => Expanded = !Expanded;
            TitlePanel.Controls.Add(button);
            TitlePanel.DoubleClick += (s, e) => Expanded = !Expanded;
            Controls.Add(TitlePanel);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            TitlePanel.SendToBack();
            if (e.Control != TitlePanel && !expanded) e.Control.Visible = false;
        }

        public PanelEx TitlePanel { get; }
        public ItemStyle TitleStyle { get { return TitlePanel.Style; } }
        public string TitleText { get { return TitlePanel.Text; } set { TitlePanel.Text = value; } }
        public eCollapseDirection CollapseDirection { get; set; } = eCollapseDirection.BottomToTop;
        public bool ExpandButtonVisible { get { return TitlePanel.Controls[0].Visible; } set { TitlePanel.Controls[0].Visible = value; } }

        public event ExpandChangeEventHandler ExpandedChanging;
        public event ExpandChangeEventHandler ExpandedChanged;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                var args = new ExpandedChangeEventArgs(eEventSource.Code, value);
                ExpandedChanging?.Invoke(this, args);
                if (args.Cancel) return;
                bool vertical = CollapseDirection == eCollapseDirection.TopToBottom || CollapseDirection == eCollapseDirection.BottomToTop;
                if (!value)
                {
                    expandedSize = vertical ? Height : Width;
                    if (vertical) Height = TitlePanel.Height; else Width = TitlePanel.Height;
                }
                else if (expandedSize > 0)
                {
                    if (vertical) Height = expandedSize; else Width = expandedSize;
                }
                expanded = value;
                foreach (Control c in Controls) if (c != TitlePanel) c.Visible = value;
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs(eEventSource.Code, value));
            }
        }
    }

    /// <summary>A splitter that can hide and show the control beside it (click or double-click it).</summary>
    public class ExpandableSplitter : Splitter
    {
        private bool expanded = true;
        private Point downAt;

        public Control ExpandableControl { get; set; }
        public bool Expandable { get; set; } = true;
        public bool ExpandActionClick { get; set; } = true;
        public bool ExpandActionDoubleClick { get; set; }
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        public event ExpandChangeEventHandler ExpandedChanging;
        public event ExpandChangeEventHandler ExpandedChanged;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                var args = new ExpandedChangeEventArgs(eEventSource.Code, value);
                ExpandedChanging?.Invoke(this, args);
                if (args.Cancel) return;
                expanded = value;
                if (ExpandableControl != null) ExpandableControl.Visible = value;
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs(eEventSource.Code, value));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            downAt = e.Location;
            if (expanded) base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Expandable && ExpandActionClick && e.Button == MouseButtons.Left && e.Location == downAt) Expanded = !Expanded;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Expandable && ExpandActionDoubleClick) Expanded = !Expanded;
        }
    }

    /// <summary>A step-by-step dialog: pages with Back, Next, Finish and Cancel buttons.</summary>
    public class Wizard : UserControl
    {
        private readonly Label header = new Label { Dock = DockStyle.Top, Height = 56, Padding = new Padding(8) };
        private readonly FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" }, finish = new Button { Text = "Finish" }, cancel = new Button { Text = "Cancel" }, help = new Button { Text = "Help", Visible = false };
        private WizardPage selected;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            footer.Controls.AddRange(new Control[] { cancel, finish, next, back, help });
            Controls.Add(header);
            Controls.Add(footer);
            ControlAdded += (s, e) => { footer.SendToBack(); header.SendToBack(); };
            back.Click += (s, e) => Step(-1, BackButtonClick);
            next.Click += (s, e) => Step(1, NextButtonClick);
            finish.Click += (s, e) => Raise(FinishButtonClick, () => FindForm()?.Close(), DialogResult.OK);
            cancel.Click += (s, e) => Raise(CancelButtonClick, () => FindForm()?.Close(), DialogResult.Cancel);
            help.Click += (s, e) => Raise(HelpButtonClick, null, DialogResult.None);
        }

        public WizardPageCollection WizardPages { get; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public eWizardStyle ButtonStyle { get; set; }
        public eWizardFormAcceptButton FormAcceptButton { get; set; }
        public int FinishButtonTabIndex { get { return finish.TabIndex; } set { finish.TabIndex = value; } }
        public Font HeaderCaptionFont { get; set; }
        public Font HeaderDescriptionFont { get; set; }
        public int HeaderDescriptionIndent { get; set; }
        public Image HeaderImage { get { return header.Image; } set { header.Image = value; header.ImageAlign = ContentAlignment.MiddleRight; } }
        public Size HeaderImageSize { get; set; }
        public bool HelpButtonVisible { get { return help.Visible; } set { help.Visible = value; } }
        public string LicenseKey { get; set; }

        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event CancelEventHandler HelpButtonClick;
        public event EventHandler WizardPageChanged;

        public WizardPage SelectedPage
        {
            get { return selected; }
            set
            {
                selected = value;
                foreach (WizardPage p in WizardPages) p.Visible = p == value;
                if (value != null)
                {
                    value.BringToFront();
                    header.Visible = value.InteriorPage;
                    header.Text = value.PageTitle + (string.IsNullOrEmpty(value.PageDescription) ? "" : "\n" + value.PageDescription);
                }
                int i = WizardPages.IndexOf(value);
                back.Enabled = i > 0;
                next.Enabled = i >= 0 && i < WizardPages.Count - 1;
                var form = FindForm();
                if (form != null) form.AcceptButton = FormAcceptButton == eWizardFormAcceptButton.Finish || !next.Enabled ? finish : next;
                WizardPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedPageIndex { get { return WizardPages.IndexOf(selected); } set { SelectedPage = WizardPages[value]; } }

        private void Step(int by, CancelEventHandler handler)
        {
            var args = new CancelEventArgs();
            handler?.Invoke(this, args);
            if (args.Cancel) return;
            int i = WizardPages.IndexOf(selected) + by;
            if (i >= 0 && i < WizardPages.Count) SelectedPage = WizardPages[i];
        }

        private void Raise(CancelEventHandler handler, Action then, DialogResult result)
        {
            var args = new CancelEventArgs();
            handler?.Invoke(this, args);
            if (args.Cancel || then == null) return;
            var form = FindForm();
            if (form != null && form.Modal) form.DialogResult = result;
            then();
        }

        internal void PageAdded(WizardPage page)
        {
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            page.BringToFront();
            if (selected == null) SelectedPage = page; else { page.Visible = false; next.Enabled = true; }
        }
    }

    /// <summary>One page of a wizard.</summary>
    public class WizardPage : Panel
    {
        public string PageTitle { get; set; }
        public string PageDescription { get; set; }
        public bool InteriorPage { get; set; } = true;
        public bool AntiAlias { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public class WizardPageCollection : CollectionBase
    {
        private readonly Wizard owner;

        internal WizardPageCollection(Wizard owner) { this.owner = owner; }

        public WizardPage this[int index] { get { return (WizardPage)List[index]; } }
        public int Add(WizardPage page) { return List.Add(page); }
        public void AddRange(WizardPage[] pages) { foreach (var p in pages) Add(p); }
        public int IndexOf(WizardPage page) { return List.IndexOf(page); }
        public bool Contains(WizardPage page) { return List.Contains(page); }

        protected override void OnInsertComplete(int index, object value) { owner.PageAdded((WizardPage)value); }
    }

    /// <summary>The content of a rich tooltip.</summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText;
            BodyImage = bodyImage; FooterImage = footerImage; Color = color;
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }

        internal string Plain()
        {
            var parts = new[] { HeaderText, BodyText, FooterText }.Select(Markup.Strip).Where(s => !string.IsNullOrEmpty(s));
            return string.Join("\n", parts);
        }
    }

    /// <summary>Rich tooltips of controls and items, shown with a WinForms ToolTip.</summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip tip = new ToolTip { ShowAlways = true };
        private readonly Dictionary<object, SuperTooltipInfo> infos = new Dictionary<object, SuperTooltipInfo>();

        public SuperTooltip()
        {
            tip.Popup += (s, e) =>
            {
                SuperTooltipInfo info;
                if (e.AssociatedControl == null || !infos.TryGetValue(e.AssociatedControl, out info)) return;
                var args = new SuperTooltipEventArgs(e.AssociatedControl, info);
                BeforeTooltipDisplay?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
        }

        public SuperTooltip(IContainer container) : this() { container?.Add(this); }

        public string LicenseKey { get; set; }
        public bool CheckTooltipPosition { get; set; }
        public int MaximumWidth { get; set; }
        public bool PositionBelowControl { get; set; }
        public bool DefaultTooltipSettings { get; set; }

        public event SuperTooltipEventHandler BeforeTooltipDisplay;

        public SuperTooltipInfo GetSuperTooltip(object target)
        {
            SuperTooltipInfo info;
            return target != null && infos.TryGetValue(target, out info) ? info : null;
        }

        /// <summary>Gives a control or item its tooltip; null removes it.</summary>
        public void SetSuperTooltip(object target, SuperTooltipInfo info)
        {
            if (target == null) return;
            if (info == null) infos.Remove(target); else infos[target] = info;
            var text = info?.Plain();
            var control = target as Control;
            if (control != null) tip.SetToolTip(control, text);
            var item = target as BaseItem;
            if (item != null) item.SuperTooltipText = text;
        }

        /// <summary>Shows the control's tooltip now.</summary>
        public void ShowTooltip(object target)
        {
            var control = target as Control;
            var info = GetSuperTooltip(target);
            if (control == null || info == null) return;
            var args = new SuperTooltipEventArgs(target, info);
            BeforeTooltipDisplay?.Invoke(this, args);
            if (!args.Cancel) tip.Show(info.Plain(), control, PositionBelowControl ? new Point(0, control.Height) : new Point(control.Width / 2, control.Height / 2), 5000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Balloon tips of controls, shown with a WinForms balloon ToolTip.</summary>
    public class BalloonTip : Component
    {
        private readonly ToolTip tip = new ToolTip { IsBalloon = true };
        private readonly Dictionary<Control, string> captions = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();
        private Control shownOn;
        private bool enabled = true;

        public BalloonTip() { }
        public BalloonTip(IContainer container) : this() { container?.Add(this); }

        public bool Enabled { get { return enabled; } set { enabled = value; tip.Active = value; } }
        public Image CaptionImage { get; set; }
        public int DefaultBalloonWidth { get; set; }
        public bool ShowCloseButton { get; set; }
        public string LicenseKey { get; set; }

        public void SetBalloonCaption(Control control, string caption) { captions[control] = caption; Apply(control); }

        public void SetBalloonText(Control control, string text) { texts[control] = text; Apply(control); }

        private void Apply(Control control)
        {
            string text;
            texts.TryGetValue(control, out text);
            tip.SetToolTip(control, text);
        }

        public void ShowBalloon(Control control)
        {
            if (!enabled || control == null) return;
            string caption, text;
            captions.TryGetValue(control, out caption);
            texts.TryGetValue(control, out text);
            tip.ToolTipTitle = caption ?? "";
            shownOn = control;
            tip.Show(text ?? "", control, control.Width / 2, control.Height / 2);
        }

        public void CloseBalloon()
        {
            if (shownOn != null) tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevComponents.DotNetBar.Validator
{
    /// <summary>Marks controls with a colour (here their background), for example to flag invalid input.</summary>
    public class Highlighter : Component
    {
        private readonly Dictionary<Control, eHighlightColor> colors = new Dictionary<Control, eHighlightColor>();
        private readonly Dictionary<Control, Color> original = new Dictionary<Control, Color>();

        public Highlighter() { }
        public Highlighter(IContainer container) : this() { container?.Add(this); }

        public Control ContainerControl { get; set; }
        public string LicenseKey { get; set; }
        public Color CustomHighlightColors { get; set; }

        public eHighlightColor GetHighlightColor(Control control)
        {
            eHighlightColor c;
            return control != null && colors.TryGetValue(control, out c) ? c : eHighlightColor.None;
        }

        public void SetHighlightColor(Control control, eHighlightColor color)
        {
            if (control == null) return;
            colors[control] = color;
            Paint(control, color);
        }

        /// <summary>Highlights the control while it has the focus.</summary>
        public void SetHighlightOnFocus(Control control, bool highlight)
        {
            if (control == null) return;
            control.Enter -= OnEnter;
            control.Leave -= OnLeave;
            if (!highlight) return;
            control.Enter += OnEnter;
            control.Leave += OnLeave;
        }

        private void OnEnter(object sender, EventArgs e)
        {
            var c = (Control)sender;
            if (GetHighlightColor(c) == eHighlightColor.None) Paint(c, eHighlightColor.Blue);
        }

        private void OnLeave(object sender, EventArgs e)
        {
            var c = (Control)sender;
            Paint(c, GetHighlightColor(c));
        }

        /// <summary>Paints every control again with its colour.</summary>
        public void UpdateHighlights()
        {
            foreach (var pair in colors.ToList()) Paint(pair.Key, pair.Value);
        }

        private void Paint(Control control, eHighlightColor color)
        {
            if (!original.ContainsKey(control)) original[control] = control.BackColor;
            switch (color)
            {
                case eHighlightColor.Red: control.BackColor = Color.MistyRose; break;
                case eHighlightColor.Orange: control.BackColor = Color.FromArgb(255, 224, 178); break;
                case eHighlightColor.Green: control.BackColor = Color.Honeydew; break;
                case eHighlightColor.Blue: control.BackColor = Color.AliceBlue; break;
                case eHighlightColor.Custom: control.BackColor = CustomHighlightColors; break;
                default: control.BackColor = original[control]; break;
            }
        }
    }
}
