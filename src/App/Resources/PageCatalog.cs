/*
 * Keeps a list of named page sets and converts it to and from XML shaped as images/set with a
 * setname attribute and image children holding page numbers. LoadFromXml replaces the list from
 * such XML, and ToXml rebuilds XML from the current list. Sets with no pages are dropped on write.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace App.Resources
{
    public class PageCatalog
    {
        #region "Variable Declarations"
        public List<PageEntry> Pages;
        #endregion

        #region Constructor
        public PageCatalog()
		{
            Pages = new List<PageEntry>();
        }
        #endregion

	    public void LoadFromXml(string xml)
        {
		
            XmlDocument               document;
            XmlNodeList        setNodes;
            PageEntry              entry;
            XmlNodeList            imageNodes;
            int               index;

            // An empty string returns at once and leaves Pages as it was.
            if (xml != string.Empty)
            {
                document = new XmlDocument();
                document.LoadXml(xml);

                // Clearing only after LoadXml has parsed the text means malformed XML throws with
                // the old list still intact.
                Pages.Clear();

                setNodes = document.SelectNodes("/images/set");

                foreach (XmlNode setNode in setNodes)
                {
                    entry = new PageEntry();
                    // A set without a setname attribute throws here, after Pages was cleared,
                    // leaving only the sets read before it.
                    entry.Name = setNode.Attributes["setname"].Value;

                    imageNodes = setNode.SelectNodes("image");
                    entry.PageNumbers = new int[imageNodes.Count];

                    for (index = 0; index < imageNodes.Count; index++)
                    {
                        // Convert.ToInt16 accepts only -32768 to 32767, so "40000" throws
                        // OverflowException and non-numeric text throws FormatException.
                        entry.PageNumbers[index] = Convert.ToInt16(imageNodes.Item(index).InnerText);
                    }

                    Pages.Add(entry);
                }
            }
        }

        public string ToXml()
        {
            XmlDocument               document;
            XmlNode         root;
            XmlNode         setNode;
            XmlAttribute           nameAttribute;
            int                index;
            XmlNode        imageNode;
            int                pageNumber;

            document = new XmlDocument();

            root = document.CreateElement("images");
            document.AppendChild(root);

            foreach (PageEntry entry in Pages)
            {
                // Empty sets are skipped, so a later LoadFromXml of this output will not bring
                // them back.
                if (entry.PageNumbers.Length > 0)
                {
                    setNode = document.CreateElement("set");
                    nameAttribute = document.CreateAttribute("setname");
                    nameAttribute.Value = entry.Name;
                    setNode.Attributes.Append(nameAttribute);

                    for (index = 0; index < entry.PageNumbers.Length; index++)
                    {
                        imageNode = document.CreateElement("image");

                        pageNumber = 0;
                        pageNumber = entry.PageNumbers[index];
                        imageNode.InnerText = pageNumber.ToString();
                        setNode.AppendChild(imageNode);
                    }

                    root.AppendChild(setNode);
                }
            }
            // No XML declaration is added, e.g. <images><set
            // setname="A"><image>3</image></set></images>.
            return document.OuterXml;
        }
    }

    /// <summary>
    /// PageNumbers stays null until assigned; Name starts as an empty string.
    /// </summary>
    public class PageEntry
    {
        public int[] PageNumbers;
        public string Name = string.Empty;
    }
}
