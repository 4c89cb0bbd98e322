// Stand-in for the DevComponents DotNetBar library (no registry serves it): event arguments, delegates and localisation.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>What caused a change: code or the user.</summary>
    public enum eEventSource { Code, Mouse, Keyboard }

    public class PopupOpenEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(eEventSource source) { EventSource = source; }
        public eEventSource EventSource { get; }
    }

    public class CancelObjectValueEventArgs : CancelEventArgs
    {
        public CancelObjectValueEventArgs(object data) { Data = data; }
        public object Data { get; set; }
    }

    public class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(eEventSource source, bool newExpandedValue) { EventSource = source; NewExpandedValue = newExpandedValue; }
        public eEventSource EventSource { get; }
        public bool NewExpandedValue { get; }
        public bool Cancel { get; set; }
    }

    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string name, string hRef) { Name = name; HRef = hRef; }
        public string Name { get; }
        public string HRef { get; }
    }

    public delegate void SuperTooltipEventHandler(object sender, SuperTooltipEventArgs e);

    public class SuperTooltipEventArgs : EventArgs
    {
        public SuperTooltipEventArgs(object source, SuperTooltipInfo info) { Source = source; TooltipInfo = info; }
        public object Source { get; }
        public SuperTooltipInfo TooltipInfo { get; }
        public bool Cancel { get; set; }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) { OldTab = oldTab; NewTab = newTab; EventSource = source; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public eEventSource EventSource { get; }
    }

    public class TabStripTabChangingEventArgs : TabStripTabChangedEventArgs
    {
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) : base(oldTab, newTab, source) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabStripTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue) { OldValue = oldValue; NewValue = newValue; }
        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    public class RibbonCustomizeEventArgs : EventArgs
    {
        public RibbonCustomizeEventArgs(object contextObject) { ContextObject = contextObject; }
        public object ContextObject { get; }
        public bool Cancel { get; set; }
    }

    public delegate void RibbonCustomizeEventHandler(object sender, RibbonCustomizeEventArgs e);

    public class AutoHideDisplayEventArgs : EventArgs
    {
        public AutoHideDisplayEventArgs(Rectangle displayRectangle) { DisplayRectangle = displayRectangle; }
        public Rectangle DisplayRectangle { get; set; }
    }

    public delegate void AutoHideDisplayEventHandler(object sender, AutoHideDisplayEventArgs e);

    public class BarClosingEventArgs : CancelEventArgs
    {
    }

    public delegate void BarClosingEventHandler(object sender, BarClosingEventArgs e);

    public class LocalizeEventArgs : EventArgs
    {
        public LocalizeEventArgs(string key, string defaultValue) { Key = key; LocalizedValue = defaultValue; }
        public string Key { get; }
        public string LocalizedValue { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Keys of the texts the controls show, and the event that lets the program translate them.</summary>
    public static class LocalizationKeys
    {
        public const string ColorPickerMoreColorsMenuItem = "cpMoreColors";
        public const string ColorPickerStandardColorsLabel = "cpStandardColors";
        public const string QatCustomizeTooltip = "qatCustomizeTooltip";
        public const string MonthCalendarClearButtonText = "monthCalendarClearButtonText";
        public const string MonthCalendarTodayButtonText = "monthCalendarTodayButtonText";

        /// <summary>Raised each time a control localises one of its texts.</summary>
        public static event DotNetBarManager.LocalizeStringEventHandler LocalizeString;

        /// <summary>The text for the key: the handlers' value when one handled it, else the default.</summary>
        internal static string Localize(string key, string defaultValue)
        {
            var handlers = LocalizeString;
            if (handlers == null) return defaultValue;
            var args = new LocalizeEventArgs(key, defaultValue);
            handlers(null, args);
            return args.Handled ? args.LocalizedValue : defaultValue;
        }
    }

    /// <summary>The ribbon's own texts (quick-access toolbar menu and dialog, minimise/maximise).</summary>
    public class RibbonLocalization
    {
        public string MaximizeRibbonText { get; set; } = "&Maximize the Ribbon";
        public string MinimizeRibbonText { get; set; } = "Mi&nimize the Ribbon";
        public string QatAddItemText { get; set; } = "&Add to Quick Access Toolbar";
        public string QatCustomizeMenuLabel { get; set; } = "<b>Customize Quick Access Toolbar</b>";
        public string QatCustomizeText { get; set; } = "&Customize Quick Access Toolbar...";
        public string QatDialogAddButton { get; set; } = "&Add >>";
        public string QatDialogCancelButton { get; set; } = "Cancel";
        public string QatDialogCaption { get; set; } = "Customize Quick Access Toolbar";
        public string QatDialogCategoriesLabel { get; set; } = "&Choose commands from:";
        public string QatDialogOkButton { get; set; } = "OK";
        public string QatDialogPlacementCheckbox { get; set; } = "&Place Quick Access Toolbar below the Ribbon";
        public string QatDialogRemoveButton { get; set; } = "&Remove";
        public string QatPlaceAboveRibbonText { get; set; } = "&Place Quick Access Toolbar above the Ribbon";
        public string QatPlaceBelowRibbonText { get; set; } = "&Place Quick Access Toolbar below the Ribbon";
        public string QatRemoveItemText { get; set; } = "&Remove from Quick Access Toolbar";
    }
}
