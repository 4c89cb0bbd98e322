/*
 * Content installer for an HTML code element, with one editor for body code, one for head code and
 * a checkbox that turns on attribute patching. LoadConfiguration fills the controls from stored
 * properties and SaveConfiguration writes them back. Generate and GenerateHeadCode read the stored
 * properties rather than the editors. When patching is on, both pass their text through
 * PatchAttributes. Any edit or checkbox change calls SignalModified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using branolix.Common.Gui;
using ActiproSoftware.WinUICore;
using ActiproSoftware.SyntaxEditor;
using branolix.Webarchitect;
using branolix.Webarchitect.Properties;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;

namespace App.Resources
{
	public partial class CeeHtmlCode : ContentInstaller
	{
		#region construction / dispose
		public CeeHtmlCode()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{

				if (components != null)
				{
					components.Dispose();
				}

			}
			base.Dispose(disposing);
		}
		#endregion

		#region data import / export
		public override string Key()
		{
			return ((int)SupportedElements.HtmlCode).ToString();
		}
		public override string ElementTypeName()
		{
			return ImageResources.strCeeHTMLCode;
		}
		public override void LoadConfiguration()
		{
			//code text
			codeEditor.Font = Settings.Default.EditorFont;
			codeEditor.Tag = Phase.Two;
			MainForm.ApplyEditorLanguage(codeEditor, SupportedSyntaxLanguage.HTML);
            codeEditor.Document.Text = GetProperty(KeyValueSets.pCode);

			//head text
			headEditor.Document.Text = GetProperty(KeyValueSets.pHead);

			//patch src and href attributes with paths or sql server ids
			cbPatchCode.Checked = (bool)GetProperty(KeyValueSets.pPatch, false);
		}
		public override void SaveConfiguration()
		{
			UpdateProperty(KeyValueSets.pCode, codeEditor.Document.Text);
			UpdateProperty(KeyValueSets.pHead, headEditor.Document.Text);
			// The flag is stored as its string form, "True" or "False".
			UpdateProperty(KeyValueSets.pPatch, cbPatchCode.Checked.ToString());
		}

		/// <summary>
		/// Output comes from the saved property, so editor changes appear only after
		/// SaveConfiguration has run.
		/// </summary>
		public override string GenerateHeadCode(bool xhtml)
		{
			string code = this.GetProperty(KeyValueSets.pHead);
			if ((bool)this.GetProperty(KeyValueSets.pPatch, false))
			{
				code = PatchAttributes(code);
			}

			return code;
		}
		public override string Generate(bool xhtml)
		{
			string code = this.GetProperty(KeyValueSets.pCode);
			if ((bool)this.GetProperty(KeyValueSets.pPatch, false))
			{
				code = PatchAttributes(code);
			}

			//wrap the code into the content wrapper, if one is defined
			if (this.GetProperty(KeyValueSets.pWrapContent) != string.Empty)
			{
				// Every occurrence of the placeholder in the wrapper is replaced by the code. For
				// example, a wrapper of "<div>" + placeholder + "</div>" places the code inside
				// the div.
				code = this.GetProperty(KeyValueSets.pWrapContent).Replace(KeyValueSets.sContentPlaceholder, code);
			}

			return code;
		}
		#endregion

		#region misc
		/// <summary>
		/// Both editors are wired to this handler in InitializeComponent.
		/// </summary>
		private void codeEditor_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
		{
			SignalModified();
		}
		private void cbEscape_CheckedChanged(object sender, EventArgs e)
		{
			SignalModified();
		}
		#endregion

		#region attribute patching
		/// <summary>
		/// Parses the HTML and gathers the href, src, style and name values of the nodes matched by
		/// ContentElement.xp. Each value starting with KeyValueSets.sId is then swapped for the
		/// path that HyperlinkHelper returns.
		/// </summary>
		private string PatchAttributes(string code)
		{
			HtmlDocument hd = new HtmlDocument();
			hd.LoadHtml(code);
            
			//collect href, src, style and xhtml naming styles attributes
			List<string> attstrings = new List<string>();

			HtmlNodeCollection nodes = hd.DocumentNode.SelectNodes(ContentElement.xp);
			// HtmlAgilityPack returns null, not an empty collection, when no node matches.
			if (nodes == null)
			{
				return code;
			}

			string attstring = string.Empty;
			foreach (HtmlNode node in nodes)
			{
				attstring = GetAttributeValue(node, KeyValueSets.sHref);
				if (attstring != string.Empty)
				{
					attstrings.Add(attstring);
				}
				attstring = GetAttributeValue(node, KeyValueSets.sSrc);
				if (attstring != string.Empty)
				{
					attstrings.Add(attstring);
				}
				attstring = GetAttributeValue(node, KeyValueSets.sStyle);
				if (attstring != string.Empty)
				{
					attstrings.Add(attstring);
				}
				attstring = GetAttributeValue(node, KeyValueSets.sName);
				if (attstring != string.Empty)
				{
					attstrings.Add(attstring);
				}
			}
            
			// Replacement runs on the raw text, not the parsed document, so the original
			// formatting is kept. Every occurrence of a value is replaced, including matches
			// outside attributes.
			for (int i = 0; i < attstrings.Count; i++)
			{
				if (attstrings[i].StartsWith(KeyValueSets.sId))
				{
					code = code.Replace(attstrings[i], HyperlinkHelper.GetPathFromSqlId(attstrings[i], ElementName));
				}
			}
			return code;
		}
		/// <summary>
		/// A missing attribute and an empty one both give an empty string, so the caller skips
		/// both.
		/// </summary>
		private string GetAttributeValue(HtmlNode node, string attname)
		{
			HtmlAttribute att = node.Attributes[attname];
			if (att == null)
			{
				return string.Empty;
			}
			return att.Value;
		}
		#endregion
	}
}
