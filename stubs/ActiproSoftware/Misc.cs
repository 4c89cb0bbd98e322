// Stand-in for the ActiproSoftware SyntaxEditor library (no registry serves it): ComponentModel, WinUICore menus, Drawing fills and borders, product resources, Shared.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.ComponentModel
{
    public interface IKeyedLogicalTreeNode
    {
        string Key { get; }
    }
}

namespace ActiproSoftware.WinUICore
{
    public class OwnerDrawContextMenu : ContextMenu { }

    /// <summary>A menu item that keeps an image index and a value (Tag).</summary>
    public class OwnerDrawMenuItem : MenuItem
    {
        public OwnerDrawMenuItem(string text, int imageIndex, EventHandler onClick, Shortcut shortcut, string tag)
            : base(text, onClick, shortcut) { ImageIndex = imageIndex; Tag = tag; }
        public int ImageIndex { get; set; }
    }
}

namespace ActiproSoftware.Drawing
{
    public enum SimpleBorderStyle { None, Solid }

    public abstract class BackgroundFill { }

    public class SolidColorBackgroundFill : BackgroundFill
    {
        public SolidColorBackgroundFill(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class SimpleBorder
    {
        public SimpleBorder(SimpleBorderStyle style, Color color) { Style = style; Color = color; }
        public SimpleBorderStyle Style { get; set; }
        public Color Color { get; set; }
    }
}

namespace ActiproSoftware.Products.SyntaxEditor
{
    /// <summary>Custom texts for the editor's own strings, by key.</summary>
    public class SRResources
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        public void SetCustomString(string key, string text) { custom[key] = text; }
        public string GetString(string key) { string s; return custom.TryGetValue(key, out s) ? s : key; }
    }

    public class AssemblyInfo
    {
        public static AssemblyInfo Instance { get; } = new AssemblyInfo();
        public SRResources Resources { get; } = new SRResources();
    }
}

namespace ActiproSoftware.Shared
{
    /// <summary>Placeholder: the project imports this namespace and uses nothing from it.</summary>
    public static class SharedPlaceholder { }
}
