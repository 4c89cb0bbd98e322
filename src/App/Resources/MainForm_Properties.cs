/*
 * Builds the main form's ribbon menus and galleries from XML files under ApplicationDirectory. It
 * covers a style menu of tag buttons, a combo box of CSS definitions, a gallery of CSS items with
 * property popups, two snippet menus and the tag text on fixed buttons. The loaders that fill a
 * collection clear it first, so calling them again replaces the items instead of adding
 * duplicates. The combo loader calls LoadStyleGallery for the entry that matches the saved
 * CssDefinition setting. The click handlers get their data from each button's Tag or Text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace App.Resources
{
    public partial class MainForm
    {



        /// <summary>
        /// Turns each /ribbon/menu/group node into a menu button whose label comes from the name
        /// attribute and whose Description is the node's inner text. A node without a name
        /// attribute makes the Value access throw, which stops the loop with the menu only partly
        /// filled.
        /// </summary>
        private void LoadMenuFromXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);


            StyleMenu.SubItems.Clear();
            XmlNodeList node = doc.SelectNodes("/ribbon/menu/group");
            foreach (System.Xml.XmlNode curNode in node)
            {
                ButtonItem button = new ButtonItem();
                button.CanCustomize = false;
                button.Description = curNode.InnerText;
                // ToLower makes the check ignore case, so "True" starts a group; a missing
                // attribute or any other value leaves BeginGroup at its default.
                if ( curNode.Attributes["beginGroup"] != null) {
                     if ( curNode.Attributes["beginGroup"].Value.ToLower() == "true") {
                         button.BeginGroup = true;
                     }
                }
                // Tag is set to false first so InsertTag always gets a bool, and only an
                // openWindow value of "true" in any case turns it to true.
                button.Tag = false;
                if (curNode.Attributes["openWindow"] != null)
                {
                    if (curNode.Attributes["openWindow"].Value.ToLower() == "true")
                    {
                        button.Tag = true;
                    }
                }
                button.Text = curNode.Attributes["name"].Value;
                button.Click += new EventHandler(InsertTag);

                int addedIndex = StyleMenu.SubItems.Add(button);
            }
        }

    private void LoadCssComboBox(ComboBoxItem cb)
    {
        cb.Items.Clear();

        XmlDocument doc = new XmlDocument();

        // Whitespace-only text nodes are dropped while loading, so they do not appear as extra
        // child nodes of the definitions.
        doc.PreserveWhitespace = false;

        doc.Load(Path.Combine(ApplicationDirectory, "cssDefinitions/definitions.xml"));

        XmlNodeList node = doc.SelectNodes("/structure/definition");
        foreach (XmlNode curNode in node)
        {
            ComboItem item = new ComboItem();

            // The name is trimmed so that spaces around it in the XML do not stop it matching the
            // saved setting below.
            item.Text = curNode.Attributes["name"].Value.Trim();

            int addedIndex = cb.Items.Add(item);

            // Every definition whose trimmed name equals the setting is selected and its gallery
            // is loaded, so if two share a name the gallery is built twice and the later item
            // stays selected.
            if (item.Text == branolix.Webarchitect.Properties.Settings.Default.CssDefinition)
            {
                cb.SelectedItem = item;
                LoadStyleGallery(item.Text);
            }
        }
    }

    #region CSS
    private void LoadStyleGallery(string item)
    {
        StyleLabel.Text = item + StringTable.ReadString(8695) + ImageResources.strStyles + ")";
        // The gallery buttons own bitmap copies made further down, so each image is detached and
        // disposed before the items are cleared; nulling Image first keeps the button from holding
        // a disposed bitmap.
        foreach (BaseItem oldItem in StyleContainer.SubItems)
        {
            ButtonItem oldButton = oldItem as ButtonItem;
            if (oldButton != null && oldButton.Image != null)
            {
                Image oldImage = oldButton.Image;
                oldButton.Image = null;
                oldImage.Dispose();
            }
        }
        StyleContainer.SubItems.Clear();

        XmlDocument doc = new XmlDocument();

        doc.PreserveWhitespace = false;
        doc.Load(Path.Combine(ApplicationDirectory, "cssDefinitions/definitions.xml"));
        // Selects only the css entries under the definition whose name attribute equals the given
        // item.
        XmlNodeList node = doc.SelectNodes("/structure/definition[@name='" + item +"']/css");
        foreach (XmlNode curNode in node)
        {
            ButtonItem button = new ButtonItem();

            // The node found through the path built from the language code is used for the label;
            // if that finds nothing, the plain name child is used instead.
            XmlNode subNode = curNode.SelectHidden(StringTable.ReadString(28012) + branolix.Common.Helper.GetLanguage(true).ToLower() + StringTable.ReadString(28037));
            if (subNode == null) { subNode = curNode.SelectSingleNode("name"); }

            if (curNode.Attributes["image"] != null)
            {
                // A css entry whose image file does not exist gets a button with no image rather
                // than an error.
                if (File.Exists(ApplicationDirectory + StringTable.ReadString(212996) +  curNode.Attributes["image"].InnerText))
                {
                    // Copying the loaded bitmap lets the using block dispose the file-backed one,
                    // which releases the image file while the button keeps its own copy.
                    using (Bitmap fileBitmap = new Bitmap(ApplicationDirectory + StringTable.ReadString(212996) + curNode.Attributes["image"].InnerText, false))
                    {
                        button.Image = new Bitmap(fileBitmap);
                    }
                }
            }
            button.ButtonStyle = eButtonStyle.ImageAndText;
            button.Text = "<b>" + subNode.InnerText.Replace("\n", " ").Replace("\r\n", "") + StringTable.ReadString(212617);
            // Automatic expanding and checking on click are turned off; OnMouseEnterSubmenu opens
            // the popup on hover, and OnPopupShowingPosition places it.
            button.ShowSubItems = false;
            button.AutoExpandOnClick = false;
            button.AutoCheckOnClick = false;
            button.VerifyPopupScreenPosition = true;
            button.SplitButton = false;
            button.BeginGroup = true;
            button.PopupSide = ePopupSide.Bottom;
            button.CanCustomize = false;
            button.Click += new System.EventHandler(button_ClickCSSItem);
            button.MouseEnter += new System.EventHandler(OnMouseEnterSubmenu);
            button.PopupShowing += new EventHandler(OnPopupShowingPosition);

            button.ImagePosition = eImagePosition.Top;
            int addedIndex = StyleContainer.SubItems.Add(button);

           // The popup is laid out as button, then a horizontal container item1, then vertical
           // columns (item2) that hold the property buttons side by side.
           ItemContainer item1 = new ItemContainer();
           item1.LayoutOrientation = eOrientation.Horizontal;
           item1.ItemSpacing = 4;
           int addedIndex2 = button.SubItems.Add(item1);

           ItemContainer item2 = new ItemContainer();
           item2.LayoutOrientation = eOrientation.Vertical;
           item2.ResizeItemsToFit = true;
           int addedIndex3 = item1.SubItems.Add(item2);

            // additional = true
            // additional wird angenommen, wenn im Definitionsbaum ein additional gesetzt ist

            XmlNodeList subNodes = curNode.SelectNodes("category/children/element");

            // Each element becomes a property button in the current column; an element with
            // beginGroup="true" first opens a new column, and all later elements go into it.
            foreach (XmlNode subcurNode in subNodes)
            {
                ButtonItem subButton = new ButtonItem();
                // The label is the value of the element's first child node, so the element is
                // expected to start with its text.
                subButton.Text = subcurNode.FirstChild.Value;

                if (subcurNode.Attributes["additional"] != null)
                {
                    // Wenn die additional Eigenschaft gesetzt ist und true ...
                    if (subcurNode.Attributes["additional"].InnerText == "true")
                    {
                        // Elements marked additional="true" get bold, coloured label markup that
                        // sets them apart from the standard properties.
                        subButton.Text = "<font color=\"#46568a\"><b>" + subButton.Text + "</b></font>";
                    }
                }

                if (subcurNode.Attributes["beginGroup"] != null)
                {
                    if (subcurNode.Attributes["beginGroup"].InnerText == "true")
                    {
                        // Reassigning item2 starts a new column with 4 pixels of left padding and
                        // a double left border to divide it from the previous one.
                        item2 = new ItemContainer();
                        item2.LayoutOrientation = eOrientation.Vertical;
                        item2.ResizeItemsToFit = true;
                        item2.BackgroundStyle.PaddingLeft = 4;
                        item2.BackgroundStyle.BorderLeftColor = SystemColors.ControlLight;
                        item2.BackgroundStyle.BorderLeft = eStyleBorderType.Double;
                        item2.BackgroundStyle.BorderLeftWidth = 1;
                        addedIndex3 = item1.SubItems.Add(item2);
                    }
                }

                subButton.CanCustomize = false;
                subButton.Image = ImageResources.properties;
                subButton.ButtonStyle = eButtonStyle.ImageAndText;
                subButton.Stretch = true;
                subButton.Click += new System.EventHandler(InsertCssProperty);
                addedIndex = item2.SubItems.Add(subButton);

            }
            // Layout and refresh run once for each css entry, so the ribbon is redrawn as each
            // gallery button is filled.
            ContentPanel.PerformLayout();
            Ribbon.Refresh();
        }
    }

    /// <summary>
    /// Positions the popup at the bottom-left corner of the button's display rectangle, changed
    /// from control to screen coordinates, so it opens directly under the button.
    /// </summary>
    void OnPopupShowingPosition(object sender, EventArgs e)
        {
            Point popupLoc = new Point( ( sender as ButtonItem).DisplayRectangle.Left, (sender as ButtonItem).DisplayRectangle.Bottom );
            popupLoc = (sender as ButtonItem).ContainerControl.PointToScreen(popupLoc);
            (sender as ButtonItem).PopupControl.Location = popupLoc;
        }

    /// <summary>
    /// Collapses every sibling and then expands the hovered item, so only one gallery popup stays
    /// open at a time.
    /// </summary>
    void OnMouseEnterSubmenu(object sender, EventArgs e)
        {
            foreach ( DevComponents.DotNetBar.BaseItem btn in (sender as BaseItem).Parent.SubItems)
            {
                btn.Expanded = false;
            }

            (sender as BaseItem).Expanded = true;
        }
        #endregion

        /// <summary>
        /// Rebuilds the links menu from InformationField/start.xml; each button's Tag holds the
        /// node's inner text, which InsertSnippet reads on click.
        /// </summary>
        private void LoadLinksMenu(BaseItem mouseEventButton)
        {
            mouseEventButton.SubItems.Clear();

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(ApplicationDirectory, "InformationField/start.xml"));
            XmlNodeList node = doc.SelectNodes("/InformationField/button");
            foreach (XmlNode curNode in node)
            {
                    ButtonItem subButton = new ButtonItem();
                    subButton.Text = curNode.Attributes["name"].Value;
                    subButton.Click += new EventHandler(InsertSnippet);
                    subButton.Tag = curNode.InnerText;
                    subButton.CanCustomize = false;
                    int addedIndex = mouseEventButton.SubItems.Add(subButton);
            }
        }

        /// <summary>
        /// Works like LoadLinksMenu but reads InformationField/en.xml; the relative path is
        /// evaluated from the document node, so it matches the same top-level button elements.
        /// </summary>
        private void LoadToolsMenu(BaseItem mouseEventButton)
        {
            mouseEventButton.SubItems.Clear();

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(ApplicationDirectory, "InformationField/en.xml"));

            XmlNodeList node = doc.SelectNodes("InformationField/button");
            foreach (XmlNode curNode in node)
            {
                ButtonItem subButton = new ButtonItem();
                subButton.Text = curNode.Attributes["name"].Value;
                subButton.Click += new EventHandler(InsertSnippet);
                subButton.Tag = curNode.InnerText;
                subButton.CanCustomize = false;
                int addedIndex = mouseEventButton.SubItems.Add(subButton);
            }
        }

        /// <summary>
        /// Copies text from property.xml into the Tag of seven fixed tag buttons, using paths read
        /// from StringTable. Any path that finds no node makes InnerText throw, and the buttons
        /// after it are left unset.
        /// </summary>
        private void LoadTagsFromXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(ApplicationDirectory, "property.xml"));
            // The file is already loaded at this point, but if the first path string is empty the
            // method returns and no button Tag is changed.
            if (StringTable.ReadString(213268) == string.Empty) return;

            ReleaseTagButton.Tag = doc.SelectSingleNode(StringTable.ReadString(213268)).InnerText;
            VersionTagButton.Tag = doc.SelectSingleNode(StringTable.ReadString(213317)).InnerText;
            LicenseTagButton.Tag = doc.SelectSingleNode(StringTable.ReadString(213360)).InnerText;
            AuthorTagButton.Tag = doc.SelectSingleNode(StringTable.ReadString(213407)).InnerText;
            UrlTagButton.Tag = doc.SelectSingleNode(StringTable.ReadString(213454)).InnerText;
            HomeTagButton.Tag = doc.SelectSingleNode(StringTable.ReadString(213507)).InnerText;
            ButtonItem012.Tag = doc.SelectSingleNode(StringTable.ReadString(213562)).InnerText;
        }

    } // Ende Klasse
}
