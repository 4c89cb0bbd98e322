// Stand-in for the DevComponents DotNetBar library (no registry serves it): style holders, colour tables, renderers and the style manager (inert).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>A named element style; every property only styles.</summary>
    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderRightColor { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public eColorSchemePart BorderLeftColorSchemePart { get; set; }
        public eColorSchemePart BorderRightColorSchemePart { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public Font Font { get; set; }
        public bool WordWrap { get; set; }
    }

    /// <summary>A colour given directly or by a colour-scheme part.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
        public byte Alpha { get; set; } = 255;
    }

    /// <summary>Style of panels and expandable panels; only styles.</summary>
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eCornerType CornerType { get; set; }
        public Font Font { get; set; }
        public bool WordWrap { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
    }

    /// <summary>Settings of one button inside an input control (text box, numeric input, date input).</summary>
    public class InputButtonSettings
    {
        private bool visible;
        private string text;
        private Image image;

        /// <summary>Raised when Visible, Text or Image change, so that the hosting control can show the button.</summary>
        public event EventHandler Changed;

        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public string Text { get { return text; } set { text = value; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public int DisplayPosition { get; set; }
        public eShortcut Shortcut { get; set; }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>One stop of a tab background gradient.</summary>
    public class BackgroundColorBlend
    {
        public BackgroundColorBlend() { }
        public BackgroundColorBlend(Color color, float position) { Color = color; Position = position; }
        public Color Color { get; set; }
        public float Position { get; set; }
    }

    /// <summary>A list of gradient stops.</summary>
    public class BackgroundColorBlendCollection : List<BackgroundColorBlend>
    {
    }

    /// <summary>Tab colours; only styles.</summary>
    public class TabColorScheme
    {
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public BackgroundColorBlendCollection TabItemBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemSelectedBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
    }

    /// <summary>The application-wide visual style. Holds the chosen style and tint; draws nothing.</summary>
    public class StyleManager : System.ComponentModel.Component
    {
        private static eStyle style = eStyle.Office2010Blue;

        /// <summary>Raised after the style or tint changed.</summary>
        public static event EventHandler StyleChanged;

        public static eStyle Style
        {
            get { return style; }
            set { style = value; StyleChanged?.Invoke(null, EventArgs.Empty); }
        }

        public static Color ColorTint { get; set; } = Color.Empty;

        public eStyle ManagerStyle { get { return Style; } set { Style = value; } }

        public Color ManagerColorTint { get { return ColorTint; } set { ColorTint = value; } }

        public static void ChangeStyle(eStyle newStyle, Color blendColor)
        {
            ColorTint = blendColor;
            Style = newStyle;
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>Holds the renderer the controls would draw with.</summary>
    public static class GlobalManager
    {
        public static Office2007Renderer Renderer { get; set; } = new Office2007Renderer();
    }

    public class Office2007Renderer
    {
        public Office2007ColorTable ColorTable { get; set; } = new Office2007ColorTable();
    }

    public enum eOffice2007ColorScheme
    {
        Blue,
        Black,
        Silver,
        VistaGlass
    }

    /// <summary>Colours of the Office 2007 look; fixed system colours, since nothing is drawn with them.</summary>
    public class Office2007ColorTable
    {
        private readonly Dictionary<string, ElementStyle> classes = new Dictionary<string, ElementStyle>();

        public eOffice2007ColorScheme InitialColorScheme { get; set; } = eOffice2007ColorScheme.Blue;
        public LegacyColors LegacyColors { get; } = new LegacyColors();
        public Office2007ListViewExColorTable ListViewEx { get; } = new Office2007ListViewExColorTable();

        /// <summary>The style of the given class name; an unknown name gets a new style with system colours.</summary>
        public ElementStyle GetClass(string className)
        {
            ElementStyle s;
            if (!classes.TryGetValue(className ?? "", out s))
            {
                s = new ElementStyle { Class = className, BorderColor = SystemColors.ControlDark, BackColor = SystemColors.Control, TextColor = SystemColors.ControlText };
                classes[className ?? ""] = s;
            }
            return s;
        }
    }

    public class LegacyColors
    {
        public Color ItemDisabledText { get; set; } = SystemColors.GrayText;
    }

    public class LinearGradientColorTable
    {
        public LinearGradientColorTable(Color start, Color end) { Start = start; End = end; }
        public Color Start { get; set; }
        public Color End { get; set; }
    }

    public class Office2007ListViewExColorTable
    {
        public Color Border { get; set; } = SystemColors.ControlDark;
        public LinearGradientColorTable SelectionBackground { get; set; } = new LinearGradientColorTable(SystemColors.Highlight, SystemColors.Highlight);
    }
}
