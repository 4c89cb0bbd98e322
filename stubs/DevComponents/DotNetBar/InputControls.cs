// Stand-in for the DevComponents DotNetBar library (no registry serves it): the DotNetBar.Controls input controls (text box, check box, combo box, slider, list view, picture, warning box, group panel).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A text box with up to two custom buttons inside its right edge.</summary>
    public class TextBoxX : TextBox
    {
        private readonly Button custom = new Button { Dock = DockStyle.Right, Width = 22, Visible = false, Cursor = Cursors.Default, FlatStyle = FlatStyle.Flat };
        private readonly Button custom2 = new Button { Dock = DockStyle.Right, Width = 22, Visible = false, Cursor = Cursors.Default, FlatStyle = FlatStyle.Flat };

        public TextBoxX()
        {
            Controls.Add(custom);
            Controls.Add(custom2);
            ButtonCustom.Changed += (s, e) => Sync(custom, ButtonCustom);
            ButtonCustom2.Changed += (s, e) => Sync(custom2, ButtonCustom2);
            custom.Click += (s, e) => ButtonCustomClick?.Invoke(this, EventArgs.Empty);
            custom2.Click += (s, e) => ButtonCustom2Click?.Invoke(this, EventArgs.Empty);
        }

        public ElementStyle Border { get; } = new ElementStyle();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
        public object CommandParameter { get; set; }
        public Color FocusHighlightColor { get; set; }
        public bool FocusHighlightEnabled { get; set; }

        public event EventHandler ButtonCustomClick;
        public event EventHandler ButtonCustom2Click;

        private static void Sync(Button b, InputButtonSettings s)
        {
            b.Visible = s.Visible;
            b.Image = s.Image;
            b.Text = s.Image == null ? (s.Text ?? "…") : "";
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (ButtonCustom.Visible && ButtonCustom.Shortcut != eShortcut.None && e.KeyData == (Keys)ButtonCustom.Shortcut) { ButtonCustomClick?.Invoke(this, EventArgs.Empty); e.Handled = true; }
            else if (ButtonCustom2.Visible && ButtonCustom2.Shortcut != eShortcut.None && e.KeyData == (Keys)ButtonCustom2.Shortcut) { ButtonCustom2Click?.Invoke(this, EventArgs.Empty); e.Handled = true; }
        }
    }

    /// <summary>A check box that can also act as a radio button among its siblings.</summary>
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public object CheckValue { get; set; }
        public object CheckValueChecked { get; set; }
        public object CheckValueUnchecked { get; set; }
        public object CommandParameter { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }

        protected override void OnClick(EventArgs e)
        {
            // A radio button is checked by a click but not cleared by one.
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked) return;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckBoxX x && x.CheckBoxStyle == eCheckBoxStyle.RadioButton) x.Checked = false;
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>A combo box; its items are often ComboItem objects.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public object CommandParameter { get; set; }
        public bool UseCustomBackColor { get; set; }
        public string WatermarkText { get; set; }
        public bool FocusHighlightEnabled { get; set; }

        /// <summary>An owner-drawn list draws each item's text, as the library's list does.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }

    /// <summary>A list view with a styled border.</summary>
    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>A picture; the reflection below it is not drawn.</summary>
    public class ReflectionImage : PictureBox
    {
        public ReflectionImage()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ReflectionEnabled { get; set; } = true;
    }

    /// <summary>A slider over a WinForms track bar.</summary>
    public class Slider : TrackBar
    {
        public Slider()
        {
            TickStyle = TickStyle.None;
            AutoSize = false;
            // Forms set a transparent background on it.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // A slider runs from 0 to 100 unless told otherwise.
            Maximum = 100;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public int Step { get { return SmallChange; } set { SmallChange = value; } }
        public bool LabelVisible { get; set; }
        public int LabelWidth { get; set; }
        public Color TextColor { get; set; }
        public bool FocusCuesEnabled { get; set; }
    }

    /// <summary>A bar that shows a message, an optional options link and a close button; it can close itself after a timeout.</summary>
    public class WarningBox : Panel
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 24, SizeMode = PictureBoxSizeMode.CenterImage };
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly LinkLabel options = new LinkLabel { Dock = DockStyle.Right, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Button close = new Button { Dock = DockStyle.Right, Width = 22, Text = "×", FlatStyle = FlatStyle.Flat };
        private readonly Timer timer = new Timer();

        public WarningBox()
        {
            Height = 28;
            Controls.Add(label);
            Controls.Add(options);
            Controls.Add(close);
            Controls.Add(picture);
            options.LinkClicked += (s, e) => OptionsClick?.Invoke(this, EventArgs.Empty);
            close.Click += (s, e) => { CloseClick?.Invoke(this, EventArgs.Empty); Visible = false; };
            timer.Tick += (s, e) => { timer.Stop(); Visible = false; };
        }

        public override string Text { get { return label.Text; } set { label.Text = Markup.Strip(value); base.Text = value; } }
        public Image Image { get { return picture.Image; } set { picture.Image = value; } }
        public string OptionsText { get { return options.Text; } set { options.Text = value; } }
        public bool OptionsButtonVisible { get { return options.Visible; } set { options.Visible = value; } }
        public bool CloseButtonVisible { get { return close.Visible; } set { close.Visible = value; } }

        /// <summary>Seconds after which a shown box hides itself; 0 keeps it.</summary>
        public int AutoCloseTimeout { get; set; }

        public event EventHandler OptionsClick;
        public event EventHandler CloseClick;

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            timer.Stop();
            if (Visible && AutoCloseTimeout > 0)
            {
                timer.Interval = AutoCloseTimeout * 1000;
                timer.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A panel with a caption and styled border.</summary>
    public class GroupPanel : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }

        public GroupPanel()
        {
            Padding = new Padding(3, 18, 3, 3);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(3, 2), ForeColor);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A combo box whose drop-down is a tree; choosing a node selects it.</summary>
    public class ComboTree : Panel
    {
        private readonly TextBox text = new TextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = SystemColors.Window };
        private readonly Button button = new Button { Dock = DockStyle.Right, Width = 20, Text = "▾", FlatStyle = FlatStyle.Flat };
        private readonly AdvTree.AdvTree tree = new AdvTree.AdvTree { BorderStyle = BorderStyle.None };
        private readonly ToolStripDropDown drop = new ToolStripDropDown { Padding = Padding.Empty };
        private AdvTree.Node selected;

        public ComboTree()
        {
            Height = 20;
            Controls.Add(text);
            Controls.Add(button);
            drop.Items.Add(new ToolStripControlHost(tree) { Padding = Padding.Empty, AutoSize = false, Size = new Size(200, 200) });
            button.Click += (s, e) => ShowDropDown();
            text.Click += (s, e) => ShowDropDown();
            tree.AfterSelect += (s, e) =>
            {
                if (e.Action == TreeViewAction.Unknown) return;
                SelectedNode = tree.SelectedNode;
                drop.Close();
            };
            ButtonDropDown.Visible = true;
            ButtonDropDown.Changed += (s, e) => button.Visible = ButtonDropDown.Visible;
        }

        public AdvTree.NodeCollection Nodes { get { return tree.Nodes; } }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public int DropDownWidth { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public event EventHandler SelectedNodeChanged;

        public AdvTree.Node SelectedNode
        {
            get { return selected; }
            set
            {
                selected = value;
                text.Text = value?.Text ?? "";
                SelectedNodeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ShowDropDown()
        {
            drop.Items[0].Size = new Size(Math.Max(DropDownWidth, Width), 200);
            drop.Show(this, new Point(0, Height));
        }
    }
}
