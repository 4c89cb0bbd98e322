/*
 * Holds one website project in memory: its settings, its menu definitions, its layout file and a
 * tree whose nodes stand for files and directories under the project directory. SaveProject writes
 * everything to one XML project file. LoadProject reads it back and first calls CreateProject,
 * which resets the fields and adds the root node; settings, menus and tree children are then
 * applied on top. Deleting and dragging nodes also delete or move the matching files on disk, and
 * edits set State, which refreshes the main form's ribbon. Website generation runs
 * GenerateWorker_DoWork on a background worker that calls GeneratePage for each visible page,
 * while RenderMenu, ResolveOutputPath and GetRelativePath supply menus and links. Nearly every
 * member catches exceptions, hands its arguments and locals to ErrorReporter and rethrows.
 */
namespace App.Resources {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using DevComponents.AdvTree;
    using branolix.Common;
    using branolix.Common.Gui;
    using branolix.Common.Html;

    /// <summary>
    /// Defines a website project.
    /// </summary>
    public class WebsiteProject {
        #region Fields

        /// <summary>
        /// Tree control shown to the user. Its first top-level node is the project root returned by
        /// RootNode, and items added by AddPageNode or ReadXmlNode hang below it with a
        /// TreeNodeBase subtype stored in DataKey.
        /// </summary>
        private AdvTree tree;
        private MainForm mainForm;
        /// <summary>
        /// Current project state, normally changed through the State property so the ribbon is
        /// refreshed. CloseProject sets Anchor.Zero; CreateProject, SaveProject and LoadProject set
        /// Anchor.One; setters and tree edits set Anchor.Two.
        /// </summary>
        private Anchor state;
        private string projectName;
        /// <summary>
        /// Full path of the XML file that SaveProject writes. CreateProject derives
        /// projectDirectory from it, and that directory is the base for every node path combined in
        /// this class.
        /// </summary>
        private string projectFilePath;
        private string skinName;
        /// <summary>
        /// Chooses whether UpdateExclusionFile adds or strips its entries. ResolveOutputPath also
        /// reads it to decide whether pages with dynamic elements get the dynamic extension.
        /// </summary>
        private bool autoExcludeFiles;
        private string keywords;
        private string description;
        private string projectDirectory;
        /// <summary>
        /// Layout file of the project. GeneratePage reads each page's layout text and container
        /// list from it, and LoadProject replaces it only when a layout file exists in the skin
        /// directory.
        /// </summary>
        private ProjectFile layouts;
        /// <summary>
        /// Menu definitions stored under the menus element and looked up by label in RenderMenu.
        /// CreateProject replaces the list with an empty one, and LoadProject appends to that new
        /// list.
        /// </summary>
        private List<BaseRecord> menuEntries;
        private string remarks;
        /// <summary>
        /// Output-relative path of the last page GeneratePage wrote to disk. The worker sets it to
        /// null before each page and copies it into generatedFiles afterwards, so a page that
        /// returns early or throws adds nothing to that list.
        /// </summary>
        private string lastGeneratedFile;
        /// <summary>
        /// Target directory while background generation runs, and empty otherwise. The worker
        /// clears it after the loop ends, including when it stops on cancellation, and also in its
        /// failure handler.
        /// </summary>
        private string generatingTarget;

        /// <summary>
        /// The output-relative paths of the pages written by the last website generation.
        /// </summary>
        public List<string> generatedFiles = new List<string>();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <c>WebsiteProject</c> class.
        /// </summary>
        public WebsiteProject(AdvTree tree, MainForm mainForm) {
            // The field is assigned directly because the State setter calls
            // mainForm.UpdateRibbonState, and mainForm has not been stored yet at this point.
            state = Anchor.Zero;
            generatingTarget = string.Empty;
            this.mainForm = mainForm;
            this.tree = tree;
            remarks = string.Empty;
            // These handlers keep the disk in line with the tree. BeforeNodeDrop vetoes drops that
            // break the tree rules, and AfterNodeDrop moves the file or directory of the dropped
            // node.
            tree.AfterNodeDrop += new TreeDragDropEventHandler(Tree_AfterNodeDrop);
            tree.BeforeNodeDrop += new TreeDragDropEventHandler(Tree_BeforeNodeDrop);
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the project state.
        /// </summary>
        public Anchor State {
            get {
                try {
                    return state;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    // Every assignment refreshes the ribbon, even when the value does not change,
                    // so each setter that moves State to Anchor.Two also updates the ribbon.
                    state = value;
                    mainForm.UpdateRibbonState();
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the project file path.
        /// </summary>
        public string ProjectFilePath {
            get {
                try {
                    return projectFilePath;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the project directory.
        /// </summary>
        public string ProjectDirectory {
            get {
                try {
                    return projectDirectory;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets the project name.
        /// </summary>
        public string ProjectName {
            get {
                try {
                    return projectName;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    // Renaming changes only the field and the root node's text; the project file
                    // path and the directory stay as they are.
                    projectName = value;
                    // RootNode is null before CreateProject adds the root, so in that case only
                    // the field changes.
                    if (RootNode != null) {
                        RootNode.Text = projectName;
                    }
                    State = Anchor.Two;
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the main form that owns the project.
        /// </summary>
        public MainForm OwnerForm {
            get {
                try {
                    return mainForm;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets the skin name.
        /// </summary>
        public string SkinName {
            get {
                try {
                    return skinName;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    skinName = value;
                    State = Anchor.Two;
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets the project remarks.
        /// </summary>
        public string Remarks {
            get {
                try {
                    return remarks;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    // Unlike the other editable settings, remarks do not move State to Anchor.Two,
                    // so changing them alone does not refresh the ribbon.
                    remarks = value;
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the target directory of the website generation in progress.
        /// </summary>
        public string GeneratingTarget {
            get {
                try {
                    return generatingTarget;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets the layout file of the project.
        /// </summary>
        public ProjectFile Layouts {
            get {
                try {
                    return layouts;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    layouts = value;
                    State = Anchor.Two;
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets the menu entries of the project.
        /// </summary>
        public List<BaseRecord> MenuEntries {
            get {
                try {
                    return menuEntries;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    menuEntries = value;
                    State = Anchor.Two;
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether files are excluded automatically.
        /// </summary>
        public bool AutoExcludeFiles {
            get {
                try {
                    return autoExcludeFiles;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    autoExcludeFiles = value;
                    State = Anchor.Two;
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets the project keywords.
        /// </summary>
        public string Keywords {
            get {
                try {
                    return keywords;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    keywords = value;
                    State = Anchor.Two;
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets the project description.
        /// </summary>
        public string Description {
            get {
                try {
                    return description;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
            set {
                try {
                    description = value;
                    State = Anchor.Two;
                } catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the tree node of the project root.
        /// </summary>
        public Node RootNode {
            get {
                try {
                    // Returns the first top-level node, or null when the tree is empty, which is
                    // the case after CloseProject and before CreateProject.
                    if (tree.Nodes.Count >= 1) {
                        if (tree.Nodes[0] != null) {
                            return tree.Nodes[0];
                        }
                    }
                    return null;
                } catch (Exception ex) {
                    ErrorReporter.ReportGetError(ex, this);
                    throw;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Creates a new project.
        /// </summary>
        /// <param name="path">The project file or the directory that will hold it.</param>
        /// <param name="name">The project name.</param>
        public void CreateProject(string path, string name) {
            // Declared outside the try block so the error report can include the node even when a
            // later step fails.
            Node rootNode = null;
            try {
                // Closing first clears the tree and the page editors, so the new root becomes
                // tree.Nodes[0]. RootNode and the ReadXmlNode calls in LoadProject both rely on
                // that position.
                CloseProject();
                rootNode = new Node();
                rootNode.Text = projectName = name;
                // An existing file is taken as the project file itself, which is how LoadProject
                // passes its path. Anything else is treated as a directory, and the file name
                // becomes the project name plus the table's project extension.
                if (File.Exists(path)) {
                    projectFilePath = path;
                } else {
                    projectFilePath = Path.Combine(path, name + StringTable.ReadString(9083));
                }
                // Every node path in this class is later combined with this directory.
                projectDirectory = Path.GetDirectoryName(projectFilePath);
                rootNode.ImageIndex = 0;
                tree.Nodes.Add(rootNode);
                // These fields are reset here rather than in CloseProject. A new project therefore
                // starts with no menus, an empty layout file, the table's default skin name and
                // automatic exclusion switched off.
                remarks = string.Empty;
                menuEntries = new List<BaseRecord>();
                layouts = new ProjectFile();
                skinName = StringTable.ReadString(203363);
                autoExcludeFiles = false;
                // A freshly created project starts in Anchor.One, the same value that a completed
                // save sets.
                State = Anchor.One;
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, path, name, rootNode);
                throw;
            }
        }

        /// <summary>
        /// Closes the editor windows and clears the project.
        /// </summary>
        public void CloseProject() {
            // Every MDI child is cast to EditorFormBase, so any other form type among them raises
            // InvalidCastException. Only page editors and IntegerOptionPanel windows are closed;
            // other editors stay open.
            EditorFormBase editor = null;
            try {
                // MdiChildren returns an array, so closing forms inside the loop does not change
                // the sequence being iterated.
                foreach (Form form in mainForm.MdiChildren) {
                    editor = (EditorFormBase)form;
                    if (editor is ContentElementEditorForm || editor is IntegerOptionPanel) {
                        form.Close();
                    }
                }
                // Remarks, menu entries and layouts keep their values here; CreateProject replaces
                // them when the next project starts.
                tree.Nodes.Clear();
                projectName = projectFilePath = skinName = keywords = description = string.Empty;
                autoExcludeFiles = false;
                // Setting State through the property refreshes the ribbon to match the empty
                // project.
                State = Anchor.Zero;
            } catch (Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, editor);
                throw;
            }
        }

        /// <summary>
        /// Adds or removes the generated-file entries in the exclusion file.
        /// </summary>
        public void UpdateExclusionFile() {
            string exclusionFilePath = null, exclusionText = null;
            try {
                // The exclusion file sits directly in the project directory under the table's file
                // name.
                exclusionFilePath = Path.Combine(ProjectDirectory, StringTable.ReadString(203370));
                exclusionText = string.Empty;
                // With automatic exclusion on, each of the three entries is appended only when the
                // text does not already contain it, so repeated calls add no duplicates. The file
                // is created when it is missing.
                if (autoExcludeFiles) {
                    if (File.Exists(exclusionFilePath)) {
                        // Reading and writing both use ASCII, so any character outside ASCII in an
                        // existing file comes back as a question mark after the rewrite.
                        exclusionText = File.ReadAllText(exclusionFilePath, Encoding.ASCII);
                    }
                    if (!exclusionText.Contains(StringTable.ReadString(203389))) {
                        exclusionText += StringTable.ReadString(203389);
                    }
                    if (!exclusionText.Contains(StringTable.ReadString(203424))) {
                        exclusionText += StringTable.ReadString(203424);
                    }
                    if (!exclusionText.Contains(StringTable.ReadString(203453))) {
                        exclusionText += StringTable.ReadString(203453);
                    }
                    File.WriteAllText(exclusionFilePath, exclusionText, Encoding.ASCII);
                    // When FindNode returns nothing for the table path, a file node labeled with
                    // the exclusion file's name is added below the root, so the file appears in
                    // the tree.
                    if (FindNode(StringTable.ReadString(203526)) == null) {
                        AddPageNode(RootNode, StringTable.ReadString(203547), StringTable.ReadString(203370));
                        return;
                    }
                } else if (File.Exists(exclusionFilePath)) {
                    if (File.Exists(exclusionFilePath)) {
                        exclusionText = File.ReadAllText(exclusionFilePath, Encoding.ASCII);
                    }
                    if (exclusionText.Contains(StringTable.ReadString(203389))) {
                        exclusionText = exclusionText.Replace(StringTable.ReadString(203389), string.Empty);
                    }
                    if (exclusionText.Contains(StringTable.ReadString(203424))) {
                        exclusionText = exclusionText.Replace(StringTable.ReadString(203424), string.Empty);
                    }
                    if (exclusionText.Contains(StringTable.ReadString(203453))) {
                        exclusionText = exclusionText.Replace(StringTable.ReadString(203453), string.Empty);
                    }
                    File.WriteAllText(exclusionFilePath, exclusionText, Encoding.ASCII);
                }
            } catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, exclusionFilePath, exclusionText);
                throw;
            }
        }

        /// <summary>
        /// Saves the project.
        /// </summary>
        /// <returns>Value which indicates success.</returns>
        public bool SaveProject() {
            // All locals are declared before the try block so the outer catch can pass their last
            // values to ErrorReporter, which shows how far the save got before it failed.
            XmlDocument document = null;
            XmlNode projectNode = null, settingsNode = null, treeXmlNode = null, nameNode = null, skinNode = null,
            descriptionNode = null, keywordsNode = null, autoExcludeNode = null, remarksNode = null, menusNode = null;
            BaseRecord entry = null;
            string entryType = null;
            XmlNode entryNode = null;
            XmlAttribute typeAttribute = null, labelAttribute = null;
            XmlNode itemsNode = null;
            ItemRecord item = null;
            XmlNode itemNode = null;
            XmlAttribute enabledAttribute = null, titleAttribute = null, descriptionAttribute = null,
            authorAttribute = null, versionAttribute = null, urlAttribute = null;
            XmlNode widthNode = null, heightNode = null, endpointNode = null, firstGroupNode = null, proxyHostNode = null,
            namespaceNode = null, secondGroupNode = null, passwordNode = null, tokenNode = null, thirdGroupNode = null,
            apiKeyNode = null, regionNode = null, notesNode = null;
            MemoryStream memoryStream = null;
            XmlTextWriter xmlTextWriter = null;
            Node topLevelNode = null;
            string treeXml = null;
            XmlTextWriter writer = null;
            Exception saveError = null;
            try {
                try {
                    // The inner try turns any failure while building or writing the document into
                    // a message box and a false return. The outer catch only receives failures
                    // that happen inside that error handling.
                    document = new XmlDocument();
                    XmlDeclaration declaration = document.CreateXmlDeclaration(StringTable.ReadString(77944), StringTable.ReadString(8926), StringTable.ReadString(203568));
                    // Document shape: a project element holding a settings element (name, skin,
                    // description, keywords, automatic exclusion, remarks), then the tree element,
                    // then the menus element, in that order.
                    projectNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203573), string.Empty);
                    settingsNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(9456), string.Empty);
                    treeXmlNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203612), string.Empty);
                    nameNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(20590), string.Empty);
                    nameNode.InnerText = projectName;
                    skinNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203623), string.Empty);
                    skinNode.InnerText = skinName;
                    descriptionNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203656), string.Empty);
                    descriptionNode.InnerText = description;
                    keywordsNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203691), string.Empty);
                    keywordsNode.InnerText = keywords;
                    autoExcludeNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203704), string.Empty);
                    // bool.ToString gives True or False, which Convert.ToBoolean in LoadProject
                    // reads back.
                    autoExcludeNode.InnerText = autoExcludeFiles.ToString();
                    remarksNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203741), string.Empty);
                    remarksNode.InnerText = remarks;
                    settingsNode.AppendChild(nameNode);
                    settingsNode.AppendChild(skinNode);
                    settingsNode.AppendChild(descriptionNode);
                    settingsNode.AppendChild(keywordsNode);
                    settingsNode.AppendChild(autoExcludeNode);
                    settingsNode.AppendChild(remarksNode);
                    projectNode.AppendChild(settingsNode);
                    projectNode.AppendChild(treeXmlNode);

                    menusNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203790), string.Empty);
                    // Each menu entry becomes one element with a type attribute and a label
                    // attribute. LoadProject maps the type back to a class and treats any type
                    // other than the two it tests as WindowSettings.
                    foreach (BaseRecord record in MenuEntries) {
                        entry = record;
                        // The default type name is the one LoadProject turns into a NamedRecord;
                        // LocalSettings and WindowSettings get their own names.
                        entryType = StringTable.ReadString(203821);
                        if (entry is LocalSettings) {
                            entryType = StringTable.ReadString(203834);
                        } else if (entry is WindowSettings) {
                            entryType = StringTable.ReadString(203843);
                        }
                        entryNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203864), string.Empty);
                        typeAttribute = document.CreateAttribute(StringTable.ReadString(73527));
                        typeAttribute.Value = entryType;
                        entryNode.Attributes.Append(typeAttribute);
                        labelAttribute = document.CreateAttribute(StringTable.ReadString(20590));
                        labelAttribute.Value = entry.Label;
                        entryNode.Attributes.Append(labelAttribute);

                        // LocalSettings and NamedRecord entries carry a list of items, each with
                        // enabled, title, description, author, version and URL attributes.
                        // WindowSettings stores Width and Height as child elements instead.
                        if (entry is LocalSettings || entry is NamedRecord) {
                            itemsNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203893), string.Empty);
                            entryNode.AppendChild(itemsNode);
                            foreach (ItemRecord record1 in entry.Entries) {
                                item = record1;
                                itemNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203904), string.Empty);
                                enabledAttribute = document.CreateAttribute(StringTable.ReadString(203913));
                                enabledAttribute.Value = item.IsEnabled.ToString();
                                itemNode.Attributes.Append(enabledAttribute);
                                titleAttribute = document.CreateAttribute(StringTable.ReadString(20590));
                                titleAttribute.Value = item.Title;
                                itemNode.Attributes.Append(titleAttribute);
                                descriptionAttribute = document.CreateAttribute(StringTable.ReadString(10559));
                                descriptionAttribute.Value = item.Description;
                                itemNode.Attributes.Append(descriptionAttribute);
                                authorAttribute = document.CreateAttribute(StringTable.ReadString(70967));
                                authorAttribute.Value = item.Author;
                                itemNode.Attributes.Append(authorAttribute);
                                versionAttribute = document.CreateAttribute(StringTable.ReadString(203934));
                                versionAttribute.Value = item.Version;
                                itemNode.Attributes.Append(versionAttribute);
                                urlAttribute = document.CreateAttribute(StringTable.ReadString(203949));
                                urlAttribute.Value = item.Url;
                                itemNode.Attributes.Append(urlAttribute);
                                itemsNode.AppendChild(itemNode);
                            }
                        } else if (entry is WindowSettings) {
                            widthNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203968), string.Empty);
                            widthNode.InnerText = (entry as WindowSettings).Width.ToString();
                            entryNode.AppendChild(widthNode);
                            heightNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(203989), string.Empty);
                            heightNode.InnerText = (entry as WindowSettings).Height.ToString();
                            entryNode.AppendChild(heightNode);
                        }

                        // ServerSettings entries store their seven template strings as CDATA, so
                        // markup in a template is kept as text and not parsed as XML. Endpoint is
                        // stored directly; the other six sit two each in three group elements, and
                        // their inner element names repeat from group to group.
                        if (entry is ServerSettings) {
                            endpointNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(204006), string.Empty);
                            AppendCData(document, endpointNode, (entry as ServerSettings).Endpoint);
                            entryNode.AppendChild(endpointNode);
                            firstGroupNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(204023), string.Empty);
                            entryNode.AppendChild(firstGroupNode);
                            proxyHostNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(30455), string.Empty);
                            AppendCData(document, proxyHostNode, (entry as ServerSettings).ProxyHost);
                            firstGroupNode.AppendChild(proxyHostNode);
                            namespaceNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(204040), string.Empty);
                            AppendCData(document, namespaceNode, (entry as ServerSettings).Namespace);
                            firstGroupNode.AppendChild(namespaceNode);
                            secondGroupNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(204053), string.Empty);
                            entryNode.AppendChild(secondGroupNode);
                            passwordNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(30455), string.Empty);
                            AppendCData(document, passwordNode, (entry as ServerSettings).Password);
                            secondGroupNode.AppendChild(passwordNode);
                            tokenNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(204040), string.Empty);
                            AppendCData(document, tokenNode, (entry as ServerSettings).Token);
                            secondGroupNode.AppendChild(tokenNode);
                            thirdGroupNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(204080), string.Empty);
                            entryNode.AppendChild(thirdGroupNode);
                            apiKeyNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(30455), string.Empty);
                            AppendCData(document, apiKeyNode, (entry as ServerSettings).ApiKey);
                            thirdGroupNode.AppendChild(apiKeyNode);
                            regionNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(204040), string.Empty);
                            AppendCData(document, regionNode, (entry as ServerSettings).Region);
                            thirdGroupNode.AppendChild(regionNode);
                        } else {
                            notesNode = document.CreateNode(XmlNodeType.Element, StringTable.ReadString(204105), string.Empty);
                            AppendCData(document, notesNode, (entry as NamedRecord).Notes);
                            entryNode.AppendChild(notesNode);
                        }
                        menusNode.AppendChild(entryNode);
                    }
                    projectNode.AppendChild(menusNode);

                    // The tree is written by a separate XmlTextWriter into memory and then
                    // assigned as InnerXml. Its encoding writes no byte-order mark, so
                    // Encoding.UTF8.GetString does not put a U+FEFF character in front of the
                    // fragment.
                    memoryStream = new MemoryStream();
                    xmlTextWriter = new XmlTextWriter(memoryStream, new NoBomUtf8Encoding());
                    xmlTextWriter.WriteStartElement(StringTable.ReadString(204114));
                    // Only the children of each top-level node are written, not the root itself.
                    // LoadProject recreates the root through CreateProject and reads the stored
                    // nodes into it.
                    foreach (Node node in tree.Nodes) {
                        topLevelNode = node;
                        WriteXmlNodes(topLevelNode.Nodes, xmlTextWriter);
                    }
                    xmlTextWriter.WriteEndElement();
                    xmlTextWriter.Close();

                    treeXml = Encoding.UTF8.GetString(memoryStream.ToArray());
                    treeXmlNode.InnerXml = treeXml;
                    document.AppendChild(projectNode);

                    // The writer is closed in the finally block, so the project file is released
                    // even when Save throws.
                    writer = new XmlTextWriter(projectFilePath, Encoding.UTF8);
                    try {
                        writer.Formatting = Formatting.Indented;
                        document.Save(writer);
                    } finally {
                        writer.Close();
                    }

                    // Only a completed save reaches Anchor.One.
                    State = Anchor.One;
                    return true;
                } catch (Exception ex) {
                    saveError = ex;
                    TaskDialog.MessageBox(mainForm, Application.ProductName, ImageResources.strErrorSaveProject,
                    ImageResources.strErrorSaveProjectDescription + StringTable.ReadString(125714) + saveError.Message + StringTable.ReadString(204131),
                    eTaskDialogButtons.OK, eSysIcons.Error);
                    return false;
                }
            } catch (Exception ex) {
                ErrorReporter.ReportStateError(ex, this, document, projectNode, settingsNode, treeXmlNode, nameNode, skinNode,
                descriptionNode, keywordsNode, autoExcludeNode, remarksNode, menusNode, entry, entryType, entryNode,
                typeAttribute, labelAttribute, itemsNode, item, itemNode, enabledAttribute, titleAttribute, descriptionAttribute,
                authorAttribute, versionAttribute, urlAttribute, widthNode, heightNode, endpointNode, firstGroupNode, proxyHostNode,
                namespaceNode, secondGroupNode, passwordNode, tokenNode, thirdGroupNode, apiKeyNode, regionNode, notesNode,
                memoryStream, xmlTextWriter, topLevelNode, treeXml, writer, saveError);
                throw;
            }
        }

        /// <summary>
        /// Opens the project of the specified file.
        /// </summary>
        /// <param name="filePath">The project file.</param>
        /// <returns>Value which indicates success.</returns>
        public bool LoadProject(string filePath) {
            XmlDocument document = null;
            XmlNode nameNode = null, treeRootNode = null, skinNode = null, descriptionNode = null, keywordsNode = null,
            autoExcludeNode = null, remarksNode = null;
            XmlNodeList menuXmlNodes = null;
            XmlNode menuXmlNode = null;
            BaseRecord entry = null;
            XmlNode itemXmlNode = null;
            ItemRecord item = null;
            int index = 0;
            string layoutFilePath = null;
            Exception loadError = null;
            try {
                try {
                    document = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the
                    // project file refers to.
                    document.XmlResolver = null;
                    document.Load(filePath);
                    // The name element is required. If it is missing, nameNode is null,
                    // CreateProject's argument throws, and the catch closes the half-opened
                    // project and reports the failure.
                    nameNode = document.SelectSingleNode(StringTable.ReadString(204136));
                    treeRootNode = document.SelectSingleNode(StringTable.ReadString(204197));
                    // CreateProject closes any open project, adds the root and resets the fields
                    // to defaults. Each optional setting below therefore replaces a default only
                    // when its element exists.
                    CreateProject(filePath, nameNode.InnerText);

                    skinNode = document.SelectSingleNode(StringTable.ReadString(204268));
                    if (skinNode != null) {
                        skinName = skinNode.InnerText;
                    }
                    descriptionNode = document.SelectSingleNode(StringTable.ReadString(204353));
                    if (descriptionNode != null) {
                        description = descriptionNode.InnerText;
                    }
                    keywordsNode = document.SelectSingleNode(StringTable.ReadString(204440));
                    if (keywordsNode != null) {
                        keywords = keywordsNode.InnerText;
                    }
                    autoExcludeNode = document.SelectSingleNode(StringTable.ReadString(204505));
                    if (autoExcludeNode != null) {
                        // Convert.ToBoolean accepts True or False in any letter case; any other
                        // text throws and aborts the whole load.
                        autoExcludeFiles = Convert.ToBoolean(autoExcludeNode.InnerText);
                    }
                    remarksNode = document.SelectSingleNode(StringTable.ReadString(204594));
                    if (remarksNode != null) {
                        remarks = remarksNode.InnerText;
                    }

                    menuXmlNodes = document.SelectNodes(StringTable.ReadString(204695));
                    // The type attribute picks the record class. Any value other than the
                    // NamedRecord and LocalSettings names becomes WindowSettings, and a missing
                    // type attribute throws.
                    foreach (XmlNode xmlNode in menuXmlNodes) {
                        menuXmlNode = xmlNode;
                        string entryType = menuXmlNode.Attributes[StringTable.ReadString(73527)].Value;
                        if (entryType == StringTable.ReadString(203821)) {
                            entry = new NamedRecord();
                        } else if (entryType == StringTable.ReadString(203834)) {
                            entry = new LocalSettings();
                        } else {
                            entry = new WindowSettings();
                        }
                        entry.Label = menuXmlNode.Attributes[StringTable.ReadString(20590)].Value;

                        // All item attributes are required. A missing one makes the Attributes
                        // indexer return null, and reading its Value throws.
                        if (entry is LocalSettings || entry is NamedRecord) {
                            foreach (XmlNode xmlItem in menuXmlNode.SelectNodes(StringTable.ReadString(204798))) {
                                itemXmlNode = xmlItem;
                                item = new ItemRecord();
                                item.Title = itemXmlNode.Attributes[StringTable.ReadString(20590)].Value;
                                item.Description = itemXmlNode.Attributes[StringTable.ReadString(10559)].Value;
                                item.IsEnabled = Convert.ToBoolean(itemXmlNode.Attributes[StringTable.ReadString(203913)].Value);
                                item.Author = itemXmlNode.Attributes[StringTable.ReadString(70967)].Value;
                                item.Version = itemXmlNode.Attributes[StringTable.ReadString(203934)].Value;
                                item.Url = itemXmlNode.Attributes[StringTable.ReadString(203949)].Value;
                                entry.Entries.Add(item);
                            }
                        } else if (entry is WindowSettings) {
                            (entry as WindowSettings).Width = Convert.ToInt32(menuXmlNode.SelectSingleNode(StringTable.ReadString(203968)).InnerText);
                            (entry as WindowSettings).Height = Convert.ToInt32(menuXmlNode.SelectSingleNode(StringTable.ReadString(203989)).InnerText);
                        }

                        // ReadCData returns empty text when an element holds no CDATA, but it
                        // throws when SelectSingleNode finds no element and passes null.
                        if (entry is ServerSettings) {
                            (entry as ServerSettings).Endpoint = ReadCData(menuXmlNode.SelectSingleNode(StringTable.ReadString(204006)));
                            (entry as ServerSettings).ProxyHost = ReadCData(menuXmlNode.SelectSingleNode(StringTable.ReadString(204819)));
                            (entry as ServerSettings).Namespace = ReadCData(menuXmlNode.SelectSingleNode(StringTable.ReadString(204852)));
                            (entry as ServerSettings).Password = ReadCData(menuXmlNode.SelectSingleNode(StringTable.ReadString(204883)));
                            (entry as ServerSettings).Token = ReadCData(menuXmlNode.SelectSingleNode(StringTable.ReadString(204926)));
                            (entry as ServerSettings).ApiKey = ReadCData(menuXmlNode.SelectSingleNode(StringTable.ReadString(204967)));
                            (entry as ServerSettings).Region = ReadCData(menuXmlNode.SelectSingleNode(StringTable.ReadString(205008)));
                        } else {
                            (entry as NamedRecord).Notes = ReadCData(menuXmlNode.SelectSingleNode(StringTable.ReadString(204105)));
                        }
                        // Entries are appended to the list CreateProject just created, in the
                        // order they appear in the file.
                        menuEntries.Add(entry);
                    }

                    // Stored top-level elements become children of the root that CreateProject
                    // added; ReadXmlNode recurses for deeper levels.
                    for (index = 0; index < treeRootNode.ChildNodes.Count; index++) {
                        ReadXmlNode(treeRootNode.ChildNodes[index], tree.Nodes[0]);
                    }
                    // UpdateNodeEnabled disables nodes whose file or directory is missing. The
                    // load still succeeds, and only a warning is shown.
                    if (!UpdateNodeEnabled(RootNode)) {
                        TaskDialog.MessageBox(mainForm, Application.ProductName,
                        ImageResources.strProjectIntegrityError,
                        ImageResources.strProjectIntegrityErrorDescription, eTaskDialogButtons.OKCancel, eSysIcons.Warning);
                    }
                    tree.ExpandAll();

                    // The layout file is looked up inside the project's skin directory. When it is
                    // absent, Layouts stays the empty ProjectFile from CreateProject.
                    layoutFilePath = Path.Combine(Path.Combine(ProjectDirectory, SkinName), StringTable.ReadString(205047));
                    if (File.Exists(layoutFilePath)) {
                        Layouts = new ProjectFile();
                        Layouts.Load(layoutFilePath);
                    }

                    // Setting Anchor.One last overrides the Anchor.Two that the Layouts setter may
                    // have set, so a freshly loaded project starts unchanged.
                    State = Anchor.One;
                    return true;
                } catch (Exception ex) {
                    loadError = ex;
                    // CloseProject resets the tree and the fields, so a failed load leaves no
                    // partial project behind before the error is shown.
                    CloseProject();
                    TaskDialog.MessageBox(mainForm, Application.ProductName, ImageResources.strErrorLoadProject,
                    ImageResources.strErrorLoadProjectDescription + StringTable.ReadString(9316) + loadError.Message + StringTable.ReadString(204131),
                    eTaskDialogButtons.OK, eSysIcons.Error);
                    return false;
                }
            } catch (Exception ex) {
                ErrorReporter.ReportStateError(ex, this, filePath, document, nameNode, treeRootNode, skinNode, descriptionNode,
                keywordsNode, autoExcludeNode, remarksNode, menuXmlNodes, menuXmlNode, entry, itemXmlNode, item, index,
                layoutFilePath, loadError);
                throw;
            }
        }

        /// <summary>
        /// Converts a name to a web file name.
        /// </summary>
        /// <param name="name">The initial name.</param>
        /// <param name="addExtension">Value indicating whether to append the web file extension.</param>
        /// <returns>The converted file name.</returns>
        public static string ToUrlFileName(string name, bool addExtension) {
            char whitespaceReplacement = '\0';
            try {
                whitespaceReplacement = '_';
                // Spaces are replaced with an underscore unless the whitespace setting is
                // non-empty, in which case only its first character is used and any further
                // characters are ignored.
                if (branolix.Webarchitect.Properties.Settings.Default.DefaultUrlWhitespaceReplacement.Length > 0) {
                    whitespaceReplacement = branolix.Webarchitect.Properties.Settings.Default.DefaultUrlWhitespaceReplacement[0];
                }
                // Example: "  My Page " becomes "My_Page" after trimming and replacing, then
                // "my_page" after lowercasing, before the table's regular expressions run. Only
                // the space character is replaced here; tabs and other whitespace are left to the
                // expressions.
                name = name.Trim().Replace(' ', whitespaceReplacement);
                name = name.ToLower();
                // The six replacements run in this order, each on the result of the previous one;
                // the last two delete whatever their patterns match.
                name = Regex.Replace(name, StringTable.ReadString(205094), StringTable.ReadString(205097));
                name = Regex.Replace(name, StringTable.ReadString(205102), StringTable.ReadString(205105));
                name = Regex.Replace(name, StringTable.ReadString(205110), StringTable.ReadString(205113));
                name = Regex.Replace(name, StringTable.ReadString(205118), StringTable.ReadString(205121));
                name = Regex.Replace(name, StringTable.ReadString(205126), string.Empty);
                name = Regex.Replace(name, StringTable.ReadString(205139), string.Empty);
                // The extension is appended only when the name does not already end with it, so no
                // name gets it twice. The check is case-sensitive, but the name is lowercase by
                // this point.
                if (addExtension) {
                    if (!name.EndsWith(StringTable.ReadString(9100))) {
                        name += StringTable.ReadString(9100);
                    }
                }
                return name;
            } catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, name, addExtension, whitespaceReplacement);
                throw;
            }
        }

        /// <summary>
        /// Removes the web file extension.
        /// </summary>
        /// <param name="name">The web file name.</param>
        /// <returns>The name without the extension.</returns>
        public static string StripExtension(string name) {
            try {
                // Only the table's web extension is removed, and only at the very end, using a
                // case-sensitive comparison; any other name comes back unchanged.
                if (name.EndsWith(StringTable.ReadString(9100))) {
                    return name.Remove(name.Length - StringTable.ReadString(9100).Length);
                }
                return name;
            } catch (Exception ex) {
                ErrorReporter.ReportGetError(ex, name);
                throw;
            }
        }

        /// <summary>
        /// Adds a new node to the project tree.
        /// </summary>
        /// <param name="parent">The selected node.</param>
        /// <param name="type">The node type.</param>
        /// <param name="name">The node name.</param>
        /// <returns>The new node.</returns>
        public Node AddPageNode(Node parent, string type, string name) {
            Node parentNode = null;
            string title = null;
            TreeNodeBase item = null;
            Node newNode = null;
            try {
                title = string.Empty;
                // For web pages, the given name is the page title. The node shows that title,
                // while its label, which node paths and file names use, becomes
                // ToUrlFileName(name, true). Example: "About Us" is shown as typed but labeled in
                // URL form with the extension.
                if (type == StringTable.ReadString(205170)) {
                    title = name;
                    name = ToUrlFileName(name, true);
                }
                // CreateNodeData throws for an unknown type name, so in that case nothing is added
                // to the tree.
                item = CreateNodeData(type, name);
                newNode = new Node();
                item.TreeItem = newNode;
                if (item is WebPage) {
                    ((WebPage)item).Title = title;
                    newNode.Text = title;
                } else {
                    newNode.Text = item.Label;
                }
                newNode.ImageIndex = GetImageIndex(item);
                newNode.DataKey = item;
                // When the selected node is a web page or a file node, the new node is added to
                // that node's parent and becomes its sibling; otherwise it is added under the
                // selected node.
                if (parent.DataKey is WebPage || parent.DataKey is FolderNode) {
                    parentNode = parent.Parent;
                } else {
                    parentNode = parent;
                }
                parentNode.Nodes.Add(newNode);
                parentNode.Expand();
                // Only the tree changes here; this method creates no file on disk.
                State = Anchor.Two;
                return newNode;
            } catch (Exception ex) {
                ErrorReporter.ReportNodeError(ex, this, parent, type, name, parentNode, title, item, newNode);
                throw;
            }
        }

        /// <summary>
        /// Deletes the file node that belongs to the specified path.
        /// </summary>
        /// <param name="path">The absolute or project-relative path.</param>
        public void RevealPath(string path) {
            string relativePath = null;
            Node node = null;
            try {
                relativePath = path;
                // A rooted path inside the project directory, compared case-insensitively, is cut
                // down to its project-relative part. A rooted path elsewhere stays rooted and is
                // then looked up as it is.
                if (Path.IsPathRooted(relativePath)) {
                    if (relativePath.ToLower().StartsWith(ProjectDirectory.ToLower())) {
                        relativePath = relativePath.Substring(ProjectDirectory.Length);
                    }
                }
                node = FindNode(relativePath);
                if (node != null) {
                    // Only file nodes are removed, and DeleteNode also deletes their file from
                    // disk.
                    if (node.DataKey is FolderNode) {
                        DeleteNode(node);
                    }
                }
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, path, relativePath, node);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the file is part of the project tree and adds it when its folder is known.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <returns>Value indicating whether the file has a node.</returns>
        public bool PageFileExists(string path) {
            string directory = null;
            Node folderNode = null, child = null;
            try {
                directory = Path.GetDirectoryName(path);
                // A rooted directory outside the project directory returns false without touching
                // the tree.
                if (Path.IsPathRooted(directory)) {
                    if (directory.ToLower().StartsWith(ProjectDirectory.ToLower())) {
                        directory = directory.Substring(ProjectDirectory.Length);
                    } else {
                        return false;
                    }
                }
                folderNode = FindNode(directory + StringTable.ReadString(11031));
                if (folderNode != null) {
                    // Only file nodes count as a match; a web page with the same name does not.
                    foreach (Node node in folderNode.Nodes) {
                        child = node;
                        if (child.DataKey is FolderNode) {
                            if ((child.DataKey as FolderNode).Label == Path.GetFileName(path)) {
                                return true;
                            }
                        }
                    }
                    // AddPageNode returns the new node or throws, so once the directory's node is
                    // found the result is either true or an exception. False comes only from an
                    // unknown or outside directory.
                    return AddPageNode(folderNode, StringTable.ReadString(203547), Path.GetFileName(path)) != null;
                }
                return false;
            } catch (Exception ex) {
                ErrorReporter.ReportLookupError(ex, this, path, directory, folderNode, child);
                throw;
            }
        }

        /// <summary>
        /// Deletes the file of the project node and removes the node.
        /// </summary>
        /// <param name="node">The node to delete.</param>
        public void DeleteNode(Node node) {
            string filePath = null;
            Exception deleteError = null;
            try {
                // Nodes without a parent, such as the root, and nodes whose parent is the tree's
                // display root are left alone without any message.
                if (node.Parent != null) {
                    if (node.Parent != tree.DisplayRootNode) {
                        try {
                            filePath = Path.Combine(ProjectDirectory, GetNodePath(node));
                            // A directory is deleted with its whole contents; anything else is
                            // deleted as a file. File.Delete does not throw for a missing file, so
                            // a disabled node can still be removed.
                            if (Directory.Exists(filePath)) {
                                Directory.Delete(filePath, true);
                            } else {
                                File.Delete(filePath);
                            }
                            // The node is removed only after the disk deletion succeeded. On
                            // failure the message box is shown and the tree keeps the node.
                            node.Parent.Nodes.Remove(node);
                            State = Anchor.Two;
                            tree.SelectedNode = RootNode;
                        } catch (Exception deleteException) {
                            deleteError = deleteException;
                            TaskDialog.MessageBox(mainForm, Application.ProductName, ImageResources.strErrorDeletePage,
                            ImageResources.strErrorDeletePageDescription + StringTable.ReadString(9316) + deleteError.Message + StringTable.ReadString(204131),
                            eTaskDialogButtons.OK, eSysIcons.Error);
                        }
                    }
                }
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, node, filePath, deleteError);
                throw;
            }
        }

        /// <summary>
        /// Gets the project-relative path of the node.
        /// </summary>
        /// <param name="node">The project node.</param>
        /// <returns>The path of the node beginning right after the project root.</returns>
        public string GetNodePath(Node node) {
            string path = null;
            Node current = null;
            int level = 0;
            try {
                path = string.Empty;
                current = node;
                // Walks up as many parents as the node's level, putting each label and the
                // separator in front of the path, so the root at level 0 contributes nothing.
                // Example: page "b.html" in folder "a" gives "a", S, "b.html", S, where S is the
                // table separator.
                level = node.Level;
                for (; level > 0; level--) {
                    path = (current.DataKey as TreeNodeBase).Label + StringTable.ReadString(20669) + path;
                    current = current.Parent;
                }
                // TrimEnd works on characters, so any trailing characters found in the separator
                // string are removed. The root gives an empty string, which Path.Combine turns
                // into the project directory itself.
                path = path.TrimEnd(StringTable.ReadString(20669).ToCharArray());
                return path;
            } catch (Exception ex) {
                ErrorReporter.ReportLookupError(ex, this, node, path, current, level);
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the node is the project root node.
        /// </summary>
        public bool IsRootNode(Node node) {
            try {
                // Reference comparison with the current first top-level node; a null node counts
                // as the root only when the tree is empty.
                return RootNode == node;
            } catch (Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, node);
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the node has no page editor: anything but a web page.
        /// </summary>
        public bool IsNonEditorNode(Node node) {
            // A null node counts as a node without a page editor.
            return node == null || !(node.DataKey is WebPage);
        }

        /// <summary>
        /// Gets a value indicating whether the node is an item whose visibility can be changed;
        /// a disabled node (its file is missing) only when allowDisabled is set.
        /// </summary>
        public bool CanBeProcessed(Node node, bool allowDisabled) {
            // Nodes whose DataKey is not an ExpandableNodeBase, including the root, which has no
            // DataKey, are never processed; disabled nodes pass only when allowDisabled is set.
            return node != null && node.DataKey is ExpandableNodeBase && (allowDisabled || node.Enabled);
        }

        /// <summary>
        /// Gets the node for the project-relative path.
        /// </summary>
        public Node FindNode(string path) {
            string[] parts = null;
            Node current = null;
            bool found = false;
            int index = 0;
            Node child = null;
            try {
                // Splitting on every character of the separator string and dropping empty parts
                // makes leading, trailing and doubled separators harmless. An empty path gives no
                // parts and returns the root.
                parts = path.Split(StringTable.ReadString(205193).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // With an empty tree, current is null, and any non-empty path throws when its
                // child nodes are read.
                current = RootNode;
                for (index = 0; index < parts.Length; index++) {
                    found = false;
                    // Each part must equal a child label exactly, including letter case; with
                    // duplicate labels, the first child in tree order wins. A part with no match
                    // returns null, so callers that dereference the result, such as
                    // ResolveOutputPath and RenderMenu, throw for unknown paths.
                    foreach (Node node in current.Nodes) {
                        child = node;
                        if ((child.DataKey as TreeNodeBase).Label == parts[index]) {
                            current = child;
                            found = true;
                            break;
                        }
                        if (index == parts.Length - 1) {
                            if (child.DataKey is WebPage) {
                                if ((child.DataKey as WebPage).Label == parts[index]) {
                                    current = child;
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!found) {
                        return null;
                    }
                }
                return current;
            } catch (Exception ex) {
                ErrorReporter.ReportSearchError(ex, this, path, parts, current, found, index, child);
                throw;
            }
        }

        /// <summary>
        /// Enables each node whose file or directory exists and disables the others.
        /// </summary>
        /// <param name="node">The node to check together with its children.</param>
        /// <returns>Value indicating whether all files and directories exist.</returns>
        public bool UpdateNodeEnabled(Node node) {
            string filePath = null;
            bool allFound = false;
            int index = 0;
            try {
                filePath = Path.Combine(ProjectDirectory, GetNodePath(node));
                allFound = true;
                // Web pages and file nodes must exist as files, text nodes and special nodes as
                // directories. Other nodes, such as the root without data, keep their Enabled
                // value and do not affect the result.
                if (node.DataKey is WebPage || node.DataKey is FolderNode) {
                    if (!File.Exists(filePath)) {
                        node.Enabled = false;
                        allFound = false;
                    } else {
                        node.Enabled = true;
                    }
                } else if (node.DataKey is TextNode || node.DataKey is SpecialNode) {
                    if (!Directory.Exists(filePath)) {
                        node.Enabled = false;
                        allFound = false;
                    } else {
                        node.Enabled = true;
                    }
                }
                for (index = 0; index < node.Nodes.Count; index++) {
                    // The compound &= always evaluates the recursive call, so every descendant is
                    // updated even after something missing has been found. The result is true only
                    // when nothing in the subtree is missing.
                    allFound &= UpdateNodeEnabled(node.Nodes[index]);
                }
                return allFound;
            } catch (Exception ex) {
                ErrorReporter.ReportLookupError(ex, this, node, filePath, allFound, index);
                throw;
            }
        }

        /// <summary>
        /// Generates the HTML of a page from its layout and content elements.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="targetDirectory">The directory that receives the page.</param>
        /// <param name="outputRoot">The root directory of the generated website.</param>
        /// <param name="saveToFile">Value indicating whether to write the page file.</param>
        /// <param name="reloadFromDisk">Value indicating whether to load the page from its project file first.</param>
        /// <returns>The generated HTML.</returns>
        public string GeneratePage(WebPage page, string targetDirectory, string outputRoot, bool saveToFile, bool reloadFromDisk) {
            WebPage source = null;
            string extension = null, fileName = null, html = null;
            Encoding encoding = null;
            ActiproSoftware.SyntaxEditor.LineTerminator lineTerminator = default(ActiproSoftware.SyntaxEditor.LineTerminator);
            PageResources resources = null;
            List<ResourceEntry> entries = null;
            bool isScript = false;
            int[] range = null;
            string descriptionTag = null;
            HtmlAgilityPack.HtmlDocument descriptionDocument = null;
            HtmlAgilityPack.HtmlNode descriptionNode = null;
            int headIndex = 0;
            string keywordsMarkup = null, headMarkup = null;
            List<string> prePageCode = null, headCode = null;
            ResourceEntry entry = null;
            HtmlAgilityPack.HtmlDocument containerDocument = null;
            HtmlAgilityPack.HtmlNode containerNode = null;
            int[] containerRange = null;
            string content = null;
            branolix.Webarchitect.Content.ContentElement element = null;
            branolix.Webarchitect.Content.ContentElementEditor editor = null;
            string prePage = null, head = null;
            int prePageIndex = 0, headEndIndex = 0;
            string headCodeText = null;
            int headCodeIndex = 0;
            string filePath = null;
            ActiproSoftware.SyntaxEditor.Document document = null;
            try {
                // With reloadFromDisk, a fresh WebPage is loaded from the page's project file and
                // given the in-memory flags, title and label, so generation uses the saved file's
                // elements. Without it, the page object passed in is used as it is.
                if (reloadFromDisk) {
                    source = new WebPage();
                    source.Resolver = this;
                    source.TreeItem = page.TreeItem;
                    source.HasChanges = page.HasChanges;
                    source.IsVisible = page.IsVisible;
                    source.Title = page.Title;
                    source.Label = page.Label;
                    source.LoadFromFile(Path.Combine(ProjectDirectory, GetNodePath(page.TreeItem)));
                    source.UpdateDynamicFlag();
                } else {
                    source = page;
                }
                // The default web extension is used unless the htm setting is on; the dynamic
                // extension applies whenever the page has dynamic elements and takes precedence
                // over both.
                extension = StringTable.ReadString(8795);
                if (branolix.Webarchitect.Properties.Settings.Default.UseHtmAsFileExtension) {
                    extension = StringTable.ReadString(8806);
                }
                if (source.HasDynamicElements) {
                    extension = StringTable.ReadString(9231);
                }
                // Example: label "about.html" on a page with dynamic elements becomes "about" plus
                // the dynamic extension.
                fileName = Path.GetFileNameWithoutExtension(source.Label) + extension;
                // A blank index file setting is replaced with the table default and written back
                // to the settings object before it is used.
                if (branolix.Webarchitect.Properties.Settings.Default.IndexFilename.Trim() == string.Empty) {
                    branolix.Webarchitect.Properties.Settings.Default.IndexFilename = StringTable.ReadString(205198);
                }
                // This tests page rather than source. A page with HasChanges set is written under
                // the index file name instead of its own, as ResolveOutputPath also does when
                // building links to it.
                if (page.HasChanges) {
                    fileName = branolix.Webarchitect.Properties.Settings.Default.IndexFilename.Trim() + extension;
                }

                html = string.Empty;
                // Encoding and line terminator start from defaults. TryReadDocumentText may
                // replace them along with html, and the file is saved with whatever values it
                // leaves.
                encoding = MainForm.DefaultEncoding;
                lineTerminator = ActiproSoftware.SyntaxEditor.LineTerminator.CarriageReturnNewline;
                Layouts.TryReadDocumentText(source.Copyright, Path.Combine(Path.Combine(ProjectDirectory, SkinName), StringTable.ReadString(205209)), ref html, ref lineTerminator, ref encoding);
                // When the page has no layout document, an error is logged and generation
                // continues with no container entries, so no element content is placed into the
                // page.
                resources = Layouts.FindDocument(source.Copyright);
                entries = new List<ResourceEntry>();
                if (resources != null) {
                    entries.AddRange(resources.Entries);
                } else {
                    mainForm.AppendLog(ImageResources.strError + StringTable.ReadString(10016), Color.Red,
                    string.Format(ImageResources.strCannotGeneratePage, source.Label) + StringTable.ReadString(8695) + ImageResources.strNoLayoutAssigned,
                    CompatibilityLevel.Three);
                }
                // Resource references in the layout are rewritten for the page's directory
                // relative to the output root, which is found by cutting outputRoot out of
                // targetDirectory.
                html = PageResources.RewriteHtmlResources(html, targetDirectory.Replace(outputRoot, string.Empty), skinName);
                // isScript is passed to every generator below, so the whole page is produced in a
                // single mode.
                isScript = SourceEditorForm.DetectDocumentType(html, fileName) == Phase.Two;

                // A non-empty description replaces the node found by the first XPath, from its
                // stream position to the end of its outer HTML. Without that node, the tag is
                // wrapped in the table strings and inserted six characters past the start of the
                // node the second XPath finds; that node must exist, or this throws.
                if (source.Description != string.Empty) {
                    range = new int[2];
                    descriptionTag = StringTable.ReadString(205226) + source.Description + StringTable.ReadString(205241);
                    descriptionDocument = new HtmlAgilityPack.HtmlDocument();
                    descriptionDocument.LoadHtml(html);
                    descriptionNode = descriptionDocument.DocumentNode.SelectSingleNode(StringTable.ReadString(197493));
                    if (descriptionNode != null) {
                        range[0] = descriptionNode.StreamPosition;
                        range[1] = descriptionNode.StreamPosition + descriptionNode.OuterHtml.Length;
                    } else {
                        descriptionNode = descriptionDocument.DocumentNode.SelectSingleNode(StringTable.ReadString(205258));
                        range[0] = descriptionNode.StreamPosition + 6;
                        range[1] = range[0];
                        descriptionTag = StringTable.ReadString(8965) + descriptionTag + StringTable.ReadString(8965);
                    }
                    // Removing and then inserting at the same start keeps the rest of the HTML in
                    // place; in the insert-only case the removed length is zero.
                    html = html.Remove(range[0], range[1] - range[0]);
                    html = html.Insert(range[0], descriptionTag);
                }

                // Searching a lowercased copy makes the match case-insensitive, and lowercasing in
                // .NET maps char for char, so the index also fits html.
                headIndex = html.ToLower().IndexOf(StringTable.ReadString(9686));
                keywordsMarkup = string.Empty;
                headMarkup = string.Empty;
                // Markup and keywords come from page, not source, and are inserted together at the
                // found position. When the marker is absent, neither is added.
                if (page.Markup != null) {
                    headMarkup = page.Markup.FormatReport(isScript);
                }
                if (page.Keywords != null) {
                    keywordsMarkup = page.Keywords + StringTable.ReadString(8965);
                }
                if (headIndex > -1) {
                    html = html.Insert(headIndex, headMarkup + keywordsMarkup);
                }

                prePageCode = new List<string>();
                headCode = new List<string>();
                // Each container entry parses the current html again, because the previous
                // replacement shifted the positions that a parse of the older text would give.
                foreach (ResourceEntry resourceEntry in entries) {
                    entry = resourceEntry;
                    containerDocument = new HtmlAgilityPack.HtmlDocument();
                    containerDocument.LoadHtml(html);
                    // An empty selector is an error that stops generation of the whole page.
                    if (entry.Label == string.Empty) {
                        throw new Exception(string.Format(ImageResources.strContainerSelectorIsEmpty, entry.Path));
                    }
                    // A selector starting with the table's prefix character is an element id with
                    // that first character removed; anything else is used as an XPath expression.
                    if (entry.Label.StartsWith(StringTable.ReadString(8877))) {
                        containerNode = containerDocument.GetElementbyId(entry.Label.Substring(1));
                    } else {
                        containerNode = containerDocument.DocumentNode.SelectSingleNode(entry.Label);
                    }
                    if (containerNode != null) {
                        containerRange = HtmlHelper.GetHtmlElementRange(containerNode, containerDocument, html, true);
                        // GetHtmlElementRange must return exactly a start and an end. Any other
                        // length throws and stops the page, just like a container node that cannot
                        // be found.
                        if (containerRange.Length == 2) {
                            content = string.Empty;
                            // Elements are matched to the container by their Container value and
                            // processed in page order, with their output concatenated into
                            // content.
                            foreach (branolix.Webarchitect.Content.ContentElement contentElement in source.Elements) {
                                element = contentElement;
                                if (element.Container == entry.Path) {
                                    editor = CreateEditor(element, true);
                                    // An editor with this key keeps the container's current HTML
                                    // and stops looking at further elements for that container;
                                    // its pre-page and head code are not collected.
                                    if (editor.Key() == StringTable.ReadString(22289)) {
                                        content = html.Substring(containerRange[0], containerRange[1] - containerRange[0]);
                                        break;
                                    }
                                    // For this key, which CreateEditor maps to SyntaxPageSettings,
                                    // the editor's output is a menu name. RenderMenu turns that
                                    // name into HTML for the page's output-relative path.
                                    if (editor.Key() == StringTable.ReadString(16669)) {
                                        content += RenderMenu(editor.Generate(isScript), Path.Combine(targetDirectory.Replace(outputRoot, string.Empty), fileName), source);
                                    } else {
                                        // Installers receive the page's output-relative path, with
                                        // slashes corrected, before they generate.
                                        if (editor is ContentInstaller) {
                                            (editor as ContentInstaller).ElementName = Helper.CorrectSlashes(Path.Combine(targetDirectory.Replace(outputRoot, string.Empty), fileName), true);
                                        }
                                        // A suppressing editor's output becomes the entire page.
                                        // It is returned at once, no file is written, and
                                        // lastGeneratedFile keeps its previous value.
                                        if (editor.SuppressOtherContent()) {
                                            return editor.Generate(isScript);
                                        }
                                        content += editor.Generate(isScript);
                                    }
                                    // Pre-page and head code are kept once per distinct string, so
                                    // several elements that produce the same code add it only
                                    // once.
                                    prePage = editor.GeneratePrePage();
                                    if (!prePageCode.Contains(prePage)) {
                                        prePageCode.Add(prePage);
                                    }
                                    head = editor.GenerateHeadCode(isScript);
                                    if (!headCode.Contains(head)) {
                                        headCode.Add(head);
                                    }
                                }
                            }
                            // The container's whole range is replaced by the collected content, so
                            // a container with no matching elements ends up empty.
                            html = html.Remove(containerRange[0], containerRange[1] - containerRange[0]);
                            html = html.Insert(containerRange[0], content);
                        } else {
                            throw new Exception(string.Format(ImageResources.strContainerRangeIsInvalid, entry.Path));
                        }
                    } else {
                        throw new Exception(ImageResources.strContainerNodeIsNull + StringTable.ReadString(8698) + entry.Label);
                    }
                }

                // Each pre-page block is put at the very front in turn, so the last block
                // collected ends up first: blocks A and B produce B, then A, then the page.
                for (prePageIndex = 0; prePageIndex < prePageCode.Count; prePageIndex++) {
                    html = prePageCode[prePageIndex] + html;
                }
                // The marker is searched again because the prepended code moved it. Non-blank head
                // code blocks are joined with new lines and inserted at that position.
                headEndIndex = html.ToLower().IndexOf(StringTable.ReadString(9686));
                headCodeText = string.Empty;
                for (headCodeIndex = 0; headCodeIndex < headCode.Count; headCodeIndex++) {
                    if (headCode[headCodeIndex].Trim() != string.Empty) {
                        headCodeText = headCodeText + headCode[headCodeIndex] + Environment.NewLine;
                    }
                }
                if (headCodeText.Trim() != string.Empty) {
                    html = html.Insert(headEndIndex, headCodeText);
                }

                // The file is saved through the editor component's document, using the encoding
                // and line terminator found for the layout.
                if (saveToFile) {
                    filePath = Path.Combine(targetDirectory, fileName);
                    document = new ActiproSoftware.SyntaxEditor.Document();
                    document.Text = html;
                    document.SaveFile(filePath, encoding, lineTerminator);
                    // Stored relative to the output root for the worker's list of generated files.
                    lastGeneratedFile = filePath.Substring(outputRoot.Length);
                }
                return html;
            } catch (Exception ex) {
                ErrorReporter.ReportStateError(ex, this, page, targetDirectory, outputRoot, saveToFile, reloadFromDisk,
                source, extension, fileName, html, encoding, lineTerminator, resources, entries, isScript, range,
                descriptionTag, descriptionDocument, descriptionNode, headIndex, keywordsMarkup, headMarkup, prePageCode,
                headCode, entry, containerDocument, containerNode, containerRange, content, element, editor, prePage,
                head, prePageIndex, headEndIndex, headCodeText, headCodeIndex, filePath, document);
                throw;
            }
        }

        /// <summary>
        /// Generates all visible project items into the target directory in the background.
        /// </summary>
        private void GenerateWorker_DoWork(object sender, DoWorkEventArgs e) {
            string targetDirectory = null;
            int count = 0;
            List<Node> nodes = null;
            Node node = null;
            string sourcePath = null, destinationPath = null, pageDirectory = null;
            Exception pageError = null;
            string folderSource = null, folderDestination = null;
            Exception generateError = null;
            try {
                // The worker thread takes over the culture supplied by WorkerDialog, so resource
                // texts written to the log use that culture.
                Thread.CurrentThread.CurrentUICulture = (CultureInfo)WorkerDialog.GetUiCulture;
                try {
                    // The argument is the target directory that GenerateWebsite handed to
                    // WorkerDialog.ShowDialog.
                    targetDirectory = e.Argument as string;
                    generatingTarget = targetDirectory;
                    count = 0;
                    // Nodes come in tree order, with each text node listed before its children, so
                    // a text node's directory is created before any page inside it is written.
                    nodes = GetGeneratableNodes(RootNode);
                    foreach (Node current in nodes) {
                        node = current;
                        // Cancellation is checked before each node; breaking out of the loop still
                        // reaches the line that clears generatingTarget.
                        if ((sender as BackgroundWorker).CancellationPending) {
                            e.Cancel = true;
                            break;
                        }
                        // Invisible items are skipped but still count in nodes.Count. Example:
                        // with 12 nodes, the third visible one reports round(3 / 12 * 100) = 25
                        // percent.
                        if ((node.DataKey as TreeNodeBase).IsVisible) {
                            count++;
                            mainForm.AppendLog(ImageResources.strGeneratingPage, Color.DarkGreen, (node.DataKey as TreeNodeBase).Label, CompatibilityLevel.Three);
                            (sender as BackgroundWorker).ReportProgress((int)Math.Round((double)count / (double)nodes.Count * 100d));
                            // File nodes are copied unchanged. File.Copy without overwrite throws
                            // if the target already exists, and that exception ends the whole run
                            // through the outer catch.
                            if (node.DataKey is FolderNode) {
                                sourcePath = Path.Combine(ProjectDirectory, GetNodePath(node));
                                destinationPath = Path.Combine(targetDirectory, GetNodePath(node));
                                File.Copy(sourcePath, destinationPath);
                            } else {
                                if (node.DataKey is WebPage) {
                                    // Pages are generated, reloaded from disk, into the directory
                                    // of their node path under the target. An error in a single
                                    // page is logged and the loop continues with the next node.
                                    pageDirectory = Path.GetDirectoryName(Path.Combine(targetDirectory, GetNodePath(node)));
                                    try {
                                        lastGeneratedFile = null;
                                        GeneratePage(node.DataKey as WebPage, pageDirectory, targetDirectory, true, true);
                                        if (lastGeneratedFile != null) {
                                            generatedFiles.Add(lastGeneratedFile);
                                        }
                                        // continue skips the directory handling below, which
                                        // applies only to text and special nodes.
                                        continue;
                                    } catch (Exception pageException) {
                                        pageError = pageException;
                                        mainForm.AppendLog(ImageResources.strError + StringTable.ReadString(10016), Color.Red,
                                        string.Format(ImageResources.strCannotGeneratePage, (node.DataKey as WebPage).Label) + pageError.Message,
                                        CompatibilityLevel.Three);
                                        continue;
                                    }
                                }
                                if (node.DataKey is TextNode) {
                                    // Text nodes become empty directories; their pages follow
                                    // later as separate nodes in the list.
                                    Directory.CreateDirectory(Path.Combine(targetDirectory, GetNodePath(node)));
                                } else if (node.DataKey is SpecialNode) {
                                    folderSource = Path.Combine(ProjectDirectory, GetNodePath(node));
                                    folderDestination = Path.Combine(targetDirectory, GetNodePath(node));
                                    // Special nodes are copied as whole folders filtered by the
                                    // table pattern, because their children are not part of the
                                    // node list.
                                    Helper.CopyFolder(folderSource, folderDestination, StringTable.ReadString(67491));
                                }
                            }
                        }
                    }
                    generatingTarget = string.Empty;
                } catch (Exception generateException) {
                    // Any failure outside a single page is logged, the target is cleared and the
                    // run is marked as cancelled.
                    generateError = generateException;
                    mainForm.AppendLog(ImageResources.strError + StringTable.ReadString(10016), Color.Red,
                    ImageResources.strCannotGenerateProject + generateError.Message, CompatibilityLevel.Three);
                    generatingTarget = string.Empty;
                    e.Cancel = true;
                }
            } catch (Exception ex) {
                ErrorReporter.ReportStateError(ex, this, sender, e, targetDirectory, count, nodes, node, sourcePath,
                destinationPath, pageDirectory, pageError, folderSource, folderDestination, generateError);
                throw;
            }
        }

        /// <summary>
        /// Generates the website into the target directory.
        /// </summary>
        /// <param name="targetDirectory">The target directory.</param>
        /// <returns>Value which indicates success.</returns>
        public bool GenerateWebsite(string targetDirectory) {
            string[] existingFiles = null;
            Exception createError = null;
            try {
                // The list is reset before any prompt, so a refused run leaves it empty.
                generatedFiles.Clear();
                try {
                    // Only files matching the table pattern anywhere below the target count. A
                    // directory without such files is reused as it is.
                    existingFiles = Directory.Exists(targetDirectory) ? Directory.GetFiles(targetDirectory, StringTable.ReadString(51024), SearchOption.AllDirectories) : new string[0];
                    if (existingFiles.Length > 0) {
                        // Once the user agrees, the whole target directory is deleted and
                        // recreated, not just the matching files.
                        if (TaskDialog.MessageBox(mainForm, Application.ProductName,
                        ImageResources.strTargetDirectoryIsNotEmpty, ImageResources.strTargetDirectoryIsNotEmptyDescription,
                        eTaskDialogButtons.YesNo, eSysIcons.Warning) != DialogResult.Yes) {
                            return false;
                        }
                        Directory.Delete(targetDirectory, true);
                    }
                    if (!Directory.Exists(targetDirectory)) {
                        Directory.CreateDirectory(targetDirectory);
                    }
                } catch (Exception createException) {
                    // The error is shown, and generation still starts if the target directory
                    // exists despite the failure.
                    createError = createException;
                    TaskDialog.MessageBox(mainForm, Application.ProductName, ImageResources.strErrorWhileCreatingProject,
                    createError.Message, eTaskDialogButtons.OK, eSysIcons.Error);
                    if (!Directory.Exists(targetDirectory)) {
                        return false;
                    }
                }
                // Returns the result of WorkerDialog.ShowDialog, which runs the worker with
                // targetDirectory as its argument.
                return WorkerDialog.ShowDialog(ImageResources.strGeneratingWebsiteProject, ImageResources.strPleaseWait, true, true,
                new DoWorkEventHandler(GenerateWorker_DoWork), targetDirectory);
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, targetDirectory, existingFiles, createError);
                throw;
            }
        }

        /// <summary>
        /// Gets the link from one project path to the output file of another.
        /// </summary>
        /// <param name="path">The project-relative path of the target.</param>
        /// <param name="currentPath">The path of the linking page.</param>
        /// <returns>The relative link, or an empty string.</returns>
        public string GetIncludeContent(string path, string currentPath) {
            string outputPath = null;
            try {
                try {
                    // An empty output path means the target is not generated, because it is
                    // invisible or its file is missing, so no link is made.
                    outputPath = ResolveOutputPath(path);
                    if (outputPath != string.Empty) {
                        return GetRelativePath(outputPath, currentPath);
                    }
                    return string.Empty;
                } catch {
                    // Any exception, including the one that FindNode's null result causes for an
                    // unknown path, falls back to checking the raw project file. The path is
                    // expected to start with one separator character, which Substring(1) drops.
                    if (File.Exists(Helper.CorrectSlashes(Path.Combine(ProjectDirectory, path.Substring(1)), false))) {
                        // When that file exists, the link points to the project path itself rather
                        // than to an output path.
                        return GetRelativePath(path, currentPath);
                    }
                    return string.Empty;
                }
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, path, currentPath, outputPath);
                throw;
            }
        }

        /// <summary>
        /// Renders the named menu for a page.
        /// </summary>
        /// <param name="menuName">The menu name.</param>
        /// <param name="pagePath">The output path of the page.</param>
        /// <param name="page">The page.</param>
        /// <returns>The menu HTML.</returns>
        public string RenderMenu(string menuName, string pagePath, TreeNodeBase page) {
            BaseRecord menu = null, candidate = null;
            string menuHtml = null;
            LocalSettings localMenu = null;
            int index = 0;
            string link = null;
            Node targetNode = null;
            WindowSettings windowMenu = null;
            string breadcrumbPath = null;
            string[] parts = null;
            string currentPath = null;
            int level = 0;
            TreeNodeBase levelNode = null;
            string levelTitle = null;
            ItemRecord levelItem = null;
            string levelLink = null, selfLink = null;
            NamedRecord namedMenu = null;
            try {
                menu = null;
                // The first menu whose label equals the name is used. A missing menu yields error
                // text that ends up in the page instead of an exception.
                foreach (BaseRecord record in MenuEntries) {
                    candidate = record;
                    if (candidate.Label == menuName) {
                        menu = candidate;
                        break;
                    }
                }
                if (menu == null) {
                    return string.Format(ImageResources.strErrorMenuNotFound, menuName);
                }
                menuHtml = string.Empty;
                // The page path is normalized and given the leading prefix, so it has the same
                // shape as the item paths and node paths compared below.
                pagePath = Helper.CorrectSlashes(pagePath, true);
                if (!pagePath.StartsWith(StringTable.ReadString(11031))) {
                    pagePath = StringTable.ReadString(11031) + pagePath;
                }

                // Item descriptions starting with the prefix are project paths: items whose node
                // no longer exists are skipped, and the rest are linked relative to the page.
                // Other descriptions are used as links unchanged, and empty links produce nothing.
                if (menu is LocalSettings) {
                    localMenu = menu as LocalSettings;
                    for (index = 0; index < localMenu.Entries.Count; index++) {
                        link = localMenu.Entries[index].Description;
                        if (localMenu.Entries[index].Description.StartsWith(StringTable.ReadString(11031))) {
                            targetNode = FindNode(localMenu.Entries[index].Description);
                            if (targetNode == null) {
                                continue;
                            }
                            link = GetIncludeContent(localMenu.Entries[index].Description, pagePath);
                        }
                        if (link != string.Empty) {
                            // An item is current when its description equals the prefixed node
                            // path of the page being generated.
                            bool isCurrent = localMenu.Entries[index].Description == Helper.CorrectSlashes(StringTable.ReadString(11031) + GetNodePath(page.TreeItem), true);
                            // The first item uses Password, or Token when current, if Password is
                            // set. The last item uses ApiKey, or Region when current, if ApiKey is
                            // set. All others use ProxyHost, or Namespace when current. With a
                            // single item, the first-item rule is checked first and wins.
                            if (index == 0 && localMenu.Password != string.Empty) {
                                if (isCurrent && localMenu.Token != string.Empty) {
                                    menuHtml += ReplaceMenuTokens(localMenu.Token, localMenu.Entries[index], link);
                                    continue;
                                }
                                menuHtml += ReplaceMenuTokens(localMenu.Password, localMenu.Entries[index], link);
                                continue;
                            }
                            if (index == localMenu.Entries.Count - 1 && localMenu.ApiKey != string.Empty) {
                                if (isCurrent && localMenu.Region != string.Empty) {
                                    menuHtml += ReplaceMenuTokens(localMenu.Region, localMenu.Entries[index], link);
                                    continue;
                                }
                                menuHtml += ReplaceMenuTokens(localMenu.ApiKey, localMenu.Entries[index], link);
                                continue;
                            }
                            if (isCurrent && localMenu.Namespace != string.Empty) {
                                menuHtml += ReplaceMenuTokens(localMenu.Namespace, localMenu.Entries[index], link);
                                continue;
                            }
                            menuHtml += ReplaceMenuTokens(localMenu.ProxyHost, localMenu.Entries[index], link);
                        }
                    }
                    // The collected item HTML replaces the placeholder in the Endpoint wrapper
                    // template.
                    return (menu as LocalSettings).Endpoint.Replace(StringTable.ReadString(16546), menuHtml);
                }

                // A WindowSettings menu renders one entry per path level, from the top of the
                // project down to the page.
                if (menu is WindowSettings) {
                    windowMenu = menu as WindowSettings;
                    breadcrumbPath = pagePath;
                    // When the page path has an extension, it names the output file, which can
                    // differ from the node label through the index name or a changed extension.
                    // The last part is therefore replaced with the label so the lookups match the
                    // tree.
                    if (Path.HasExtension(breadcrumbPath)) {
                        breadcrumbPath = Path.Combine(Path.GetDirectoryName(breadcrumbPath), page.Label);
                    }
                    breadcrumbPath = Helper.CorrectSlashes(breadcrumbPath, true);
                    // Example: parts a, b and c give lookups of P a, then P a P b, then P a P b P
                    // c, where P is the table prefix.
                    parts = breadcrumbPath.Split(StringTable.ReadString(20672).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    currentPath = string.Empty;
                    for (level = 0; level < parts.Length; level++) {
                        currentPath = currentPath + StringTable.ReadString(11031) + parts[level];
                        // Every prefix must resolve to a node; otherwise the dereference throws.
                        levelNode = FindNode(currentPath).DataKey as TreeNodeBase;
                        levelTitle = string.Empty;
                        if (levelNode is TextNode) {
                            levelTitle = (levelNode as TextNode).Title;
                        } else if (levelNode is WebPage) {
                            levelTitle = (levelNode as WebPage).Title;
                        }
                        levelItem = new ItemRecord();
                        levelItem.Description = currentPath;
                        levelItem.Title = levelTitle;
                        // A level counts as current when its link from the page equals its link
                        // from itself.
                        levelLink = GetIncludeContent(currentPath, pagePath);
                        if (levelLink != string.Empty) {
                            selfLink = GetIncludeContent(currentPath, currentPath);
                            // The level equal to Width uses the first-item templates, Password or
                            // Token when current, if Password is set; otherwise it uses the middle
                            // templates. The loop then continues with the next level.
                            if (level == windowMenu.Width) {
                                if (windowMenu.Password != string.Empty) {
                                    if (levelLink == selfLink && windowMenu.Token != string.Empty) {
                                        menuHtml += ReplaceMenuTokens(windowMenu.Token, levelItem, levelLink);
                                        continue;
                                    }
                                    menuHtml += ReplaceMenuTokens(windowMenu.Password, levelItem, levelLink);
                                } else {
                                    if (levelLink == selfLink && windowMenu.Namespace != string.Empty) {
                                        menuHtml += ReplaceMenuTokens(windowMenu.Namespace, levelItem, levelLink);
                                        continue;
                                    }
                                    menuHtml += ReplaceMenuTokens(windowMenu.ProxyHost, levelItem, levelLink);
                                }
                            } else {
                                // The level equal to Height, or the last part, uses the last-item
                                // templates and ends the loop. Example: Width 0 and Height 1 on a
                                // four-level path render only levels 0 and 1.
                                if (level == windowMenu.Height || level == parts.Length - 1) {
                                    if (windowMenu.ApiKey != string.Empty) {
                                        if (levelLink == selfLink && windowMenu.Region != string.Empty) {
                                            menuHtml += ReplaceMenuTokens(windowMenu.Region, levelItem, levelLink);
                                            break;
                                        }
                                        menuHtml += ReplaceMenuTokens(windowMenu.ApiKey, levelItem, levelLink);
                                        break;
                                    }
                                    if (levelLink == selfLink && windowMenu.Namespace != string.Empty) {
                                        menuHtml += ReplaceMenuTokens(windowMenu.Namespace, levelItem, levelLink);
                                        break;
                                    }
                                    menuHtml += ReplaceMenuTokens(windowMenu.ProxyHost, levelItem, levelLink);
                                    break;
                                }
                                // Every other level uses the middle templates, ProxyHost or
                                // Namespace when current.
                                if (levelLink == selfLink && windowMenu.Namespace != string.Empty) {
                                    menuHtml += ReplaceMenuTokens(windowMenu.Namespace, levelItem, levelLink);
                                    continue;
                                }
                                menuHtml += ReplaceMenuTokens(windowMenu.ProxyHost, levelItem, levelLink);
                            }
                        }
                    }
                    return menuHtml;
                }

                // A NamedRecord menu is its stored Notes text, returned without any item
                // processing.
                if (menu is NamedRecord) {
                    namedMenu = menu as NamedRecord;
                    return namedMenu.Notes;
                }
                return string.Format(ImageResources.strErrrorMenuIsOfUnkownType, menuName);
            } catch (Exception ex) {
                ErrorReporter.ReportStateError(ex, this, menuName, pagePath, page, menu, candidate, menuHtml, localMenu,
                index, link, targetNode, windowMenu, breadcrumbPath, parts, currentPath, level, levelNode, levelTitle,
                levelItem, levelLink, selfLink, namedMenu);
                throw;
            }
        }

        /// <summary>
        /// Replaces the placeholders of a menu template with the values of a menu item.
        /// </summary>
        public string ReplaceMenuTokens(string template, ItemRecord item, string link) {
            try {
                // Nine placeholders are replaced in this order: the link, the wrapped link, the
                // title, the author, the wrapped author, the URL, the wrapped URL, the version and
                // the wrapped version. The wrapped forms put table text around the value, and
                // every replacement is literal and case-sensitive.
                template = template.Replace(StringTable.ReadString(205271), link);
                template = template.Replace(StringTable.ReadString(205286), StringTable.ReadString(23123) + link + StringTable.ReadString(9484));
                template = template.Replace(StringTable.ReadString(205321), item.Title);
                template = template.Replace(StringTable.ReadString(205350), item.Author);
                template = template.Replace(StringTable.ReadString(205371), StringTable.ReadString(71143) + item.Author + StringTable.ReadString(9484));
                template = template.Replace(StringTable.ReadString(205412), item.Url);
                template = template.Replace(StringTable.ReadString(205439), StringTable.ReadString(27471) + item.Url + StringTable.ReadString(9484));
                template = template.Replace(StringTable.ReadString(205486), item.Version);
                template = template.Replace(StringTable.ReadString(205509), StringTable.ReadString(205552) + item.Version + StringTable.ReadString(9484));
                return template;
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, template, item, link);
                throw;
            }
        }

        /// <summary>
        /// Gets the path of the target relative to the base path.
        /// </summary>
        /// <param name="targetPath">The target path.</param>
        /// <param name="basePath">The base path.</param>
        /// <returns>The relative path.</returns>
        public string GetRelativePath(string targetPath, string basePath) {
            char separator = '\0';
            int lastIndex = 0;
            string targetRest = null, baseRest = null;
            int index = 0;
            string relativeTarget = null, baseDirectory = null, result = null;
            int levelsUp = 0, up = 0;
            try {
                // An empty target or base path gives an empty link.
                if (targetPath == string.Empty || basePath == string.Empty) {
                    return string.Empty;
                }
                separator = '/';
                // Backslash becomes the separator when either path contains the table separator
                // string; both paths are then rewritten with backslashes so the comparisons below
                // use one style.
                if (targetPath.Contains(StringTable.ReadString(20669)) || basePath.Contains(StringTable.ReadString(20669))) {
                    separator = '\\';
                }
                if (separator == '\\') {
                    targetPath = targetPath.Replace('/', '\\');
                    basePath = basePath.Replace('/', '\\');
                }
                lastIndex = 0;
                try {
                    // Paths in the same directory link by file name alone. Exceptions from the
                    // Path methods here are ignored, and the general case runs instead.
                    if (Path.GetDirectoryName(targetPath) == Path.GetDirectoryName(basePath)) {
                        if (Path.GetFileName(targetPath) != string.Empty) {
                            return Helper.CorrectSlashes(Path.GetFileName(targetPath), separator == '/');
                        }
                    }
                } catch {
                }
                targetRest = targetPath;
                baseRest = basePath;
                // The common prefix is scanned only when neither directory equals the table
                // separator string; targetRest and baseRest are then cut at the last shared
                // separator.
                if (Path.GetDirectoryName(targetPath) != StringTable.ReadString(20669)) {
                    if (Path.GetDirectoryName(basePath) != StringTable.ReadString(20669)) {
                        for (index = 0; index < targetPath.Length; index++) {
                            if (basePath.Length == 0 || basePath.Length - 1 < index || targetPath[index] != basePath[index]) {
                                break;
                            }
                            lastIndex = index;
                            if (targetPath[index] == separator) {
                                targetRest = targetPath.Substring(lastIndex);
                                baseRest = basePath.Substring(lastIndex);
                            }
                        }
                    }
                }
                relativeTarget = targetRest;
                baseDirectory = baseRest;
                // The base's file name is dropped, keeping its directory together with the
                // trailing separator.
                if (!baseDirectory.EndsWith(separator.ToString())) {
                    baseDirectory = baseDirectory.Remove(baseDirectory.LastIndexOf(separator) + 1);
                }
                result = relativeTarget;
                // One up-level segment is added for each separator in that directory beyond the
                // first. Example with '/' as separator: "/a/x/p.html" against "/a/y/q.html" leaves
                // "/x/p.html" and "/y/"; two separators give one level up, so the result is the up
                // segment followed by "/x/p.html".
                levelsUp = Helper.CountOccurencesOfChar(baseDirectory, separator) - 1;
                if (!result.StartsWith(separator.ToString()) && levelsUp > 0) {
                    result = separator + result;
                }
                for (up = 0; up < levelsUp; up++) {
                    result = separator + StringTable.ReadString(205563) + result;
                }
                return result.TrimStart(separator.ToString().ToCharArray());
            } catch (Exception ex) {
                ErrorReporter.ReportStateError(ex, this, targetPath, basePath, separator, lastIndex, targetRest, baseRest,
                index, relativeTarget, baseDirectory, result, levelsUp, up);
                throw;
            }
        }

        /// <summary>
        /// Gets the nodes to generate, descending into text nodes.
        /// </summary>
        private List<Node> GetGeneratableNodes(Node parent) {
            List<Node> nodes = null;
            int index = 0;
            try {
                // Children are listed in order, and only text nodes are descended into; a parent
                // without children gives an empty list.
                if (parent.HasChildNodes) {
                    nodes = new List<Node>();
                    for (index = 0; index < parent.Nodes.Count; index++) {
                        nodes.Add(parent.Nodes[index]);
                        if (parent.Nodes[index].DataKey is TextNode) {
                            nodes.AddRange(GetGeneratableNodes(parent.Nodes[index]));
                        }
                    }
                    return nodes;
                }
                return new List<Node>();
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, parent, nodes, index);
                throw;
            }
        }

        /// <summary>
        /// Closes the editors that show the node.
        /// </summary>
        /// <param name="node">The project node.</param>
        /// <param name="includeChildren">Value indicating whether to consider the child nodes also.</param>
        /// <returns>Value indicating whether the editors were closed.</returns>
        public bool CloseOpenEditors(Node node, bool includeChildren) {
            string filePath = null;
            EditorFormBase sourceEditor = null, pageEditor = null;
            List<Node> children = null;
            bool allClosed = false;
            EditorFormBase editor = null;
            Node sourceChild = null, pageChild = null;
            try {
                // For a file node, the first source editor showing its file is closed. The result
                // is whether that form was disposed, which is false when closing was cancelled.
                if (node.DataKey is FolderNode) {
                    filePath = Path.Combine(ProjectDirectory, GetNodePath(node));
                    // MdiChildren returns an array, so closing a form does not disturb the loop.
                    foreach (Form form in mainForm.MdiChildren) {
                        sourceEditor = (EditorFormBase)form;
                        if (sourceEditor is SourceEditorForm) {
                            if ((sourceEditor as SourceEditorForm).FilePath == filePath) {
                                form.Close();
                                return form.IsDisposed;
                            }
                        }
                    }
                    return true;
                }
                // For a web page, the page editor bound to this exact node is closed in the same
                // way.
                if (node.DataKey is WebPage) {
                    foreach (Form form in mainForm.MdiChildren) {
                        pageEditor = (EditorFormBase)form;
                        if (pageEditor is ContentElementEditorForm) {
                            if ((pageEditor as ContentElementEditorForm).CurrentNode == node) {
                                form.Close();
                                return form.IsDisposed;
                            }
                        }
                    }
                    return true;
                }
                // For a text node with includeChildren, every editor showing any descendant is
                // closed, and the result is true only if all of them were disposed. Any other node
                // returns true without closing anything.
                if (includeChildren) {
                    if (node.DataKey is TextNode) {
                        children = GetAllNodes(node);
                        allClosed = true;
                        foreach (Form form in mainForm.MdiChildren) {
                            editor = (EditorFormBase)form;
                            if (editor is SourceEditorForm) {
                                foreach (Node child in children) {
                                    sourceChild = child;
                                    if (Path.Combine(ProjectDirectory, GetNodePath(sourceChild)) == (editor as SourceEditorForm).FilePath) {
                                        form.Close();
                                        allClosed &= form.IsDisposed;
                                    }
                                }
                                continue;
                            }
                            if (editor is ContentElementEditorForm) {
                                foreach (Node child in children) {
                                    pageChild = child;
                                    if (pageChild == (editor as ContentElementEditorForm).CurrentNode) {
                                        form.Close();
                                        allClosed &= form.IsDisposed;
                                    }
                                }
                            }
                        }
                        return allClosed;
                    }
                }
                return true;
            } catch (Exception ex) {
                ErrorReporter.ReportStateError(ex, this, node, includeChildren, filePath, sourceEditor, pageEditor,
                children, allClosed, editor, sourceChild, pageChild);
                throw;
            }
        }

        /// <summary>
        /// Gets the image index of the tree item.
        /// </summary>
        /// <param name="item">The tree item.</param>
        /// <returns>The image index.</returns>
        public int GetImageIndex(TreeNodeBase item) {
            try {
                if (item is WebPage) {
                    return 2;
                }
                if (item is FolderNode) {
                    return 3;
                }
                if (item is TextNode) {
                    return 1;
                }
                if (item is SpecialNode) {
                    // A special node labeled with the current skin name gets its own index, which
                    // is checked before the general special-node index. Unknown item types give
                    // -1.
                    if (item.Label == skinName) {
                        return 5;
                    }
                }
                if (item is SpecialNode) {
                    return 4;
                }
                return -1;
            } catch (Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, item);
                throw;
            }
        }

        /// <summary>
        /// Gets the output path of the project-relative path.
        /// </summary>
        /// <param name="path">The project-relative path.</param>
        /// <returns>The output path, or an empty string when the item is not generated.</returns>
        public string ResolveOutputPath(string path) {
            TreeNodeBase item = null;
            string filePath = null;
            Node child = null;
            string childPath = null, directory = null;
            try {
                // An unknown path makes FindNode return null and this line throw;
                // GetIncludeContent catches that exception.
                item = FindNode(path).DataKey as TreeNodeBase;
                // Invisible items are not generated, so they resolve to an empty path.
                if (item == null || !item.IsVisible) {
                    return string.Empty;
                }
                // Pages and files must exist under the project directory, and a missing file
                // resolves to an empty path.
                if (!(item is TextNode) && !(item is SpecialNode)) {
                    filePath = Path.Combine(ProjectDirectory, Helper.CorrectSlashes(path, false).TrimStart(StringTable.ReadString(20669).ToCharArray()));
                    if (!File.Exists(filePath)) {
                        return string.Empty;
                    }
                } else {
                    // A text or special node resolves to its first child page with HasChanges set,
                    // so a link to the folder points at that page. Otherwise it resolves to its
                    // path with the table suffix appended.
                    if (item.TreeItem.HasChildNodes) {
                        foreach (Node node in item.TreeItem.Nodes) {
                            child = node;
                            if (child.DataKey is WebPage) {
                                if ((child.DataKey as WebPage).HasChanges) {
                                    childPath = GetNodePath(child);
                                    return ResolveOutputPath(childPath);
                                }
                            }
                        }
                    }
                    return path + StringTable.ReadString(11031);
                }
                if (item is WebPage) {
                    // A page with HasChanges keeps its directory but takes the index file name
                    // from the settings, with the page's extension, which is changed next. The
                    // directory is dropped when it equals the table separator string.
                    if ((item as WebPage).HasChanges) {
                        directory = Path.GetDirectoryName(path);
                        if (directory == StringTable.ReadString(20669)) {
                            directory = string.Empty;
                        } else {
                            directory += StringTable.ReadString(20669);
                        }
                        path = Helper.CorrectSlashes(directory + branolix.Webarchitect.Properties.Settings.Default.IndexFilename + Path.GetExtension(path), true);
                    }
                    // Dynamic pages get the dynamic extension unless automatic exclusion is on;
                    // otherwise the htm extension applies when that setting is on, and the default
                    // web extension in every other case.
                    if ((item as WebPage).HasDynamicElements && !autoExcludeFiles) {
                        return Path.ChangeExtension(path, StringTable.ReadString(9231));
                    }
                    if (branolix.Webarchitect.Properties.Settings.Default.UseHtmAsFileExtension) {
                        return Path.ChangeExtension(path, StringTable.ReadString(8806));
                    }
                    return Path.ChangeExtension(path, StringTable.ReadString(8795));
                }
                // Other items, such as file nodes, keep their project path unchanged.
                return path;
            } catch (Exception ex) {
                ErrorReporter.ReportSearchError(ex, this, path, item, filePath, child, childPath, directory);
                throw;
            }
        }

        /// <summary>
        /// Creates the editor of the content element.
        /// </summary>
        public branolix.Webarchitect.Content.ContentElementEditor CreateEditor(branolix.Webarchitect.Content.ContentElement element) {
            try {
                // Both element overloads end up in CreateEditor(element.Key), so the editor is
                // built from the element's key and then bound to the element.
                return CreateEditor(element, false);
            } catch (Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, element);
                throw;
            }
        }

        /// <summary>
        /// Creates the editor of the content element.
        /// </summary>
        public branolix.Webarchitect.Content.ContentElementEditor CreateEditor(branolix.Webarchitect.Content.ContentElement element, bool forGeneration) {
            branolix.Webarchitect.Content.ContentElementEditor editor = null;
            try {
                editor = CreateEditor(element.Key);
                // For an unsupported key, the key overload returns null after its message box, and
                // this assignment throws.
                editor.ContentElement = element;
                return editor;
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, element, forGeneration, editor);
                throw;
            }
        }

        /// <summary>
        /// Creates the editor for the content element key.
        /// </summary>
        public branolix.Webarchitect.Content.ContentElementEditor CreateEditor(string key) {
            try {
                return CreateEditor(key, false);
            } catch (Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, key);
                throw;
            }
        }

        /// <summary>
        /// Creates the editor for the content element key.
        /// </summary>
        public branolix.Webarchitect.Content.ContentElementEditor CreateEditor(string key, bool forGeneration) {
            branolix.Webarchitect.Content.ContentElementEditor editor = null;
            try {
                // Each known key maps to one editor class; a null key or any other key shows the
                // unsupported message and returns null.
                if (key != null) {
                    if (key == StringTable.ReadString(27444)) {
                        editor = new HtmlContentEditor();
                    } else if (key == StringTable.ReadString(22679)) {
                        editor = new ImageElementEditor();
                    } else if (key == StringTable.ReadString(11182)) {
                        editor = new WrapContentEditor();
                    } else if (key == StringTable.ReadString(16669)) {
                        editor = new SyntaxPageSettings();
                    } else if (key == StringTable.ReadString(26735)) {
                        editor = new SourceContentEditor();
                    } else if (key == StringTable.ReadString(27237)) {
                        editor = new PhpCodeElementEditor();
                    } else if (key == StringTable.ReadString(24955)) {
                        editor = new WrapContentEditor2();
                    } else if (key == StringTable.ReadString(26023)) {
                        editor = new IncludeFileElement();
                    } else if (key == StringTable.ReadString(205568)) {
                        editor = new EmptyContentEditor();
                    } else if (key == StringTable.ReadString(22396)) {
                        editor = new IncludeEditorControl();
                    }
                }
                if (editor == null) {
                    TaskDialog.MessageBox(mainForm, Application.ProductName,
                    string.Format(ImageResources.strContentElementNotSupported, key), string.Empty,
                    eTaskDialogButtons.OK, eSysIcons.Error);
                    return null;
                }
                // Installers receive this project as their Element before Init runs.
                if (editor is ContentInstaller) {
                    (editor as ContentInstaller).Element = this;
                }
                // Init is called only after the editor and, for installers, its project have been
                // set.
                editor.Init();
                return editor;
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, key, forGeneration, editor);
                throw;
            }
        }

        /// <summary>
        /// Appends the text as a CDATA section to the node.
        /// </summary>
        private void AppendCData(XmlDocument document, XmlNode node, string text) {
            XmlCDataSection section = null;
            try {
                // The section is appended after any existing children. Callers pass freshly
                // created elements, so it becomes the first child that ReadCData looks for.
                section = document.CreateCDataSection(text);
                node.AppendChild(section);
            } catch (Exception ex) {
                ErrorReporter.ReportLookupError(ex, this, document, node, text, section);
                throw;
            }
        }

        /// <summary>
        /// Reads the CDATA section of the node.
        /// </summary>
        private string ReadCData(XmlNode node) {
            try {
                // Only a CDATA first child is read. An element with no children or with plain text
                // gives an empty string, and a null node throws.
                if (node.FirstChild != null) {
                    if (node.FirstChild is XmlCDataSection) {
                        return (node.FirstChild as XmlCDataSection).Data;
                    }
                }
                return string.Empty;
            } catch (Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, node);
                throw;
            }
        }

        /// <summary>
        /// Gets all descendant nodes of the node.
        /// </summary>
        private List<Node> GetAllNodes(Node parent) {
            List<Node> nodes = null;
            Node child = null;
            try {
                nodes = new List<Node>();
                // Depth-first order with each parent before its children; the starting node itself
                // is not included.
                foreach (Node node in parent.Nodes) {
                    child = node;
                    nodes.Add(child);
                    if (child.HasChildNodes) {
                        nodes.AddRange(GetAllNodes(child));
                    }
                }
                return nodes;
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, parent, nodes, child);
                throw;
            }
        }

        /// <summary>
        /// Gets the name under which a tree item type is stored in XML.
        /// </summary>
        private string GetNodeTypeName(Type type) {
            try {
                // Types are compared exactly, so subclasses get the fallback name. The first four
                // names are the ones CreateNodeData turns back into items.
                if (type == typeof(WebPage)) {
                    return StringTable.ReadString(205170);
                }
                if (type == typeof(FolderNode)) {
                    return StringTable.ReadString(203547);
                }
                if (type == typeof(SpecialNode)) {
                    return StringTable.ReadString(205601);
                }
                if (type == typeof(TextNode)) {
                    return StringTable.ReadString(205636);
                }
                return StringTable.ReadString(205657);
            } catch (Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, type);
                throw;
            }
        }

        /// <summary>
        /// Writes the tree nodes as XML.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="writer">The writer.</param>
        private void WriteXmlNodes(NodeCollection nodes, XmlTextWriter writer) {
            Node node = null;
            try {
                foreach (Node current in nodes) {
                    node = current;
                    // Each node becomes an element with label, type and visibility attributes. Web
                    // pages add HasChanges, title and the dynamic flag, and text nodes add a title
                    // under the same attribute name.
                    writer.WriteStartElement(StringTable.ReadString(205688));
                    writer.WriteAttributeString(StringTable.ReadString(205697), (node.DataKey as TreeNodeBase).Label);
                    writer.WriteAttributeString(StringTable.ReadString(73527), GetNodeTypeName(node.DataKey.GetType()));
                    writer.WriteAttributeString(StringTable.ReadString(205714), (node.DataKey as TreeNodeBase).IsVisible.ToString());
                    if (node.DataKey is WebPage) {
                        writer.WriteAttributeString(StringTable.ReadString(205729), (node.DataKey as WebPage).HasChanges.ToString());
                        writer.WriteAttributeString(StringTable.ReadString(205744), (node.DataKey as WebPage).Title);
                        writer.WriteAttributeString(StringTable.ReadString(205767), (node.DataKey as WebPage).HasDynamicElements.ToString());
                    }
                    if (node.DataKey is TextNode) {
                        writer.WriteAttributeString(StringTable.ReadString(205744), (node.DataKey as TextNode).Title);
                    }
                    // Children are written inside their parent's element, so the XML nesting
                    // mirrors the tree.
                    if (node.Nodes.Count > 0) {
                        WriteXmlNodes(node.Nodes, writer);
                    }
                    writer.WriteEndElement();
                }
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, nodes, writer, node);
                throw;
            }
        }

        /// <summary>
        /// Reads a tree node and its children from XML.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="parent">The parent tree node.</param>
        private void ReadXmlNode(XmlNode xmlNode, Node parent) {
            XmlNode childXmlNode = null;
            Node node = null;
            XmlNodeList childXmlNodes = null;
            int index = 0;
            try {
                node = new Node();
                // The node is attached to its parent before its data is filled in, so a failure
                // partway through leaves a node in the tree; LoadProject then closes the whole
                // project.
                parent.Nodes.Add(node);
                // The label attribute becomes the item label, and for web pages the visible text
                // is then replaced with the title.
                node.Text = xmlNode.Attributes[StringTable.ReadString(205697)].Value;
                node.DataKey = CreateNodeData(xmlNode.Attributes[StringTable.ReadString(73527)].Value, node.Text);
                (node.DataKey as TreeNodeBase).TreeItem = node;
                if (node.DataKey is WebPage) {
                    node.Text = xmlNode.Attributes[StringTable.ReadString(205744)].Value;
                    (node.DataKey as WebPage).Title = node.Text;
                    (node.DataKey as WebPage).HasDynamicElements = Convert.ToBoolean(xmlNode.Attributes[StringTable.ReadString(205767)].Value);
                }
                if (node.DataKey is TextNode) {
                    (node.DataKey as TextNode).Title = xmlNode.Attributes[StringTable.ReadString(205744)].Value;
                }
                (node.DataKey as TreeNodeBase).IsVisible = Convert.ToBoolean(xmlNode.Attributes[StringTable.ReadString(205714)].Value);
                // Hidden items get the main form's style, and visible ones the default style.
                if (!(node.DataKey as TreeNodeBase).IsVisible) {
                    node.Style = mainForm.ElementStyle01;
                } else {
                    node.Style = null;
                }
                if (node.DataKey is WebPage) {
                    // HasChanges is optional for web pages. Every other attribute read here is
                    // required, and a missing one throws.
                    if (xmlNode.Attributes[StringTable.ReadString(205729)] != null) {
                        (node.DataKey as WebPage).HasChanges = Convert.ToBoolean(xmlNode.Attributes[StringTable.ReadString(205729)].Value);
                    }
                }
                node.ImageIndex = GetImageIndex((TreeNodeBase)node.DataKey);
                if (xmlNode.HasChildNodes) {
                    childXmlNodes = xmlNode.ChildNodes;
                    // Child elements are read in document order and attached below this node
                    // through recursion.
                    for (index = 0; index <= childXmlNodes.Count - 1; index++) {
                        childXmlNode = xmlNode.ChildNodes[index];
                        ReadXmlNode(childXmlNode, node);
                    }
                }
            } catch (Exception ex) {
                ErrorReporter.ReportSearchError(ex, this, xmlNode, parent, childXmlNode, node, childXmlNodes, index);
                throw;
            }
        }

        /// <summary>
        /// Creates the tree item of the given type.
        /// </summary>
        /// <param name="type">The stored type name.</param>
        /// <param name="label">The item label.</param>
        /// <returns>The tree item.</returns>
        private TreeNodeBase CreateNodeData(string type, string label) {
            TreeNodeBase item = null;
            try {
                // An unknown type name throws with the type in the message; web pages get this
                // project as their resolver.
                item = new TreeNodeBase();
                if (type == StringTable.ReadString(205170)) {
                    item = new WebPage();
                    (item as WebPage).Resolver = this;
                } else if (type == StringTable.ReadString(203547)) {
                    item = new FolderNode();
                } else if (type == StringTable.ReadString(205636)) {
                    item = new TextNode();
                } else if (type == StringTable.ReadString(205601)) {
                    item = new SpecialNode();
                } else {
                    throw new Exception(ImageResources.strUnkownPageType + StringTable.ReadString(8698) + type);
                }
                item.Label = label;
                return item;
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, type, label, item);
                throw;
            }
        }

        /// <summary>
        /// Moves the file or directory of a dropped node.
        /// </summary>
        private void Tree_AfterNodeDrop(object sender, TreeDragDropEventArgs e) {
            string oldDirectory = null, newDirectory = null, label = null;
            Exception moveFileError = null, moveDirectoryError = null;
            try {
                // Runs after the tree has moved the node. The old and new parent paths give the
                // source and the destination on disk.
                oldDirectory = Path.Combine(ProjectDirectory, GetNodePath(e.OldParentNode));
                newDirectory = Path.Combine(ProjectDirectory, GetNodePath(e.NewParentNode));
                label = (e.Node.DataKey as TreeNodeBase).Label;
                if (e.Node.DataKey is FolderNode || e.Node.DataKey is WebPage) {
                    try {
                        // Paths that differ only in letter case count as the same and are not
                        // moved. File nodes and pages move as files; text and special nodes move
                        // as directories.
                        if (Path.Combine(oldDirectory, label).ToLower() != Path.Combine(newDirectory, label).ToLower()) {
                            File.Move(Path.Combine(oldDirectory, label), Path.Combine(newDirectory, label));
                        }
                    } catch (Exception moveException) {
                        moveFileError = moveException;
                        TaskDialog.MessageBox(mainForm, Application.ProductName, ImageResources.strAnErrorOccuredCaption,
                        moveFileError.Message, eTaskDialogButtons.OK, eSysIcons.Error);
                    } finally {
                        // State becomes Anchor.Two whether or not the move succeeded; failures are
                        // only shown to the user.
                        State = Anchor.Two;
                    }
                } else if (e.Node.DataKey is TextNode || e.Node.DataKey is SpecialNode) {
                    try {
                        if (Path.Combine(oldDirectory, label).ToLower() != Path.Combine(newDirectory, label).ToLower()) {
                            Directory.Move(Path.Combine(oldDirectory, label), Path.Combine(newDirectory, label));
                        }
                    } catch (Exception moveException) {
                        moveDirectoryError = moveException;
                        TaskDialog.MessageBox(mainForm, Application.ProductName, ImageResources.strAnErrorOccuredCaption,
                        moveDirectoryError.Message, eTaskDialogButtons.OK, eSysIcons.Error);
                    } finally {
                        State = Anchor.Two;
                    }
                }
            } catch (Exception ex) {
                ErrorReporter.ReportNodeError(ex, this, sender, e, oldDirectory, newDirectory, label, moveFileError, moveDirectoryError);
                throw;
            }
        }

        /// <summary>
        /// Checks whether a node may be dropped onto its new parent.
        /// </summary>
        private void Tree_BeforeNodeDrop(object sender, TreeDragDropEventArgs e) {
            Node sibling = null;
            try {
                // Drops are allowed only onto the root or a text node, and only when both the
                // target and the dragged node are enabled.
                if (!(IsRootNode(e.NewParentNode) || e.NewParentNode.DataKey is TextNode) ||
                    !(e.NewParentNode.Enabled && e.Node.Enabled)) {
                    e.Cancel = true;
                    return;
                }
                // Editors showing the node, and for text nodes their descendants, must close
                // first, so no open editor keeps a path that the move changes.
                if (!CloseOpenEditors(e.Node, true)) {
                    TaskDialog.MessageBox(mainForm, Application.ProductName,
                    ImageResources.strCannotMovePage, ImageResources.strCannotMovePageDescription,
                    eTaskDialogButtons.OK, eSysIcons.Warning);
                    e.Cancel = true;
                    return;
                }
                // The directory of the current skin cannot be moved; the skin name is read from
                // the main form's current document.
                if (e.Node.DataKey is SpecialNode) {
                    if ((e.Node.DataKey as SpecialNode).Label == mainForm.CurrentDocument.skinName) {
                        e.Cancel = true;
                        return;
                    }
                }
                // A sibling with the same text and item type under the new parent blocks the drop.
                // The dragged node itself is excluded, so a drop within its own parent is not
                // refused.
                foreach (Node node in e.NewParentNode.Nodes) {
                    sibling = node;
                    if (sibling.Text == e.Node.Text) {
                        if (sibling.DataKey.GetType() == e.Node.DataKey.GetType() && sibling != e.Node) {
                            TaskDialog.MessageBox(mainForm, Application.ProductName,
                            ImageResources.strPageAlreadyExists, ImageResources.strPageAlreadyExistsDescription,
                            eTaskDialogButtons.OK, eSysIcons.Warning);
                            e.Cancel = true;
                        }
                    }
                }
            } catch (Exception ex) {
                ErrorReporter.ReportError(ex, this, sender, e, sibling);
                throw;
            }
        }
        #endregion
    }
}
