/*
 * An expandable tree node that holds page metadata, a Markup report and a list of content
 * elements, and writes them to or reads them from an XML project file. SaveToFile builds an
 * ownership document with project metadata, the Markup text under contentref and one page element
 * per content element, then writes the file in a single final Save call. LoadFromFile reads the
 * same layout back, replacing Markup and Elements. Both methods call UpdateDynamicFlag, which asks
 * Resolver for an editor for each element key, so Resolver must be set before either runs over a
 * non-empty list. Ordinary errors in either method show a task dialog and return false; only
 * failures in that error handling are reported with the method's locals and rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.AdvTree;
using System.Xml;
using branolix.Webarchitect.Content;
using branolix.Common.Gui;
using branolix.Common.Gui.TabbedPanel;

namespace App.Resources
{
    public class WebPage : ExpandableNodeBase
    {
        #region Properties

        public bool HasChanges = false;

        /// <summary>
        /// Set by UpdateDynamicFlag: true when at least one element's editor reports IsDynamic, and
        /// false otherwise, including when Elements is empty.
        /// </summary>
        public bool HasDynamicElements = false;

        /// <summary>
        /// Used to create an editor for each element key. It is only dereferenced when Elements is
        /// non-empty, and in that case it must be non-null.
        /// </summary>
        public WebsiteProject Resolver = null;

        /// <summary>
        /// SaveToFile serializes this through ToDetailedText into contentref, so it must be
        /// non-null when saving. LoadFromFile always replaces it with a new instance.
        /// </summary>
        public ErrorReport Markup = null;

        public string Title = string.Empty;

        /// <summary>
        /// Stored in the project/name element, not in one called description.
        /// </summary>
        public string Description = string.Empty;

        /// <summary>
        /// Stored in the project/filename element.
        /// </summary>
        public string Keywords = string.Empty;

        /// <summary>
        /// Stored in the project/description element.
        /// </summary>
        public string Copyright = string.Empty;

        /// <summary>
        /// Each entry is saved as one page element. LoadFromFile clears this list and refills it
        /// from the file.
        /// </summary>
        public List<ContentElement> Elements = new List<ContentElement>();
        #endregion

        #region CheckProjectForDynamicFiles

        /// <summary>
        /// Checks, if  the project has at least one page, which depends on any dynamic input.
        /// </summary>
        public void UpdateDynamicFlag()
        {
            // Declared outside the loop so the catch can pass the element that was being checked
            // when the failure happened to the error report.
            ContentElement contentElement = default(ContentElement);
            try
            {
                foreach (ContentElement element in Elements)
                {
                    contentElement = element;
                    // Stops at the first dynamic element. For example, with three elements where
                    // the second is dynamic, the third is never checked.
                    if (Resolver.CreateEditor(element.Key).IsDynamic())
                    {
                        //This implies that the current project has pages with dynamic content
                        HasDynamicElements = true;
                        return;
                    }
                }
                // Reached only when no element was dynamic, which includes an empty list.
                HasDynamicElements = false;
            }
            catch (Exception e)
            {
                // A null Resolver or a failing CreateEditor lands here. The error is reported and
                // rethrown, so SaveToFile and LoadFromFile turn it into their error dialog and a
                // false result.
                ErrorReporter.ReportDisposeError(e, this, contentElement);
                throw;
            }
        }
        #endregion

        #region SaveToFile
        /// <summary>
        /// Saves a Webarchitect project to a xml based *.wap file
        /// </summary>
        /// <param name="fileName">Path to *.wap file</param>
        /// <returns>True if the file was saved, otherwise false</returns>
        public bool SaveToFile(string fileName)
        {
            //Create XmlDocummen
            //Create root element and assign it to the Xmldocument
            //Add childnote 'name'
            //Add text as value of node 'name'
            //repeat the same, according the properties of the Project instance
            //add property = pages

            XmlDocument xmlDoc = null;
            // All locals are declared before the try blocks so the outer catch can pass whatever
            // was built so far to the error report.
            XmlNode nodeRootProject = null,
                    nodeProject = null,
                    nodeName = null,
                    nodeFilename = null,
                    nodeDescription = null,
                    nodeContentReference = null,
                    nodePages = null,
                    nodePage = null;

            ContentElement currentElement = null;
            XmlAttribute attributeName = null;
            XmlAttribute attributeKey = null;
            XmlAttribute attributeContainerId = null;
            XmlNode nodeProperties = null;

            string sPropertyName = null,
                    sPropertyValue = null;
            XmlNode nodeParameter = null;
            XmlAttribute attributeProperty = null;
            XmlNode nodeCData = null;

            // Keeps the inner failure so the outer report can include it alongside the exception
            // thrown while handling it.
            Exception exception = null;
            try
            {
                // The inner try handles ordinary failures with a dialog and a false result. The
                // outer catch sees only exceptions raised while handling them, such as from the
                // dialog itself.
                try
                {

                    xmlDoc = new XmlDocument();

                    // The layout is an ownership root holding project metadata, contentref and
                    // pages. LoadFromFile reads these same paths back.
                    nodeRootProject = xmlDoc.CreateNode(XmlNodeType.Element, "ownership", string.Empty);
                    XmlNode nodeOwnership = xmlDoc.AppendChild(nodeRootProject);

                    nodeProject = xmlDoc.CreateNode(XmlNodeType.Element, "project", string.Empty);
                    XmlNode nodeConfig = nodeRootProject.AppendChild(nodeProject);

                    nodeName = xmlDoc.CreateNode(XmlNodeType.Element, "name", string.Empty);
                    nodeName.InnerText = Description;
                    XmlNode nodeNameAppend = nodeProject.AppendChild(nodeName);

                    nodeFilename = xmlDoc.CreateNode(XmlNodeType.Element, "filename", string.Empty);
                    nodeFilename.InnerText = Keywords;
                    XmlNode nodeFilenameAppend = nodeProject.AppendChild(nodeFilename);

                    nodeDescription = xmlDoc.CreateNode(XmlNodeType.Element, "description", string.Empty);
                    nodeDescription.InnerText = Copyright;
                    XmlNode nodeDescriptionAppend = nodeProject.AppendChild(nodeDescription);

                    nodeContentReference = xmlDoc.CreateNode(XmlNodeType.Element, "contentref", string.Empty);
                    // InnerXml parses the text, so ToDetailedText must return well-formed XML. If
                    // it does not, or if Markup is null, the save ends with false before any file
                    // is written.
                    nodeContentReference.InnerXml = Markup.ToDetailedText();
                    XmlNode nodeContentReferenecAppend = nodeRootProject.AppendChild(nodeContentReference);

                    nodePages = xmlDoc.CreateNode(XmlNodeType.Element, "pages", string.Empty);
                    XmlNode nodePagesAppend = nodeRootProject.AppendChild(nodePages);

                    // Refreshes HasDynamicElements before the pages are written. A failure here
                    // also aborts the save with false.
                    UpdateDynamicFlag();

                    foreach (ContentElement contentElement in Elements)
                    {
                        currentElement = contentElement;
                        nodePage = xmlDoc.CreateNode(XmlNodeType.Element, "page", string.Empty);
                        XmlNode nodePageAppend = nodePages.AppendChild(nodePage);

                        // Each page stores name, key and container as attributes, and LoadFromFile
                        // requires all three.
                        attributeName = xmlDoc.CreateAttribute("name");
                        attributeName.Value = contentElement.Name;
                        XmlAttribute attributeAppend = nodePage.Attributes.Append(attributeName);

                        attributeKey = xmlDoc.CreateAttribute("key");
                        attributeKey.Value = contentElement.Key;
                        XmlAttribute attributeAppendKey = nodePage.Attributes.Append(attributeKey);

                        attributeContainerId = xmlDoc.CreateAttribute("container");
                        attributeContainerId.Value = contentElement.Container;
                        XmlAttribute attributeAppendContainerId = nodePage.Attributes.Append(attributeContainerId);

                        // Each property becomes a property element whose key attribute holds the
                        // dictionary key and whose content holds the value.
                        nodeProperties = xmlDoc.CreateElement("properties");
                        XmlNode nodePropertiesAppend = nodePage.AppendChild(nodeProperties);
                        foreach (string sKeyName in contentElement.Properties.Keys)
                        {
                            sPropertyName = sKeyName;
                            nodeParameter = xmlDoc.CreateElement("property");

                            attributeProperty = xmlDoc.CreateAttribute("key");
                            attributeProperty.Value = sKeyName;
                            XmlAttribute attributeAppend2 = nodeParameter.Attributes.Append(attributeProperty);

                            sPropertyValue = string.Empty;
                            bool bRepo = contentElement.Properties.TryGetValue(sKeyName, out sPropertyValue);
                            //Saving CDATASection for template code
                            if (sPropertyValue.IndexOfAny("<>/=()[]".ToCharArray()) > -1)
                            {
                                nodeCData = xmlDoc.CreateCDataSection(sPropertyValue);
                                XmlNode nodeParameterCData = nodeParameter.AppendChild(nodeCData);
                            }
                            else
                            {
                                nodeParameter.InnerText = sPropertyValue;
                            }

                            XmlNode nodePropertyAppend = nodeProperties.AppendChild(nodeParameter);
                        }

                    }

                    // The file is written only here, after the whole document is built, so a
                    // failure earlier leaves any existing file on disk untouched.
                    xmlDoc.Save(fileName);
                    return true;
                }
                catch (Exception ex)
                {
                    exception = ex;
                    // Shows the file name, formatted into the error text, and the exception
                    // message in an error dialog, then reports the failure to the caller by
                    // returning false.
                    DialogResult result = TaskDialog.MessageBox(Application.ProductName,
                        string.Format(ImageResources.strSavePageError, fileName),
                        exception.Message,
                        eTaskDialogButtons.Abort, eSysIcons.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The report includes every intermediate node and value, which shows how far
                // serialization got before the failure.
                ErrorReporter.ReportError(ex, new object[] { this, fileName, xmlDoc, nodeRootProject, nodeProject, nodeName, nodeFilename, nodeDescription, nodeContentReference, nodePages, currentElement, nodePage, attributeName, attributeKey, attributeContainerId, nodeProperties, sPropertyName, nodeParameter, attributeProperty, sPropertyValue, nodeCData, exception });
                throw;
            }
        }
        #endregion


        #region LoadFromFile
        /// <summary>
        /// Loads a xml based Webarchitect file  from disk
        /// </summary>
        /// <param name="fileName">Path to the *.wap file</param>
        /// <returns>True if the file was loaded, otherwise false</returns>
        public bool LoadFromFile(string fileName)
        {
            XmlDocument xmlDoc = null;
            XmlNode nodeName = null,
                    nodeFilename = null,
                    nodeDescription = null,
                    nodeContentReference = null,
                    nodePage = null,
                    nodeProperty = null;
            XmlNodeList nodeList = null;
            XmlNodeList parameterList = null;
            ContentElement tmp = null;
            string strName = null,
                    strValue = null;
            Exception exception = null;

            try
            {
                try
                {
                    xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched during Load.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(fileName);

                    // A missing name, filename or description element leaves the matching field at
                    // its previous value instead of clearing it.
                    nodeName = xmlDoc.SelectSingleNode("/ownership/project/name");
                    if (nodeName != null)
                    {
                        Description = nodeName.InnerText;
                    }

                    nodeFilename = xmlDoc.SelectSingleNode("/ownership/project/filename");
                    if (nodeFilename != null)
                    {
                        Keywords = nodeFilename.InnerText;
                    }

                    nodeDescription = xmlDoc.SelectSingleNode("/ownership/project/description");
                    if (nodeDescription != null)
                    {
                        Copyright = nodeDescription.InnerText;
                    }

                    // Markup is always replaced, so a file without contentref yields a fresh,
                    // unloaded report rather than keeping the old one.
                    Markup = new ErrorReport();
                    nodeContentReference = xmlDoc.SelectSingleNode("/ownership/contentref");
                    if (nodeContentReference != null)
                    {
                        Markup.LoadFromXml(nodeContentReference.InnerXml);
                    }

                    // Elements is cleared before parsing, so a failure partway through leaves only
                    // the pages read up to that point.
                    Elements.Clear();
                    nodeList = xmlDoc.SelectNodes("/ownership/pages/page");
                    foreach (XmlNode pageNode in nodeList)
                    {
                        nodePage = pageNode;

                        tmp = new ContentElement();

                        // A page missing the name, key or container attribute throws here, and the
                        // load ends with false.
                        tmp.Name = pageNode.Attributes["name"].Value;

                        tmp.Key = pageNode.Attributes["key"].Value;

                        tmp.Container = pageNode.Attributes["container"].Value;


                        tmp.Properties.Clear();
                        parameterList = pageNode.SelectNodes("properties/property");
                        foreach (XmlNode node in parameterList)
                        {
                            nodeProperty = node;
                            strName = node.Attributes["key"].Value;
                            // InnerText already gives the unescaped text of a plain value. When
                            // the first child is the CDATA section that SaveToFile writes for
                            // markup-like values, its Data is used instead.
                            strValue = node.InnerText;
                            if (node.FirstChild != null)
                            {
                                if (node.FirstChild is XmlCDataSection)
                                {
                                    strValue = (node.FirstChild as XmlCDataSection).Data;
                                }
                            }
                            tmp.Properties.Add(strName, strValue);
                        }
                        Elements.Add(tmp);

                    }

                    // Recomputes the dynamic flag for the loaded pages. When pages are present
                    // this needs Resolver, and a failure returns false even though Elements is
                    // already filled.
                    UpdateDynamicFlag();

                    return true;

                }
                catch (Exception ex)
                {
                    exception = ex;
                    // Shows the file name, formatted into the error text, and the exception
                    // message in an error dialog, then returns false.
                    DialogResult result = TaskDialog.MessageBox(Application.ProductName,
                        string.Format(ImageResources.strLoadPageError, fileName),
                        exception.Message,
                        eTaskDialogButtons.Abort, eSysIcons.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The report includes the current page, property and partially built element,
                // which locates the entry that failed.
                ErrorReporter.ReportError(ex, new object[] { this, fileName, xmlDoc, nodeName, nodeFilename, nodeDescription, nodeContentReference, nodeList, nodePage, tmp, parameterList, nodeProperty, strName, strValue, exception });
                throw;
            }
        }
        #endregion
    }
}
