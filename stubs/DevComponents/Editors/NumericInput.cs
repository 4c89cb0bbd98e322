// Stand-in for the DevComponents AdvTree/Editors library (no registry serves it): the numeric inputs (IntegerInput, DoubleInput) over a WinForms TextBox, and the buttons input controls show.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Shows an InputButtonSettings as a small clickable box inside its input control once it is made visible.</summary>
    internal static class InputButtons
    {
        public static void Host(Control host, InputButtonSettings settings, string fallbackText, EventHandler click)
        {
            Label button = null;
            settings.Changed += delegate
            {
                if (button == null)
                {
                    if (!settings.Visible) return;
                    button = new Label { Dock = DockStyle.Right, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.Control, Cursor = Cursors.Hand };
                    button.Click += click;
                    host.Controls.Add(button);
                }
                button.Image = settings.Image;
                button.Text = settings.Image == null ? (string.IsNullOrEmpty(settings.Text) ? fallbackText : settings.Text) : "";
                button.Width = Math.Max(18, TextRenderer.MeasureText(button.Text, button.Font).Width + 4);
                button.Visible = settings.Visible;
            };
        }
    }

    /// <summary>A text box that holds a number (0 at first) or nothing, kept between MinValue and MaxValue.
    /// Up/Down keys and the mouse wheel step it by Increment.</summary>
    public abstract class NumericInputBase : TextBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private double? current = 0;
        private bool showing;
        private VScrollBar upDown;

        protected NumericInputBase()
        {
            InputButtons.Host(this, ButtonClear, "x", delegate
            {
                CancelEventArgs args = new CancelEventArgs();
                ButtonClearClick?.Invoke(this, args);
                if (!args.Cancel) ValueObject = null;
            });
            InputButtons.Host(this, ButtonCustom, "...", delegate { ButtonCustomClick?.Invoke(this, EventArgs.Empty); });
            InputButtons.Host(this, ButtonCustom2, "...", delegate { ButtonCustom2Click?.Invoke(this, EventArgs.Empty); });
            ShowValue();
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public object CommandParameter { get; set; }
        public Color FocusHighlightColor { get; set; }
        /// <summary>Allows no value at all; otherwise an emptied box falls back to the nearest allowed value.</summary>
        public bool AllowEmptyState { get; set; } = true;
        /// <summary>A .NET number format for showing the value.</summary>
        public string DisplayFormat { get; set; }

        public event EventHandler ValueChanged;
        public event CancelEventHandler ButtonClearClick;
        public event EventHandler ButtonCustomClick;
        public event EventHandler ButtonCustom2Click;

        protected double Minimum { get; set; } = double.MinValue;
        protected double Maximum { get; set; } = double.MaxValue;
        protected double Step { get; set; } = 1;

        /// <summary>Shows spin arrows at the right edge.</summary>
        public bool ShowUpDown
        {
            get { return upDown != null && upDown.Visible; }
            set
            {
                if (upDown == null && value)
                {
                    upDown = new VScrollBar { Dock = DockStyle.Right, Width = 16, Minimum = 0, Maximum = 2, LargeChange = 1, SmallChange = 1, Value = 1, TabStop = false, Cursor = Cursors.Default };
                    upDown.Scroll += delegate (object sender, ScrollEventArgs e)
                    {
                        if (e.Type == ScrollEventType.SmallDecrement) StepBy(1);
                        else if (e.Type == ScrollEventType.SmallIncrement) StepBy(-1);
                        upDown.Value = 1;
                    };
                    Controls.Add(upDown);
                }
                if (upDown != null) upDown.Visible = value;
            }
        }

        public bool IsEmpty
        {
            get { return current == null; }
            set { if (value) SetValue(null); else if (current == null) SetValue(Clamp(0)); }
        }

        /// <summary>The value, boxed as the input's number type, or null when empty.</summary>
        public object ValueObject
        {
            get { return current == null ? null : Box(current.Value); }
            set { SetValue(value == null || value is DBNull ? (double?)null : Clamp(Convert.ToDouble(value, CultureInfo.CurrentCulture))); }
        }

        protected double NumberValue
        {
            get { return current ?? Clamp(0); }
            set { SetValue(Clamp(value)); }
        }

        protected abstract object Box(double value);
        protected abstract double Round(double value);
        protected abstract bool AllowsFraction { get; }

        protected double Clamp(double value)
        {
            return Math.Max(Minimum, Math.Min(Maximum, Round(value)));
        }

        /// <summary>Re-applies the limits after MinValue or MaxValue changed.</summary>
        protected void Reclamp()
        {
            if (current != null) SetValue(Clamp(current.Value));
        }

        private void SetValue(double? value)
        {
            if (value == null && !AllowEmptyState) value = Clamp(0);
            bool changed = value != current;
            current = value;
            ShowValue();
            if (changed) OnValueChanged(EventArgs.Empty);
        }

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);

        private void ShowValue()
        {
            showing = true;
            try { Text = current == null ? "" : (string.IsNullOrEmpty(DisplayFormat) ? current.Value.ToString(CultureInfo.CurrentCulture) : current.Value.ToString(DisplayFormat, CultureInfo.CurrentCulture)); }
            finally { showing = false; }
        }

        private void StepBy(int direction)
        {
            if (ReadOnly || !Enabled) return;
            SetValue(Clamp((current ?? 0) + direction * Step));
            SelectionStart = TextLength;
        }

        /// <summary>Typing updates the value as soon as the text is a number.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!showing)
            {
                double parsed;
                if (Text.Trim().Length == 0)
                {
                    if (AllowEmptyState && current != null) { current = null; OnValueChanged(EventArgs.Empty); }
                }
                else if (double.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out parsed) && Clamp(parsed) != current)
                {
                    current = Clamp(parsed);
                    OnValueChanged(EventArgs.Empty);
                }
            }
            base.OnTextChanged(e);
        }

        /// <summary>On leaving, the text shows the value that is held (clamped, or empty).</summary>
        protected override void OnValidated(EventArgs e)
        {
            if (current == null && !AllowEmptyState) SetValue(Clamp(0)); else ShowValue();
            base.OnValidated(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
            string key = e.KeyChar.ToString();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && key != format.NegativeSign
                && !(AllowsFraction && (key == format.NumberDecimalSeparator || key == format.NumberGroupSeparator)))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                StepBy(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Focused) StepBy(Math.Sign(e.Delta));
            base.OnMouseWheel(e);
        }
    }

    /// <summary>An input for whole numbers.</summary>
    public class IntegerInput : NumericInputBase
    {
        public int Value { get { return (int)NumberValue; } set { NumberValue = value; } }
        public int MinValue { get { return (int)Math.Max(int.MinValue, Minimum); } set { Minimum = value; Reclamp(); } }
        public int MaxValue { get { return (int)Math.Min(int.MaxValue, Maximum); } set { Maximum = value; Reclamp(); } }
        public int Increment { get { return (int)Step; } set { Step = value; } }

        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        protected override object Box(double value) => (int)value;
        protected override double Round(double value) => Math.Round(value);
        protected override bool AllowsFraction => false;
    }

    /// <summary>An input for decimal numbers.</summary>
    public class DoubleInput : NumericInputBase
    {
        public double Value { get { return NumberValue; } set { NumberValue = value; } }
        public double MinValue { get { return Minimum; } set { Minimum = value; Reclamp(); } }
        public double MaxValue { get { return Maximum; } set { Maximum = value; Reclamp(); } }
        public double Increment { get { return Step; } set { Step = value; } }

        protected override object Box(double value) => value;
        protected override double Round(double value) => value;
        protected override bool AllowsFraction => true;
    }
}
