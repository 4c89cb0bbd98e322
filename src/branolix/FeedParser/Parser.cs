using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace branolix.FeedParser
{
	/// <summary>
	/// Base of the feed parsers: holds the feed's XML document, its channel informations and its items.
	/// </summary>
	public abstract class Parser
	{
		public Feed FeedInfos = new Feed();
		public List<FeedItem> FeedItems = new List<FeedItem>();
		public XmlDocument XMLDoc = new XmlDocument();
		protected XmlNode AttrNode;
		protected XmlNode tmpNode;

		/// <summary>
		/// Creates an 'empty' parser, for a feed that is written with <see cref="Save"/>.
		/// </summary>
		protected Parser()
		{
		}

		/// <summary>
		/// Reads the feed from the stream into <see cref="FeedInfos"/> and <see cref="FeedItems"/>.
		/// </summary>
		protected Parser(Stream XMLStream)
		{
			XMLDoc.XmlResolver = null;
			XMLStream.Seek(0, SeekOrigin.Begin);
			XMLDoc.Load(XMLStream);
			// A document without declaration is XML 1.0 in UTF-8.
			if (!(XMLDoc.FirstChild is XmlDeclaration))
			{
				XMLDoc.PrependChild(XMLDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
			}
			LoadFeedContent();
		}

		protected abstract void LoadFeedContent();

		protected abstract void SaveFeedContent();

		/// <summary>
		/// Writes the feed's informations and items as XML to the stream.
		/// </summary>
		public void Save(Stream XMLStream)
		{
			SaveFeedContent();
			XMLDoc.Save(XMLStream);
		}

		protected XmlNode AddNode(string Name)
		{
			return XMLDoc.CreateElement(Name);
		}

		protected XmlNode AddNode(string Name, string Value)
		{
			XmlNode node = AddNode(Name);
			node.InnerText = Value;
			return node;
		}

		protected XmlNode AddNode(string Name, XmlNode Parent)
		{
			return Parent.AppendChild(AddNode(Name));
		}

		protected XmlNode AddNode(string Name, string Value, XmlNode Parent)
		{
			return Parent.AppendChild(AddNode(Name, Value));
		}

		/// <summary>
		/// Creates the element Name ("prefix:local") in the namespace NamespaceURI; when WithNamespace is false, as a plain element holding NamespaceURI as text.
		/// </summary>
		protected XmlNode AddNode(string Name, string NamespaceURI, bool WithNamespace)
		{
			return WithNamespace ? XMLDoc.CreateElement(Name, NamespaceURI) : AddNode(Name, NamespaceURI);
		}

		protected XmlNode AddNode(string Name, string Value, XmlNode Parent, string NamespaceURI)
		{
			XmlNode node = AddNode(Name, NamespaceURI, true);
			node.InnerText = Value;
			return Parent.AppendChild(node);
		}

		protected XmlAttribute AddAttribute(string Name, string Value, XmlNode Node)
		{
			XmlAttribute attribute = XMLDoc.CreateAttribute(Name);
			attribute.Value = Value;
			return Node.Attributes.Append(attribute);
		}

		protected bool IsSkipDaysOrHoursEmpty(List<bool> Values)
		{
			return !Values.Contains(true);
		}

		/// <summary>
		/// Reads href and type of an xml-stylesheet processing instruction; empty when there is none.
		/// </summary>
		protected Feed.fStylesheet GetStylesheet(XmlProcessingInstruction Instruction)
		{
			Feed.fStylesheet stylesheet = new Feed.fStylesheet();
			if (Instruction != null)
			{
				stylesheet.URL = Regex.Match(Instruction.Data, "href\\s*=\\s*[\"']([^\"']*)").Groups[1].Value;
				stylesheet.Type = Regex.Match(Instruction.Data, "type\\s*=\\s*[\"']([^\"']*)").Groups[1].Value;
			}
			return stylesheet;
		}
	}
}
