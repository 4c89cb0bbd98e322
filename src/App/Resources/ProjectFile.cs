/*
 * Holds a project's header text fields, a list of documents with their resource entries, and a
 * list of typed resource items, and moves them to and from an XML file. Load reads the XML into
 * these fields and lists, clearing both lists first. Save builds a fresh XmlDocument from them and
 * writes it out. FindDocument and TryReadDocumentText look up a document by comparing its FilePath
 * with a given name; TryReadDocumentText then loads that document's source file through
 * SourceEditorForm into a SyntaxEditor Document. Every element and attribute name in the XML comes
 * from StringTable.ReadString, so that table decides which names Load and Save share.
 */
namespace App.Resources
{
    using ActiproSoftware.SyntaxEditor;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// A plain container with no validation: any property may be null or replaced, and both lists
    /// are handed out by reference, so callers edit the same lists that Save writes.
    /// </summary>
    public class ProjectFile
    {
        // Fields
        private string name;
        private string author;
        private string version;
        /// <summary>
        /// Comment is kept only in memory: Load never sets it and Save never writes it, so it does
        /// not survive a save and reload.
        /// </summary>
        private string comment;
        private string copyright;
        private string description;
        /// <summary>
        /// Load clears and refills this same list instance, so a list passed in through the
        /// Documents setter is emptied by the next Load.
        /// </summary>
        private List<PageResources> documents = new List<PageResources>();
        /// <summary>
        /// Load fills this with PageLinks and ScriptResource objects only; Save accepts any
        /// ResourceBase but adds child elements just for those two kinds.
        /// </summary>
        private List<ResourceBase> items = new List<ResourceBase>();

        // Methods
        public ProjectFile()
        {
        }

        /// <summary>
        /// Linear scan that returns the first document whose FilePath equals documentName, using
        /// ordinal, case-sensitive comparison. With duplicates the earliest wins, and null comes
        /// back when none match, so callers must check the result before use.
        /// </summary>
        public PageResources FindDocument(string documentName)
        {
            foreach (PageResources document in this.documents)
            {
                if (document.FilePath == documentName)
                {
                    return document;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the first document whose FilePath equals documentName and loads its source file
        /// from folder; a true result means text now holds the loaded content. lineTerminator and
        /// encoding are passed on by reference to SourceEditorForm.TryLoadDocument.
        /// </summary>
        public bool TryReadDocumentText(string documentName, string folder, ref string text, ref LineTerminator lineTerminator, ref Encoding encoding)
        {
            // The placeholder is assigned before the search so that every false return, whether no
            // document matched or loading failed, still leaves the caller with a message built
            // from two string-table entries around ImageResources.strNoLayoutSelected.
            text = StringTable.ReadString(245780) + ImageResources.strNoLayoutSelected + StringTable.ReadString(245871);
            foreach (PageResources resources in this.documents)
            {
                // Only the first match is tried; if it fails to load, the method returns false
                // without looking at later documents with the same FilePath.
                if (resources.FilePath == documentName)
                {
                    Document document = new Document();
                    bool failed = false;
                    // SourceUrl is resolved against folder with Path.Combine, which returns
                    // SourceUrl unchanged when it is already rooted. Success needs both a true
                    // return and failed still false afterwards; MainForm.DefaultEncoding is handed
                    // in as the final argument.
                    if (SourceEditorForm.TryLoadDocument(System.IO.Path.Combine(folder, resources.SourceUrl), ref document, ref lineTerminator, ref encoding, ref failed, MainForm.DefaultEncoding) && !failed)
                    {
                        // GetText is asked for LineTerminator.Newline line endings, so the
                        // returned string uses that terminator throughout.
                        text = document.GetText(LineTerminator.Newline);
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        // Properties
        public string Copyright
        {
            get
            {
                return this.copyright;
            }
            set
            {
                this.copyright = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public string Author
        {
            get
            {
                return this.author;
            }
            set
            {
                this.author = value;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public string Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                this.comment = value;
            }
        }

        /// <summary>
        /// The setter replaces the list reference outright; a null here makes Load, Save and both
        /// lookups throw when they touch the list.
        /// </summary>
        public List<PageResources> Documents
        {
            get
            {
                return this.documents;
            }
            set
            {
                this.documents = value;
            }
        }

        public List<ResourceBase> Items
        {
            get
            {
                return this.items;
            }
            set
            {
                this.items = value;
            }
        }

        /// <summary>
        /// Reads fileName into a new XmlDocument and fills this object from it. Header fields are
        /// overwritten only when their element exists, so missing ones keep their old values, while
        /// Documents and Items are cleared and rebuilt. A parse error or unreadable file throws
        /// from XmlDocument.Load before any field changes.
        /// </summary>
        public void Load(string fileName)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, external entities and DTD references in the file are not fetched
            // during parsing.
            document.XmlResolver = null;
            document.Load(fileName);

            // The header element is optional; without it every header property is left as it was.
            XmlNode header = document.SelectSingleNode(StringTable.ReadString(197613));
            if (header != null)
            {
                XmlNode headerField = header.SelectSingleNode(StringTable.ReadString(20590));
                if (headerField != null)
                {
                    this.Name = headerField.InnerText;
                }
                headerField = header.SelectSingleNode(StringTable.ReadString(245712));
                if (headerField != null)
                {
                    this.Author = headerField.InnerText;
                }
                headerField = header.SelectSingleNode(StringTable.ReadString(73593));
                if (headerField != null)
                {
                    this.Version = headerField.InnerText;
                }
                headerField = header.SelectSingleNode(StringTable.ReadString(245731));
                if (headerField != null)
                {
                    this.Copyright = headerField.InnerText;
                }
                headerField = header.SelectSingleNode(StringTable.ReadString(89357));
                if (headerField != null)
                {
                    this.Description = headerField.InnerText;
                }
            }

            // Clearing before the loop makes Load replace rather than append, so calling it twice
            // does not duplicate documents.
            this.Documents.Clear();
            XmlNodeList documentNodes = document.SelectNodes(StringTable.ReadString(245910));
            foreach (XmlNode documentNode in documentNodes)
            {
                PageResources resources = new PageResources();
                // Missing path or source attributes leave FilePath and SourceUrl as a new
                // PageResources has them, and FindDocument and TryReadDocumentText then compare or
                // combine those values as they are.
                XmlNode pathAttribute = documentNode.Attributes.GetNamedItem(StringTable.ReadString(20590));
                if (pathAttribute != null)
                {
                    resources.FilePath = pathAttribute.Value;
                }
                XmlNode sourceAttribute = documentNode.Attributes.GetNamedItem(StringTable.ReadString(20655));
                if (sourceAttribute != null)
                {
                    resources.SourceUrl = sourceAttribute.Value;
                }
                // Only the attribute's presence counts: any value, even one reading false, sets
                // HasResources to true. Save mirrors this by writing the attribute only when
                // HasResources is true.
                XmlNode resourcesAttribute = documentNode.Attributes.GetNamedItem(StringTable.ReadString(245927));
                if (resourcesAttribute != null)
                {
                    resources.HasResources = true;
                }
                else
                {
                    resources.HasResources = false;
                }
                // Entry elements are selected relative to this document node, so each document
                // gets only its own entries.
                XmlNodeList entryNodes = documentNode.SelectNodes(StringTable.ReadString(205955));
                foreach (XmlNode entryNode in entryNodes)
                {
                    ResourceEntry entry = new ResourceEntry();
                    XmlNode entryPath = entryNode.Attributes.GetNamedItem(StringTable.ReadString(20590));
                    if (entryPath != null)
                    {
                        entry.Path = entryPath.Value;
                    }
                    XmlNode entryLabel = entryNode.Attributes.GetNamedItem(StringTable.ReadString(245946));
                    if (entryLabel != null)
                    {
                        entry.Label = entryLabel.Value;
                    }
                    // Convert.ToBoolean accepts True or False in any letter case and throws
                    // FormatException on other text, which ends Load with Documents only partly
                    // rebuilt. A false value leaves IsLoaded as the new entry has it; IsMatch
                    // below is handled the same way.
                    XmlNode entryLoaded = entryNode.Attributes.GetNamedItem(StringTable.ReadString(245963));
                    if (entryLoaded != null)
                    {
                        if (Convert.ToBoolean(entryLoaded.Value))
                        {
                            entry.IsLoaded = true;
                        }
                    }
                    XmlNode entryMatch = entryNode.Attributes.GetNamedItem(StringTable.ReadString(246014));
                    if (entryMatch != null)
                    {
                        if (Convert.ToBoolean(entryMatch.Value))
                        {
                            entry.IsMatch = true;
                        }
                    }
                    resources.Entries.Add(entry);
                }
                this.Documents.Add(resources);
            }

            // Items are rebuilt the same way as Documents, replacing rather than appending.
            this.Items.Clear();
            XmlNodeList itemNodes = document.SelectNodes(StringTable.ReadString(246059));
            foreach (XmlNode itemNode in itemNodes)
            {
                XmlNode itemPath = itemNode.Attributes.GetNamedItem(StringTable.ReadString(20590));
                // Path falls back to an empty string when the attribute is missing.
                string path = string.Empty;
                if (itemPath != null)
                {
                    path = itemPath.Value;
                }
                XmlNode itemType = itemNode.Attributes.GetNamedItem(StringTable.ReadString(73527));
                // An item with no type attribute, or with a value matching neither of the two type
                // strings, is skipped and never reaches Items.
                if (itemType != null)
                {
                    if (itemType.Value == StringTable.ReadString(12810))
                    {
                        PageLinks links = new PageLinks();
                        links.Path = path;
                        // Title is set to the type attribute's value, which Save writes back into
                        // that same attribute, so Title and type stay the same string across a
                        // save and load.
                        links.Title = itemType.Value;
                        // All three LinkInfo objects are created up front, so Image, Stylesheet
                        // and Script are non-null on every loaded PageLinks even when their
                        // elements are absent; Save reads Source and Target from all three.
                        links.Image = new LinkInfo();
                        links.Stylesheet = new LinkInfo();
                        links.Script = new LinkInfo();
                        XmlNode kindNode = itemNode.SelectSingleNode(StringTable.ReadString(204006));
                        if (kindNode != null)
                        {
                            links.Kind = kindNode.InnerText;
                        }
                        // Each link group reads its source and target children independently; a
                        // missing child leaves that LinkInfo value unset.
                        XmlNode imageNode = itemNode.SelectSingleNode(StringTable.ReadString(246072));
                        if (imageNode != null)
                        {
                            XmlNode imageSource = imageNode.SelectSingleNode(StringTable.ReadString(30455));
                            if (imageSource != null)
                            {
                                links.Image.Source = imageSource.InnerText;
                            }
                            XmlNode imageTarget = imageNode.SelectSingleNode(StringTable.ReadString(204040));
                            if (imageTarget != null)
                            {
                                links.Image.Target = imageTarget.InnerText;
                            }
                        }
                        XmlNode stylesheetNode = itemNode.SelectSingleNode(StringTable.ReadString(204053));
                        if (stylesheetNode != null)
                        {
                            XmlNode stylesheetSource = stylesheetNode.SelectSingleNode(StringTable.ReadString(30455));
                            if (stylesheetSource != null)
                            {
                                links.Stylesheet.Source = stylesheetSource.InnerText;
                            }
                            XmlNode stylesheetTarget = stylesheetNode.SelectSingleNode(StringTable.ReadString(204040));
                            if (stylesheetTarget != null)
                            {
                                links.Stylesheet.Target = stylesheetTarget.InnerText;
                            }
                        }
                        XmlNode scriptNode = itemNode.SelectSingleNode(StringTable.ReadString(204080));
                        if (scriptNode != null)
                        {
                            XmlNode scriptSource = scriptNode.SelectSingleNode(StringTable.ReadString(30455));
                            if (scriptSource != null)
                            {
                                links.Script.Source = scriptSource.InnerText;
                            }
                            XmlNode scriptTarget = scriptNode.SelectSingleNode(StringTable.ReadString(204040));
                            if (scriptTarget != null)
                            {
                                links.Script.Target = scriptTarget.InnerText;
                            }
                        }
                        this.Items.Add(links);
                    }
                    else if (itemType.Value == StringTable.ReadString(12819))
                    {
                        // A ScriptResource carries only a description besides its path and title.
                        ScriptResource script = new ScriptResource();
                        script.Path = path;
                        script.Title = itemType.Value;
                        XmlNode descriptionNode = itemNode.SelectSingleNode(StringTable.ReadString(204105));
                        if (descriptionNode != null)
                        {
                            script.Description = descriptionNode.InnerText;
                        }
                        this.Items.Add(script);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a complete new XmlDocument from the current state and writes it to fileName,
        /// replacing any existing file. Nothing is written until the tree is finished, so an
        /// exception while building leaves the file untouched.
        /// </summary>
        public void Save(string fileName)
        {
            XmlDocument document = new XmlDocument();
            // The declaration is the document's first child, ahead of the root element attached at
            // the end.
            XmlNode declaration = document.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            document.AppendChild(declaration);
            XmlNode root = document.CreateElement(StringTable.ReadString(246103));
            // The root carries one attribute whose name and value both come from the string table.
            XmlAttribute formatAttribute = document.CreateAttribute(StringTable.ReadString(35649));
            formatAttribute.Value = StringTable.ReadString(77944);
            root.Attributes.SetNamedItem(formatAttribute);

            XmlNode header = document.CreateElement(StringTable.ReadString(9456));
            XmlNode nameNode = document.CreateElement(StringTable.ReadString(20590));
            nameNode.InnerText = this.Name;
            XmlNode authorNode = document.CreateElement(StringTable.ReadString(245712));
            authorNode.InnerText = this.Author;
            XmlNode versionNode = document.CreateElement(StringTable.ReadString(73593));
            versionNode.InnerText = this.Version;
            XmlNode copyrightNode = document.CreateElement(StringTable.ReadString(245731));
            copyrightNode.InnerText = this.Copyright;
            XmlNode descriptionNode = document.CreateElement(StringTable.ReadString(89357));
            descriptionNode.InnerText = this.Description;
            header.AppendChild(nameNode);
            header.AppendChild(authorNode);
            header.AppendChild(versionNode);
            header.AppendChild(copyrightNode);
            header.AppendChild(descriptionNode);
            root.AppendChild(header);

            XmlNode documentsNode = document.CreateElement(StringTable.ReadString(246144));
            foreach (PageResources resources in this.Documents)
            {
                XmlNode documentNode = document.CreateElement(StringTable.ReadString(205858));

                XmlAttribute pathAttribute = document.CreateAttribute(StringTable.ReadString(20590));
                pathAttribute.Value = resources.FilePath;
                documentNode.Attributes.SetNamedItem(pathAttribute);

                XmlAttribute sourceAttribute = document.CreateAttribute(StringTable.ReadString(20655));
                sourceAttribute.Value = resources.SourceUrl;
                documentNode.Attributes.SetNamedItem(sourceAttribute);

                // The attribute is omitted when false, because Load treats its mere presence as
                // true.
                if (resources.HasResources)
                {
                    XmlAttribute resourcesAttribute = document.CreateAttribute(StringTable.ReadString(245927));
                    resourcesAttribute.Value = StringTable.ReadString(194776);
                    documentNode.Attributes.SetNamedItem(resourcesAttribute);
                }

                foreach (ResourceEntry entry in resources.Entries)
                {
                    XmlNode entryNode = document.CreateElement(StringTable.ReadString(205955));

                    XmlAttribute entryPath = document.CreateAttribute(StringTable.ReadString(20590));
                    entryPath.Value = entry.Path;
                    entryNode.Attributes.SetNamedItem(entryPath);

                    XmlAttribute entryLabel = document.CreateAttribute(StringTable.ReadString(245946));
                    entryLabel.Value = entry.Label;
                    entryNode.Attributes.SetNamedItem(entryLabel);

                    XmlAttribute entryLoaded = document.CreateAttribute(StringTable.ReadString(245963));
                    // bool.ToString yields True or False, which Convert.ToBoolean in Load parses
                    // back to the same value.
                    entryLoaded.Value = entry.IsLoaded.ToString();
                    entryNode.Attributes.SetNamedItem(entryLoaded);

                    XmlAttribute entryMatch = document.CreateAttribute(StringTable.ReadString(246014));
                    entryMatch.Value = entry.IsMatch.ToString();
                    entryNode.Attributes.SetNamedItem(entryMatch);

                    documentNode.AppendChild(entryNode);
                }
                documentsNode.AppendChild(documentNode);
            }
            root.AppendChild(documentsNode);

            XmlNode itemsNode = document.CreateElement(StringTable.ReadString(246159));
            foreach (ResourceBase item in this.Items)
            {
                XmlNode itemNode = document.CreateElement(StringTable.ReadString(246170));

                XmlAttribute itemPath = document.CreateAttribute(StringTable.ReadString(20590));
                itemPath.Value = item.Path;
                itemNode.Attributes.SetNamedItem(itemPath);

                XmlAttribute itemType = document.CreateAttribute(StringTable.ReadString(73527));
                // Title is stored in the type attribute, and Load picks an item's class from that
                // value, so an item loads back as PageLinks or ScriptResource only when its Title
                // equals the matching type string.
                itemType.Value = item.Title;
                itemNode.Attributes.SetNamedItem(itemType);

                // The class is chosen by runtime type; any other ResourceBase is written with its
                // path and type attributes only.
                if (item is PageLinks)
                {
                    PageLinks links = item as PageLinks;

                    XmlNode kindNode = document.CreateElement(StringTable.ReadString(204006));
                    // Values go into CDATA sections so markup characters in them are kept as text;
                    // Load reads them back through InnerText.
                    XmlNode kindData = document.CreateCDataSection(links.Kind);
                    kindNode.AppendChild(kindData);
                    itemNode.AppendChild(kindNode);

                    // Stylesheet, script and image groups are written in that order, each with
                    // source before target. Load finds children by name, so this order does not
                    // matter when reading.
                    XmlNode stylesheetNode = document.CreateElement(StringTable.ReadString(204053));
                    XmlNode stylesheetTarget = document.CreateElement(StringTable.ReadString(204040));
                    // Stylesheet, Script and Image must be non-null here, as they are for every
                    // PageLinks that Load creates.
                    XmlNode stylesheetTargetData = document.CreateCDataSection(links.Stylesheet.Target);
                    stylesheetTarget.AppendChild(stylesheetTargetData);
                    XmlNode stylesheetSource = document.CreateElement(StringTable.ReadString(30455));
                    XmlNode stylesheetSourceData = document.CreateCDataSection(links.Stylesheet.Source);
                    stylesheetSource.AppendChild(stylesheetSourceData);
                    stylesheetNode.AppendChild(stylesheetSource);
                    stylesheetNode.AppendChild(stylesheetTarget);
                    itemNode.AppendChild(stylesheetNode);

                    XmlNode scriptNode = document.CreateElement(StringTable.ReadString(204080));
                    XmlNode scriptTarget = document.CreateElement(StringTable.ReadString(204040));
                    XmlNode scriptTargetData = document.CreateCDataSection(links.Script.Target);
                    scriptTarget.AppendChild(scriptTargetData);
                    XmlNode scriptSource = document.CreateElement(StringTable.ReadString(30455));
                    XmlNode scriptSourceData = document.CreateCDataSection(links.Script.Source);
                    scriptSource.AppendChild(scriptSourceData);
                    scriptNode.AppendChild(scriptSource);
                    scriptNode.AppendChild(scriptTarget);
                    itemNode.AppendChild(scriptNode);

                    XmlNode imageNode = document.CreateElement(StringTable.ReadString(246072));
                    XmlNode imageTarget = document.CreateElement(StringTable.ReadString(204040));
                    XmlNode imageTargetData = document.CreateCDataSection(links.Image.Target);
                    imageTarget.AppendChild(imageTargetData);
                    XmlNode imageSource = document.CreateElement(StringTable.ReadString(30455));
                    XmlNode imageSourceData = document.CreateCDataSection(links.Image.Source);
                    imageSource.AppendChild(imageSourceData);
                    imageNode.AppendChild(imageSource);
                    imageNode.AppendChild(imageTarget);
                    itemNode.AppendChild(imageNode);
                }
                else if (item is ScriptResource)
                {
                    ScriptResource script = item as ScriptResource;

                    // The description is written as CDATA inside its own element, matching the
                    // element Load looks for.
                    XmlNode scriptDescription = document.CreateElement(StringTable.ReadString(204105));
                    XmlNode scriptDescriptionData = document.CreateCDataSection(script.Description);
                    scriptDescription.AppendChild(scriptDescriptionData);
                    itemNode.AppendChild(scriptDescription);
                }

                itemsNode.AppendChild(itemNode);
            }
            root.AppendChild(itemsNode);
            // The root is attached only after all its children are built, placing it after the
            // declaration.
            document.AppendChild(root);
            // XmlDocument.Save overwrites fileName if it already exists.
            document.Save(fileName);
        }
    }
}
