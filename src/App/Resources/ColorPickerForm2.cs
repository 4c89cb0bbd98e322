/*
 * Implements a modal dialog for choosing a color and returns the result as text in hex,
 * color-name, web-color-name or rgb() form. ShowColorPicker builds the form, seeds it through
 * SetSelectedColor and, after OK, formats m_CurrentColor according to the item selected in
 * cboInsertColorValuesAs. Most ways of choosing a color go through ColorPickerForm_SetColors,
 * which updates m_CurrentColor and the name and value boxes: clicking the palette image, the
 * system color dialog, typing or pasting a hex value, and clicking a generated wheel swatch. The
 * wheel tab builds swatch columns from the swatch picker's base color and a definition read from
 * an XML map file. Static helpers keep a recent-color list shared by all instances and persisted
 * in settings, and convert between colors and strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using DevComponents.DotNetBar;

using branolix.LicenseManager;
using branolix.Webarchitect.Properties;

namespace App.Resources
{
    public partial class ColorPickerForm2 : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Handed on to the eyedropper form opened by btnColorPipette_Click.
        /// </summary>
        private MainForm m_MainForm = null;

        #region DropDownItems

        /// <summary>
        /// Tracks the entry added to the swatch picker's drop-down so the next PopupOpen can remove
        /// it before adding a new one, keeping exactly one such entry.
        /// </summary>
        private ButtonItem CustomColorItem = null;
        /// <summary>
        /// Receives one entry per palette node read by Initialize_ColorWheelProperties, in document
        /// order; it is replaced with a new list on each read.
        /// </summary>
        private List<ColorPalette> DefinitionList = new List<ColorPalette>();
        /// <summary>
        /// Wheel definition chosen in cboColorWheelProperties; while null,
        /// ColorPickerForm_BuildColorWheel returns without building anything.
        /// </summary>
        private ColorPalette CurrentDefinition = null;

        #endregion DropDownItems

        #region Private Fields

        private string m_PalettesPath = string.Empty;
        private string m_PaletteMapFile = string.Empty;

        /// <summary>
        /// The color the dialog returns. ColorPickerForm_SetColors changes it for any color other
        /// than Empty or Transparent, and btnCancel_Click resets it to Empty.
        /// </summary>
        private Color m_CurrentColor = Color.Empty;
        /// <summary>
        /// Base color for the wheel, taken from the swatch picker. While it is Color.Empty the
        /// wheel is not built.
        /// </summary>
        private Color m_CurrentColorWithoutAlpha = Color.Empty;

        #endregion Private Fields

        /// <summary>
        /// Values follow the order of the four items in cboInsertColorValuesAs, whose index is
        /// stored in Settings.Default.InsertColorValuesAs. ShowColorPicker matches the selected
        /// item object, not this number.
        /// </summary>
        public enum ColorFormat : byte
        {
            Hex = 0,
            NamedColor = 1,
            NamedWebColor = 2,
            Rgb = 3
        }

        /// <summary>
        /// The caller passes the folder holding the *.gpl palette files, the XML file holding the
        /// wheel definitions, and the main form.
        /// </summary>
        public ColorPickerForm2(
            string PalettesPath,
            string PaletteMapFile,
            MainForm mainForm
        )
        {
            // Must run first, because every control used below is created here and the designer
            // has already wired SelectedIndexChanged, so selecting a palette later loads its image
            // right away.
            InitializeComponent();

            branolix.Common.Gui.FormFont.SetGuiFont(this);

            // Set drop down width for the insert format combobox to its maximum needed
            cboInsertColorValuesAs.DropDownWidth = branolix.Common.Helper.CalcComboBoxDropDownWidth(cboInsertColorValuesAs);

            // set selected index of InsertColorValue combobox to last used entry
            cboInsertColorValuesAs.SelectedIndex = Settings.Default.InsertColorValuesAs;

            // Custom of Magnifier cursor
            pbxImage.Cursor = new Cursor(this.GetType().Assembly.GetManifestResourceStream(@"branolix.Webarchitect.resources.cursors.picker.cur"));

            // The designer text serves as a format string, so the product name is placed into its
            // {0} slot.
            chkMinApp.Text = string.Format(chkMinApp.Text, Application.ProductName);

            // These fields have to be set before Initialize_PalettesCombo runs, because both the
            // combo fill and the SelectedIndexChanged handler it triggers read m_PalettesPath.
            this.m_MainForm = mainForm;
            this.m_PalettesPath = PalettesPath;
            this.m_PaletteMapFile = PaletteMapFile;

            // Fills cboPalettes from the palette folder, or adds one disabled placeholder entry
            // when the folder is missing.
            Initialize_PalettesCombo();

            // Restores the last palette for editions other than Starter, provided an index was
            // saved. Starter editions, or a saved value of -1, fall back to the entry named "3D",
            // and to the first entry if nothing ends up selected.
            if (cboPalettes.Items.Count > 0) // min one palette available
            {
                // last color usage

                if (Settings.Default.LastUsedColorPaletteIndex != -1 && branolix.LicenseManager.LicenseManager.Instance.Configuration != eLicenseTypes.Starter) // not Starter version, in this version only palette 3D can be used
                { cboPalettes.SelectedIndex = Settings.Default.LastUsedColorPaletteIndex; }
                else
                {
                    // Matches the display text exactly and case-sensitively, so a palette file
                    // named "3d.gpl" would not be found.
                    for (int i = 0; i < cboPalettes.Items.Count; i++)
                    {
                        if ((cboPalettes.Items[i] as DevComponents.Editors.ComboItem).Text == "3D")
                        {
                            cboPalettes.SelectedIndex = i;
                            break;
                        }
                    }
                    if (cboPalettes.SelectedIndex == -1) { cboPalettes.SelectedIndex = 0; }
                }
            }

            // Starter hides the Other Tools tab and locks the palette choice, and it alone keeps
            // the upgrade info label visible.
            if (branolix.LicenseManager.LicenseManager.Instance.Configuration == eLicenseTypes.Starter) // Starter version
            {
                tbiOtherTools.Visible = false;
                cboPalettes.Enabled = false;
            }
            else
            { lblInfoInstallOtherColorPalettes.Visible = false; }

            // The wheel tab is hidden for Professional and Starter. For other editions its
            // definitions are loaded and the first one is selected, which fires
            // cboColorWheelProperties_SelectedIndexChanged.
            if (
                branolix.LicenseManager.LicenseManager.Instance.Configuration == eLicenseTypes.Professional ||
                branolix.LicenseManager.LicenseManager.Instance.Configuration == eLicenseTypes.Starter
            ) // Starter or Professional
            {
                tbiColorWheel.Visible = false;
                tpnColorWheel.Visible = false;
            }
            else
            {
                Initialize_ColorWheelProperties();

                // first item of color wheel list is selected
                if (cboColorWheelProperties.Items.Count > 0)
                { cboColorWheelProperties.SelectedIndex = 0; } // 0 is first item
            }

            // Starting with focus on the palette panel rather than txtSelectedColor lets
            // ColorPickerForm_SetColors keep rewriting the value box, since it skips that rewrite
            // while the box has focus.
            ActiveControl = pnlColorTableImage;
        }

        // Colors last used by the user
        public static List<Color> colorHistory = new List<Color>();

        /// <summary>
        /// FormatColor with NamedWebColor keeps a name only when it equals one of these entries
        /// exactly, including case.
        /// </summary>
        public static string[] webColorNames = {
            "Orange", // #FFA500
            "Maroon", // #800000
            "Olive",  // #808000
            "Aqua",   // #00FFFF
            "Teal",   // #008080
            "Navy",   // #000080
            "Fuchsia",// #FF00FF
            "Purple", // #800080
            "Lime",   // #00FF00
            "Gold",   // #FFD700
            "Pink",   // #FFC0CB
            "Brown",  // #A52A2A
            "OliveDrab", // #6B8E23
            "PaleGoldenrod", // #EEE8AA
            "Lavender", // #E6E6FA
            "AntiqueWhite" // #FAEBD7
        }; // only these known color names are inserted as web color names

        /// <summary>
        /// Rebuilds colorHistory from the comma-separated setting written by SaveColorHistory.
        /// Empty pieces are skipped, so an empty setting gives an empty list. An entry that
        /// ColorTranslator.FromHtml cannot parse throws out of this method, leaving the entries
        /// read so far in place.
        /// </summary>
        public static void LoadColorHistory()
        {
            string[] tmpMessage = null;
            int i = 0;
            try
            {
                ColorPickerForm2.colorHistory.Clear();
                // Example: "#FF0000,Blue" becomes Red and Blue, in that order, and index 0 stays
                // the most recent color.
                tmpMessage = Settings.Default.ColorPaletteHistory.Split(",".ToCharArray());
                for (i = 0; i < tmpMessage.Length; i++)
                {
                    if (tmpMessage[i] != string.Empty)
                    {
                        ColorPickerForm2.colorHistory.Add(ColorTranslator.FromHtml(tmpMessage[i]));
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Joins every history color as ColorTranslator.ToHtml text followed by a comma, then trims
        /// the final comma. For Red and #123456 the setting becomes "Red,#123456", because ToHtml
        /// writes known colors by name, and LoadColorHistory reads both forms back. This only
        /// updates Settings.Default; nothing here calls Save.
        /// </summary>
        public static void SaveColorHistory()
        {
            string tmpMessage = string.Empty;
            Color tmpColor;
            try
            {
                tmpMessage = string.Empty;
                foreach (Color tmpColor_loopVariable in ColorPickerForm2.colorHistory)
                {
                    tmpColor = tmpColor_loopVariable;
                    tmpMessage = tmpMessage + ColorTranslator.ToHtml(tmpColor) + ",";
                }
                tmpMessage = tmpMessage.TrimEnd(",".ToCharArray());
                Settings.Default.ColorPaletteHistory = tmpMessage;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Puts a color at the front of the shared recent list. A color already in the list, by
        /// Color equality, is left where it is and not moved. When the list goes over 48 entries,
        /// the oldest (last) one is dropped.
        /// </summary>
        public static void AddToColorHistory(Color c_Color)
        {
            Color tmpColor = default(Color);
            try
            {
                foreach (Color tmpColor_loopVariable in ColorPickerForm2.colorHistory)
                {
                    tmpColor = tmpColor_loopVariable;
                    if (tmpColor == c_Color)
                    {
                        return;
                    }
                }
                ColorPickerForm2.colorHistory.Insert(0, c_Color); // last used color is index 0
                // Example: with 48 entries, a new color makes 49, and the entry at index 48 is
                // removed, so the list never holds more than 48.
                if (ColorPickerForm2.colorHistory.Count > 48)
                {
                    ColorPickerForm2.colorHistory.RemoveAt(ColorPickerForm2.colorHistory.Count - 1);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Turns a color into text. Hex gives "#RRGGBB" and Rgb gives "rgb(r,g,b)"; both ignore
        /// alpha. NamedColor gives the first non-system KnownColor with the same ARGB, else hex.
        /// NamedWebColor does the same but keeps only names listed in webColorNames. A style value
        /// outside the four gives an empty string.
        /// </summary>
        public static string FormatColor(Color c_Color, ColorFormat c_Style)
        {
            bool tmpFlag = false;
            string tmpColorString = string.Empty;
            int i = 0;
            string tmpPaletteColorName = string.Empty;
            try
            {
                tmpColorString = string.Empty;
                if (c_Style == ColorFormat.Hex) // HEX-Color
                {
                    // Rebuilding the color from its ARGB value drops its known-color identity, so
                    // ToHtml writes hex instead of a name. Color.Red gives "#FF0000", or "#ff0000"
                    // when lower-case output is set.
                    tmpColorString = ColorTranslator.ToHtml(Color.FromArgb(c_Color.ToArgb()));

                    if (Settings.Default.LowerCaseHexColorValues) { tmpColorString = tmpColorString.ToLower(); }

                    return tmpColorString;
                }
                else if (c_Style == ColorFormat.NamedColor || c_Style == ColorFormat.NamedWebColor) // Color Name
                {
                    // Walks every KnownColor index and compares the full ARGB, alpha included, so
                    // a half-transparent color never matches a name. System colors are skipped
                    // because their values follow the current Windows theme.
                    for (i = 0; i < Enum.GetNames(typeof(KnownColor)).Length; i++)
                    {
                        if (Color.FromKnownColor((KnownColor)i).ToArgb() == c_Color.ToArgb())
                        {
                            if (Color.FromKnownColor((KnownColor)i).IsSystemColor == false)
                            { tmpColorString = Color.FromKnownColor((KnownColor)i).Name; break; } // Color Name found
                        }
                    }
                    // Example: 0xFFFFA500 is named "Orange" and is in webColorNames, so the name
                    // stays. 0xFFF0F8FF is named "AliceBlue", which is not in the list, so it
                    // falls back to hex.
                    if (tmpColorString != string.Empty && c_Style == ColorFormat.NamedWebColor)
                    {
                        tmpFlag = false;
                        foreach (string tmpPaletteColorName_loopVariable in webColorNames)
                        {
                            tmpPaletteColorName = tmpPaletteColorName_loopVariable;
                            if (tmpPaletteColorName == tmpColorString) { tmpFlag = true; break; }
                        }
                        if (!tmpFlag) { tmpColorString = string.Empty; } // no web color name found
                    }

                    if (tmpColorString == string.Empty) // Color name not found, so return HTML hex value (e.g. #ff0000)
                    {
                        // Here c_Color is passed as given, so a color that still carries a known
                        // name would be written by ToHtml as that name rather than as hex.
                        tmpColorString = ColorTranslator.ToHtml(c_Color);

                        if (Settings.Default.LowerCaseHexColorValues) { tmpColorString = tmpColorString.ToLower(); }
                    }
                }
                else if (c_Style == ColorFormat.Rgb) // RGB
                {
                    // Example: Color.FromArgb(128, 10, 20, 30) gives "rgb(10,20,30)"; alpha is
                    // left out.
                    return "rgb(" + Color.FromArgb(c_Color.ToArgb()).R.ToString() + "," + Color.FromArgb(c_Color.ToArgb()).G.ToString() + "," + Color.FromArgb(c_Color.ToArgb()).B.ToString() + ")";
                }

                return tmpColorString;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reverses FormatColor. Text starting with "rgb(" in any case is parsed as three byte
        /// values. Anything else goes to ColorTranslator.FromHtml, which accepts "#RRGGBB" and
        /// color names. Every failure, including null input, a component over 255, fewer than three
        /// parts or unparsable text, returns Color.Black rather than throwing.
        /// </summary>
        public static Color ParseColor(string HexOrKnownColorName)
        {
            string[] tmpRGBValues = null;
            byte r = 0, g = 0, b = 0;

            try
            {
                if (!HexOrKnownColorName.ToLower().StartsWith("rgb(")) // no RGB value, so it can be a name of a known color OR a Hex-Color value
                {
                    return ColorTranslator.FromHtml(HexOrKnownColorName);
                }

                // is a RGB value
                // rgb(x,x,x) -> x,x,x -> e.g. rgb(255,0,0)
                HexOrKnownColorName = HexOrKnownColorName.Remove(0, 4); // rgb( remove
                // Assumes the text ends with ")". Trace: "rgb(255,0,0)" loses its first four
                // characters to give "255,0,0)", then its last character to give "255,0,0".
                HexOrKnownColorName = HexOrKnownColorName.Remove(HexOrKnownColorName.Length - 1); // ) remove
                tmpRGBValues = HexOrKnownColorName.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries); // split by comma

                r = Byte.Parse(tmpRGBValues[0]);
                g = Byte.Parse(tmpRGBValues[1]);
                b = Byte.Parse(tmpRGBValues[2]);

                return Color.FromArgb(r, g, b);
            }
            catch
            {
                return Color.Black; // fallback
            }
        }

        /// <summary>
        /// Shows the dialog modally and returns the chosen color in the selected insert format, or
        /// an empty string on Cancel. The format index is saved to settings only when OK is
        /// pressed.
        /// </summary>
        public static string ShowColorPicker(string palettesPath, string paletteMapFile, MainForm mainForm, Color c_CurrentColor)
        {
            ColorPickerForm2 formColorPicker = null;
            try
            {
                formColorPicker = new ColorPickerForm2(palettesPath, paletteMapFile, mainForm);

                formColorPicker.SetSelectedColor(c_CurrentColor);

                if (formColorPicker.ShowDialog() == DialogResult.OK)
                {
                    // The combo index is stored as a byte, matching the order of the ColorFormat
                    // values.
                    Settings.Default.InsertColorValuesAs = (byte)formColorPicker.cboInsertColorValuesAs.SelectedIndex;

                    // Color as string (in format that was selected)
                    if (formColorPicker.cboInsertColorValuesAs.SelectedItem == formColorPicker.cmbItem_WebColorName)
                    { return ColorPickerForm2.FormatColor(formColorPicker.m_CurrentColor, ColorFormat.NamedWebColor); }
                    else if (formColorPicker.cboInsertColorValuesAs.SelectedItem == formColorPicker.cmbItem_ColorName)
                    { return ColorPickerForm2.FormatColor(formColorPicker.m_CurrentColor, ColorFormat.NamedColor); }
                    else if (formColorPicker.cboInsertColorValuesAs.SelectedItem == formColorPicker.cmbItem_Hex)
                    { return ColorPickerForm2.FormatColor(formColorPicker.m_CurrentColor, ColorFormat.Hex); }
                    else if (formColorPicker.cboInsertColorValuesAs.SelectedItem == formColorPicker.cmbItem_RGB)
                    { return ColorPickerForm2.FormatColor(formColorPicker.m_CurrentColor, ColorFormat.Rgb); }

                    // Reached only when no format item is selected.
                    return string.Empty;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the color shown by the dialog.
        /// </summary>
        /// <param name="c_Color"> The color to show. </param>
        public void SetSelectedColor(Color c_Color)
        {
            try
            {
                // Rebuilding from ARGB drops the known-color identity, and the forced update
                // writes the value box even if it has focus.
                ColorPickerForm_SetColors(Color.FromArgb(c_Color.ToArgb()), true);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Initialize palettes combobox.
        /// </summary>
        private void Initialize_PalettesCombo()
        {
            string[] files = null;

            string tmpFileFullPath = string.Empty;
            string tmpFilename = string.Empty;

            DevComponents.Editors.ComboItem comboItem2Add = null;

            try
            {
                // The combo is emptied first so that a repeated call does not produce duplicate
                // entries.
                cboPalettes.Items.Clear();

                if (Directory.Exists(m_PalettesPath))
                {
                    // Only the file names matter here; each name selects a folder holding the
                    // palette image, which cboPalettes_SelectedIndexChanged loads.
                    files = Directory.GetFiles(m_PalettesPath, "*.gpl");
                    foreach (string tmpFileFullPath_loopVariable in files)
                    {
                        tmpFileFullPath = tmpFileFullPath_loopVariable;
                        tmpFilename = Path.GetFileName(tmpFileFullPath);
                        // Removes the four-character ".gpl" extension, so "3D.gpl" shows as "3D".
                        tmpFilename = tmpFilename.Substring(0, tmpFilename.Length - 4);

                        comboItem2Add = new DevComponents.Editors.ComboItem(tmpFilename);
                        this.cboPalettes.Items.Add(comboItem2Add);
                    }

                    // Selecting index 0 fires SelectedIndexChanged, which loads that palette's
                    // image.
                    if (cboPalettes.Items.Count > 0) { cboPalettes.SelectedIndex = 0; }
                }
                else
                {
                    // With no palette folder there is one disabled placeholder entry. Selecting it
                    // still fires SelectedIndexChanged, which then looks for an image under the
                    // placeholder's text.
                    comboItem2Add = new DevComponents.Editors.ComboItem(ImageResources.strNoColorPalettesAvailable);
                    this.cboPalettes.Items.Add(comboItem2Add);

                    cboPalettes.SelectedItem = comboItem2Add;
                    cboPalettes.Enabled = false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the color wheel definitions and fills the combobox.
        /// </summary>
        private void Initialize_ColorWheelProperties()
        {
            XmlDocument xmlDoc = null;
            System.Globalization.NumberFormatInfo nfi = null;

            XmlNodeList nodeList = null;
            XmlNode nodeItem = null;

            ColorPalette newDefinition = null;
            XmlNode nodeName = null;
            XmlNodeList wheels = null;
            XmlNode wheelItem = null;
            PaletteSwatch newWheel = null;
            XmlNode hueOffsetNode = null;
            double hueOffset = 0;
            XmlNode saturationOffsetNode = null;
            double saturationOffset = 100;

            DevComponents.Editors.ComboItem comboItem2Add = null;

            try
            {
                // A missing map file leaves the wheel combo empty, so the constructor selects
                // nothing and the wheel is never built.
                if (!File.Exists(m_PaletteMapFile)) { return; } // file not exists

                xmlDoc = new XmlDocument();
                // Attribute numbers are always parsed with en-US rules, so "12.5" reads as twelve
                // and a half whatever the user's regional settings.
                nfi = System.Globalization.CultureInfo.CreateSpecificCulture("en-US").NumberFormat;

                xmlDoc.Load(m_PaletteMapFile);

                DefinitionList = new List<ColorPalette>();

                // first clear combobox items
                cboColorWheelProperties.Items.Clear();

                // XPath relative to the document node: this matches the root element only when
                // that element is named "palette".
                nodeList = xmlDoc.SelectNodes("palette");
                foreach (XmlNode nodeItem_loopVariable in nodeList)
                {
                    nodeItem = nodeItem_loopVariable;

                    newDefinition = new ColorPalette();
                    newDefinition.wheelList = new List<PaletteSwatch>();

                    // Prefers a name element whose lang attribute equals the lower-case UI
                    // language, then falls back to the first name element. If there is no name
                    // element at all, nodeName is null and the next line throws, which aborts the
                    // whole load.
                    nodeName = nodeItem.SelectSingleNode("name[@lang='" + branolix.Common.Helper.GetLanguage(true).ToLower() + "']");
                    if (nodeName == null)
                    {
                        nodeName = nodeItem.SelectSingleNode("name");
                    }

                    newDefinition.paletteName = nodeName.InnerText;

                    wheels = nodeItem.SelectNodes("wheel");
                    foreach (XmlNode wheelItem_loopVariable in wheels)
                    {
                        wheelItem = wheelItem_loopVariable;

                        newWheel = new PaletteSwatch();

                        // Defaults for a wheel element without attributes: no hue shift, full
                        // saturation.
                        newWheel.hueOffset = 0;
                        newWheel.saturationOffset = 100;

                        hueOffsetNode = wheelItem.Attributes.GetNamedItem("hueOffset");
                        if (hueOffsetNode != null)
                        {
                            hueOffset = 0;
                            // On a parse failure TryParse sets the value to 0, so an unreadable
                            // attribute gives 0 rather than the default.
                            bool dummyOut = Double.TryParse(hueOffsetNode.Value, System.Globalization.NumberStyles.Float, nfi, out hueOffset); // read float with . as separator
                            // Clamps to 0..360 degrees; "400" becomes 360 and "-20" becomes 0.
                            hueOffset = Math.Min(Math.Max(hueOffset, 0), 360);
                            newWheel.hueOffset = hueOffset;
                        }

                        saturationOffsetNode = wheelItem.Attributes.GetNamedItem("saturationOffset");
                        if (saturationOffsetNode != null)
                        {
                            saturationOffset = 0;
                            bool dummyOut = Double.TryParse(saturationOffsetNode.Value, System.Globalization.NumberStyles.Float, nfi, out saturationOffset); // read float with . as separator
                            // Clamps to 0..100 percent; "150" becomes 100, and unparsable text
                            // becomes 0.
                            saturationOffset = Math.Min(Math.Max(saturationOffset, 0), 100);
                            newWheel.saturationOffset = saturationOffset;
                        }

                        newDefinition.wheelList.Add(newWheel);
                    }

                    DefinitionList.Add(newDefinition);

                    comboItem2Add = new DevComponents.Editors.ComboItem(newDefinition.paletteName);
                    // The definition is kept on the combo item so
                    // cboColorWheelProperties_SelectedIndexChanged can get it back from the
                    // selection.
                    comboItem2Add.Tag = newDefinition;
                    this.cboColorWheelProperties.Items.Add(comboItem2Add);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the current color and updates the color name and value fields.
        /// </summary>
        private void ColorPickerForm_SetColors(Color c_Color, bool c_ForceTextUpdate)
        {
            // Central update used by every color source in this form. Empty or Transparent shows
            // "none" on a white box and leaves m_CurrentColor unchanged. Any other color becomes
            // the current color and box background, and the name box and value text are refreshed.
            // c_ForceTextUpdate decides whether the value text may be replaced while the user is
            // typing in it.
            string tmpColorName = string.Empty;
            string tmpWebColorName = string.Empty;
            string tmpHTMLColorValue = string.Empty;

            try
            {
                if (c_Color == Color.Empty || c_Color == Color.Transparent)
                {
                    txtSelectedColorName.Text = ImageResources.strColorNameNone;
                    txtSelectedColor.ForeColor = Color.Black;
                    txtSelectedColor.BackColor = Color.White;
                }
                else
                {
                    // Also sets the value box background, so the box itself shows the picked
                    // color.
                    m_CurrentColor = txtSelectedColor.BackColor = c_Color;

                    tmpColorName = FormatColor(m_CurrentColor, ColorFormat.NamedColor);
                    tmpWebColorName = FormatColor(m_CurrentColor, ColorFormat.NamedWebColor);
                    tmpHTMLColorValue = ColorTranslator.ToHtml(c_Color);

                    // FormatColor falls back to hex when no name matches, so a leading "#" means
                    // "no name".
                    if (tmpColorName.StartsWith("#")) // no color name available
                    {
                        txtSelectedColorName.Text = ImageResources.strColorNameNone;
                    }
                    else
                    {
                        txtSelectedColorName.Text = tmpColorName;
                        // Equal results mean the name is also in webColorNames, and a marker
                        // string from the string table is appended.
                        if (tmpColorName == tmpWebColorName)
                        {
                            txtSelectedColorName.Text += StringTable.ReadString(28074);
                        }
                    }

                    if (Settings.Default.LowerCaseHexColorValues) { tmpHTMLColorValue = tmpHTMLColorValue.ToLower(); }

                    // While the user types, TextChanged calls in with c_ForceTextUpdate false. The
                    // text is then left alone, so the caret is not moved and what is being typed
                    // is not reformatted.
                    if (!txtSelectedColor.Focused || c_ForceTextUpdate)
                    {
                        txtSelectedColor.Text = tmpHTMLColorValue;
                    }

                    // Picks readable text: GetBrightness is the HSL lightness 0..1. Example:
                    // #808080 gives (128+128)/2/255 ≈ 0.502, so the text is black; #404040 gives
                    // about 0.25, so it is white.
                    if (c_Color.GetBrightness() >= 0.5)
                    { txtSelectedColor.ForeColor = Color.Black; }
                    else
                    { txtSelectedColor.ForeColor = Color.White; }
                }

                this.Redraw();
            }
            catch
            {
                // On any failure the display falls back to the "none" state instead of throwing
                // out of an event handler.
                txtSelectedColorName.Text = ImageResources.strColorNameNone;
                txtSelectedColor.ForeColor = Color.Black;
                txtSelectedColor.BackColor = Color.White;
                this.Redraw();
            }
        }

        /// <summary>
        /// Adds the base color of one wheel and its brightness variations.
        /// </summary>
        private void Initialize_ColorWheelContainer_AddItemForOriginalColor(double hueOffset, double saturationOffset)
        {
            // Adds one wheel column. The top swatch is the base color turned by hueOffset with
            // saturation set to saturationOffset percent. Below it go five swatches with the same
            // hue and saturation at rising brightness. The top swatch goes into the "original"
            // container and the column into the "wheel" container, so both containers hold their
            // items at the same index.
            ColorItem tmpColorItem = null;
            ItemContainer tmpContainer = null;
            int i = 0;
            ColorItem tmpColorItemVariation = null;

            try
            {
                tmpColorItem = new ColorItem();
                // Hue wraps around: base hue 200 with offset 180 gives 380 % 360 = 20. The
                // saturation percent times 3.6 and the 0..1 brightness times 360 put both on the
                // same 0..360 range as the hue.
                tmpColorItem.Color = HsvColor.ToColor(new HsvColor((m_CurrentColorWithoutAlpha.GetHue() + hueOffset) % 360, saturationOffset * 3.6, m_CurrentColorWithoutAlpha.GetBrightness() * 360f));
                tmpColorItem.Click += new EventHandler(ColorPickerForm_ColorItemClick);
                tmpColorItem.Border = eColorItemBorder.None;
                this.colorWheel_panelItemContainer_original.SubItems.Add(tmpColorItem);

                tmpContainer = new ItemContainer();
                tmpContainer.LayoutOrientation = eOrientation.Vertical;
                tmpContainer.ItemSpacing = 0;

                // i runs from 1 to 5, giving value steps 60, 120, 180, 240 and 300.
                for (i = 1; i < 6; i++) // 5 variations
                {
                    tmpColorItemVariation = new ColorItem();

                    tmpColorItemVariation.Click += new EventHandler(ColorPickerForm_ColorItemClick);
                    tmpColorItemVariation.Border = eColorItemBorder.None;

                    // Takes the hue and saturation from the swatch just built, not from the base
                    // color, so every variation matches its column's top swatch.
                    tmpColorItemVariation.Color = HsvColor.ToColor(new HsvColor(tmpColorItem.Color.GetHue(), tmpColorItem.Color.GetSaturation() * 360, i * 60));
                    tmpContainer.SubItems.Add(tmpColorItemVariation);
                }

                tmpContainer.Refresh();
                colorWheel_panelItemContainer_colorWheel.SubItems.Add(tmpContainer);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the image of the palette selected in the combobox.
        /// </summary>
        private void cboPalettes_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tmpImageFullPath = string.Empty;

            try
            {
                // The image path is <palettes folder>\<palette name>\Bitmap\image.png. The name
                // comes from the .gpl file name, so the folder must be named exactly the same.
                tmpImageFullPath = Path.Combine(m_PalettesPath, (cboPalettes.SelectedItem as DevComponents.Editors.ComboItem).Text, "Bitmap", "image.png");

                if (File.Exists(tmpImageFullPath))
                {
                    pbxImage.Image = new Bitmap(tmpImageFullPath);

                    // color table always in top left corner
                    pnlColorTableImage.VerticalScroll.Value = 0;
                    // Both scroll positions are reset so the top-left of a newly loaded table is
                    // visible.
                    pnlColorTableImage.HorizontalScroll.Value = 0;

                    // center horizontally (calculate by panel width and image width)
                    pbxImage.Left = (pnlColorTableImage.Width - pbxImage.Width) / 2;
                }
                else
                {
                    // When the image is missing an error is shown, and the previous image, if any,
                    // stays in the picture box.
                    DialogResult tmpBtnResult = branolix.Common.Gui.TaskDialog.MessageBox(
                        this,
                        Application.ProductName,
                        ImageResources.strColorPaletteNotFound,
                        string.Format(ImageResources.strUnableToFindColorPaletteFile, tmpImageFullPath),
                        branolix.Common.Gui.eTaskDialogButtons.OK,
                        branolix.Common.Gui.eSysIcons.Error
                    );
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Picks the pixel under the mouse from the palette image. The mouse coordinates are used
        /// directly as pixel coordinates, so this works for an image shown unscaled at the picture
        /// box's origin.
        /// </summary>
        private void pbxImage_MouseUp(object sender, MouseEventArgs e)
        {
            Color tmpColor = default(Color);

            try
            {
                // The picture box can be larger than its image, and GetPixel throws outside the
                // bitmap, so clicks beyond the image edge are ignored.
                if (pbxImage.Image != null && e.X >= 0 && e.Y >= 0 && e.X < pbxImage.Image.Width && e.Y < pbxImage.Image.Height)
                {
                    tmpColor = ((Image)pbxImage.Image as Bitmap).GetPixel(e.X, e.Y);

                    // only when picked non transparent color set colors
                    if (tmpColor.A == 0xFF)
                    {
                        // Only fully opaque pixels are taken, so clicks on transparent gaps
                        // between swatches change nothing. Focus then moves to the image so the
                        // value box is not treated as being edited.
                        ColorPickerForm_SetColors(tmpColor, true);
                        pbxImage.Focus();
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the system color dialog, starting from the current color. A color picked there has
        /// its known-color identity dropped, so the value box shows hex.
        /// </summary>
        private void btnColorPicker_Click(object sender, EventArgs e)
        {
            try
            {
                colorDialog1.Color = m_CurrentColor;

                if (colorDialog1.ShowDialog() == DialogResult.OK) // color picked
                {
                    ColorPickerForm_SetColors(Color.FromArgb(colorDialog1.Color.ToArgb()), true);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on every keystroke and on every programmatic change of the value box. Text that
        /// ColorTranslator.FromHtml cannot parse switches the display to "none" but keeps the last
        /// valid m_CurrentColor. Passing false leaves the typed text as it is.
        /// </summary>
        private void txtSelectedColor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    ColorPickerForm_SetColors(ColorTranslator.FromHtml(txtSelectedColor.Text), false);
                }
                catch
                {
                    ColorPickerForm_SetColors(Color.Empty, false);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the eyedropper for picking a color from the screen.
        /// </summary>
        private void btnColorPipette_Click(object sender, EventArgs e)
        {
            // Opens the eyedropper form without blocking, passing this dialog, the
            // minimize-while-picking choice and the main form. What it does with them is up to
            // that form.
            ColorPickerForm formColorPicker = null;

            try
            {
                formColorPicker = new ColorPickerForm(this, chkMinApp.Checked, m_MainForm);

                formColorPicker.BeginPick();

                formColorPicker.Show();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes an HTML color value from the clipboard.
        /// </summary>
        private void txtSelectedColor_ButtonCustomClick(object sender, EventArgs e)
        {
            // Accepts only clipboard text of exactly seven characters starting with "#", such as
            // "#1a2b3c". Writing it to the value box raises TextChanged, which parses and applies
            // it. "#abc", "red" or an empty clipboard shows an error message instead. Any
            // exception here is swallowed and the dialog simply stays as it was.
            string tmpHTMLColorValue = string.Empty;
            try
            {
                if (Clipboard.ContainsText(TextDataFormat.Text))
                {
                    tmpHTMLColorValue = Clipboard.GetText(TextDataFormat.Text);

                    if (tmpHTMLColorValue.StartsWith("#"))
                    {
                        if (tmpHTMLColorValue.Length == 7)
                        {
                            txtSelectedColor.Text = tmpHTMLColorValue;
                            return;
                        }
                    }

                    // else no valid color value in clipboard
                    DialogResult btnResult = branolix.Common.Gui.TaskDialog.MessageBox(
                        this,
                        Application.ProductName,
                        ImageResources.strNoColorInClipboard,
                        ImageResources.strColorInClipboardRequired,
                        branolix.Common.Gui.eTaskDialogButtons.OK,
                        branolix.Common.Gui.eSysIcons.Error
                    );
                }
                else
                {
                    DialogResult btnResult = branolix.Common.Gui.TaskDialog.MessageBox(
                        this,
                        Application.ProductName,
                        ImageResources.strNoColorInClipboard,
                        ImageResources.strColorInClipboardRequired,
                        branolix.Common.Gui.eTaskDialogButtons.OK,
                        branolix.Common.Gui.eSysIcons.Error
                    );
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the current color when the dialog is cancelled.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared so the current color does not carry a cancelled choice. ShowColorPicker
                // returns an empty string on Cancel either way.
                m_CurrentColor = Color.Empty;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adds the "use selected color" entry to the drop down.
        /// </summary>
        private void colorPickerForm_ForeColorButton_PopupOpen(object sender, EventArgs e)
        {
            // Runs each time the swatch picker's drop-down opens. The previous custom entry is
            // removed first so that repeated openings do not stack up entries.
            try
            {
                if (CustomColorItem != null)
                {
                    colorPickerForm_ForeColorButton.SubItems.Remove(CustomColorItem);
                }

                CustomColorItem = new ButtonItem(StringTable.ReadString(28087), ImageResources.strUseSelectedColor);
                CustomColorItem.Click += new EventHandler(CustomColorItem_Click);
                colorPickerForm_ForeColorButton.SubItems.Add(CustomColorItem);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the dialog's current color into the swatch picker, so the wheel can use the color
        /// already chosen elsewhere in the dialog as its base.
        /// </summary>
        private void CustomColorItem_Click(object sender, EventArgs e)
        {
            try
            {
                colorPickerForm_ForeColorButton.SelectedColor = m_CurrentColor;
            }
            catch
            {
                throw;
            }
        }

        private void colorPickerForm_ForeColorButton_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // The swatch picker's selection becomes the wheel's base color, and the wheel is
                // rebuilt from it at once.
                m_CurrentColorWithoutAlpha = colorPickerForm_ForeColorButton.SelectedColor;
                ColorPickerForm_BuildColorWheel();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Event that executes when you select a color wheel definition in the dialog.
        /// </summary>
        private void cboColorWheelProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reads back the definition stored in the item's Tag by
                // Initialize_ColorWheelProperties, then rebuilds the wheel for it.
                CurrentDefinition = ((cboColorWheelProperties.SelectedItem as DevComponents.Editors.ComboItem).Tag as ColorPalette);
                ColorPickerForm_BuildColorWheel();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Main color wheel build function.
        /// </summary>
        private void ColorPickerForm_BuildColorWheel()
        {
            // Rebuilds both wheel containers from scratch. Column 0 is the base color itself: no
            // hue shift and its own saturation as a percent. One more column follows for each
            // wheel entry of the current definition. Both containers are cleared together so their
            // items stay index-aligned, which ColorPickerForm_SelectColorFromWheel_Click relies
            // on.
            PaletteSwatch newWheel = null;

            try
            {
                if (m_CurrentColorWithoutAlpha == Color.Empty || CurrentDefinition == null) { return; } // no base color, so wheel cannot calculate

                colorWheel_panelItemContainer_original.SubItems.Clear();
                colorWheel_panelItemContainer_colorWheel.SubItems.Clear();

                // Example: a base color with saturation 0.4 gives a first column at hue offset 0
                // and saturation 40.
                Initialize_ColorWheelContainer_AddItemForOriginalColor(0, m_CurrentColorWithoutAlpha.GetSaturation() * 100f);

                foreach (PaletteSwatch newWheel_loopVariable in CurrentDefinition.wheelList)
                {
                    newWheel = newWheel_loopVariable;
                    Initialize_ColorWheelContainer_AddItemForOriginalColor(newWheel.hueOffset, newWheel.saturationOffset);
                }

                colorWheel_panelItemContainer_original.Refresh();
                colorWheel_panelItemContainer_colorWheel.Refresh();

                // The add-all button is enabled only after a wheel has actually been built.
                cmdSelectColorFromWheelColor.Enabled = true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Called when a color item of the wheel is clicked.
        /// </summary>
        private void ColorPickerForm_ColorItemClick(object sender, EventArgs e)
        {
            try
            {
                // Goes through SetSelectedColor, so a wheel swatch becomes the dialog's current
                // color with a forced text update.
                SetSelectedColor((sender as ColorItem).Color);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adds all colors of the color wheel to the color history.
        /// </summary>
        private void ColorPickerForm_SelectColorFromWheel_Click(object sender, EventArgs e)
        {
            // Adds every wheel color to the shared recent list: each top swatch first, then the
            // five swatches of the column at the same index. Since each addition goes to the
            // front, the last color handled ends up first, and colors already in the list are
            // skipped.
            ColorItem tmpColorItem = null;
            int tmpIndex = 0;
            ColorItem tmpColorItemVariation = null;
            try
            {
                foreach (ColorItem tmpColorItem_loopVariable in colorWheel_panelItemContainer_original.SubItems)
                {
                    tmpColorItem = tmpColorItem_loopVariable;
                    AddToColorHistory(tmpColorItem.Color);
                    tmpIndex = colorWheel_panelItemContainer_original.SubItems.IndexOf(tmpColorItem);
                    foreach (ColorItem tmpColorItemVariation_loopVariable in (colorWheel_panelItemContainer_colorWheel.SubItems[tmpIndex] as ItemContainer).SubItems)
                    {
                        tmpColorItemVariation = tmpColorItemVariation_loopVariable;
                        AddToColorHistory(tmpColorItemVariation.Color);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the palette for the next opening. The button's DialogResult of OK closes
                // the dialog after this handler.
                Settings.Default.LastUsedColorPaletteIndex = cboPalettes.SelectedIndex;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Timer event. Refreshes the shown color value after the lower case setting changed.
        /// </summary>
        private void delayOperationTimer_Tick(object sender, EventArgs e)
        {
            // One-shot timer: it disables itself first, then re-applies the current color so the
            // value box shows the hex text in the newly chosen letter case.
            try
            {
                delayOperationTimer.Enabled = false;
                SetSelectedColor(m_CurrentColor);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Waits one 300 ms timer interval before refreshing. The refresh then reads
        /// Settings.Default.LowerCaseHexColorValues after the checkbox's binding has written it,
        /// rather than inside the CheckedChanged call.
        /// </summary>
        private void chkLowerCaseHexColorValues_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                delayOperationTimer.Enabled = true;
            }
            catch
            {
                throw;
            }
        }

        private void ColorPickerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops a pending refresh so no tick runs against a closed form.
                delayOperationTimer.Enabled = false;
            }
            catch
            {
                throw;
            }
        }

        private void lblInfoInstallOtherColorPalettes_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            try
            {
                // The link label is shown only in the Starter edition, so this is where that
                // edition reaches the upgrade prompt.
                MainForm.ShowUpgradePrompt();
            }
            catch
            {
                throw;
            }
        }
    }
}
