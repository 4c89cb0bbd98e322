// Stand-in for the DevComponents DotNetBar library (no registry serves it): the enumerations the project uses, plus the Ribbon and FileDialog namespaces it imports.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eBackgroundImagePosition { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum eBarType { Toolbar, StatusBar, MenuBar, DockWindow }
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, RaisedInner, Sunken, Etched }
    public enum eButtonColor { Flat, BlueOrb, BlueWithBackground, Office2007WithBackground, Orange, OrangeWithBackground }
    public enum eButtonStyle { Default, ImageAndText, TextOnlyAlways }
    public enum eButtonTextAlignment { Center, Left, Right }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eCircularProgressType { Line, Dot, Donut, Pie }
    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
    public enum eColorItemBorder { None, All }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, DockSiteBackColor, DockSiteBackColor2,
        ItemCheckedBackground, ItemPressedBackground, ItemPressedBackground2, ItemSeparator, ItemText,
        PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eCornerType { Inherit, Square, Rounded }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { StyleManagerControlled, Office2003, Office2007, Office2010, OfficeMobile2014, VS2005, Windows7, Metro }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eVerticalItemsAlignment { Top, Middle, Bottom }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePopupSide { Default, Left, Right, Top, Bottom }
    public enum eSplitterStyle { Office2003, Office2007 }
    public enum eStyle { Office2010Blue, Office2010Silver, Office2010Black, VisualStudio2010Blue, Windows7Blue, Metro, VisualStudio2012Light, VisualStudio2012Dark }
    public enum eStyleBorderType { None, Solid, Double }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eSuperTabStyle { Office2007, Office2010BackstageBlue }
    public enum eTabItemColor { Default, Blue, Orange, Green }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineNoNavigationBox }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eTabStripStyle { Flat, Office2007Dock, Office2007Document }
    public enum eTooltipColor { Default, Office2007 }
    public enum eWizardFormAcceptButton { Next, Finish }
    public enum eWizardStyle { Default, Office2007 }

    /// <summary>Keyboard shortcuts of items; each value is the WinForms key combination it stands for.</summary>
    public enum eShortcut
    {
        None = Keys.None,
        F2 = Keys.F2,
        CtrlShiftF1 = Keys.Control | Keys.Shift | Keys.F1,
        AltDown = Keys.Alt | Keys.Down
    }
}

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red, Blue, Green, Orange, Custom }
}

namespace DevComponents.DotNetBar.Ribbon
{
    /// <summary>Placeholder: the project only imports this namespace.</summary>
    internal static class RibbonNamespace { }
}

namespace DevComponents.WinForms.FileDialog
{
    /// <summary>Placeholder: the project only imports this namespace.</summary>
    internal static class FileDialogNamespace { }
}
