/*
 * Posts a multipart form to a configured service URL, then reads an XML reply into a validity
 * flag, two returned strings, and lists of error and warning entries. Callers set ServiceUrl and
 * call SetUserName before Submit, because Submit throws unless both differ from the empty string.
 * Submit builds each form part through BuildFormField. It reads child elements leniently through
 * GetNodeText, ToInt and Unescape. Results are read afterwards through Succeeded, Description,
 * Title, Errors and Warnings.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
namespace App.Resources {
	public class WebFormSubmitter {

	private string serviceUrl = default(string);

	private string productId = default(string);

	/// <summary>
	/// Holds the raw reply text, with doubled closing items tags collapsed once Submit finishes.
	/// </summary>
	public string ResponseBody = default(string);

	private string licenseKey = default(string);

	private string clientId = default(string);

	private bool isValid = default(bool);

	/// <summary>
	/// Created once in the constructor and never cleared, so each Submit call appends to the
	/// entries left by earlier calls.
	/// </summary>
	private System.Collections.Generic.List<ParseResult> errors = default(System.Collections.Generic.List<ParseResult>);

	private System.Collections.Generic.List<ParseResult> warnings = default(System.Collections.Generic.List<ParseResult>);

	public WebFormSubmitter() {
		errors = new System.Collections.Generic.List<ParseResult>();
		warnings = new System.Collections.Generic.List<ParseResult>();
	}

	/// <summary>
	/// The clientId and licenseKey arguments shadow the fields of the same names; they are only
	/// sent as form parts, while the fields are overwritten from the reply.
	/// </summary>
	public void Submit(string clientId,  	string licenseKey) {
			if (serviceUrl != string.Empty) {

				if (productId != string.Empty) {

				// The boundary is a dash run followed by the current tick count in hex, so it
				// changes from call to call.
				string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");

				// This is a process-wide setting, so the body is sent without first waiting for a
				// 100 Continue reply.
				System.Net.ServicePointManager.Expect100Continue = false;

				System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(serviceUrl);

				request.Method = "POST";

				request.Accept = "*/*";

				request.Headers.Add("Accept-Language", "en-US");

				request.UserAgent = "WebArchitect";

				request.KeepAlive = true;

				request.AllowWriteStreamBuffering = true;

				request.ContentType = string.Format("multipart/form-data; boundary={0}", boundary);

				string boundaryLine = string.Format("--{0}", boundary);

				string closingBoundary = boundaryLine + "--";

				System.Text.StringBuilder body = new System.Text.StringBuilder();

				// The body opens with a blank line before the first boundary line.
				body.AppendLine();



				body.Append(this.BuildFormField(boundaryLine, "loginid", "webarchitect"));

				// An empty argument leaves its part out, while loginid and productid are always
				// sent.
				if (clientId != string.Empty) {

				body.Append(this.BuildFormField(boundaryLine, "clientid", clientId));

				}

				if (licenseKey != string.Empty) {

				body.Append(this.BuildFormField(boundaryLine, "licensekey", licenseKey));

				}

				body.Append(this.BuildFormField(boundaryLine, "productid", productId));

				body.AppendLine(closingBoundary);

				byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body.ToString());

				// ContentLength counts UTF-8 bytes, not characters, and must be set before the
				// request stream is opened.
				request.ContentLength = bytes.Length;

				using (System.IO.Stream requestStream = request.GetRequestStream()) {

					requestStream.Write(bytes, 0, bytes.Length);

					requestStream.Flush();

					requestStream.Close();

				}

				using (System.Net.WebResponse response = request.GetResponse()) {

					using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream())) {

						ResponseBody = reader.ReadToEnd();

					}

				}

				// Collapses each doubled closing items tag into one before the text is parsed.
				ResponseBody = System.Text.RegularExpressions.Regex.Replace(ResponseBody, "</items></items>", "</items>");

				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

				// With no resolver, external DTDs and entities referenced by the reply are not
				// fetched.
				doc.XmlResolver = null;

				doc.LoadXml(ResponseBody);

				System.Xml.XmlNamespaceManager nsManager = new System.Xml.XmlNamespaceManager(doc.NameTable);

				nsManager.AddNamespace("dd", "urn:schemas-microsoft-com:datatypes");

				System.Xml.XmlNode root = doc.SelectSingleNode("/branolix", nsManager);

				// The elements isvalid, licensekey and clientid are read with no null checks, so
				// each must exist under the root element. Convert.ToBoolean takes True or False
				// text in any letter case and throws on anything else.
				isValid = System.Convert.ToBoolean(root.SelectSingleNode("isvalid", nsManager).InnerText);

				this.licenseKey = root.SelectSingleNode("licensekey", nsManager).InnerText;

				this.clientId = root.SelectSingleNode("clientid", nsManager).InnerText;

				System.Xml.XmlNode msgsNode = root.SelectSingleNode("msgs", nsManager);

				System.Xml.XmlNode expMsgsNode = root.SelectSingleNode("expmsgs", nsManager);

				// Only children named msg become entries, each with Error severity. A missing
				// subelement yields empty text or zero.
				if (msgsNode != null) {

					foreach (System.Xml.XmlNode msgNode in msgsNode.ChildNodes) {

						if (msgNode.Name == "msg") {

							ParseResult message = new ParseResult();

							message.Severity = LogLevel.Error;

							message.Line = this.ToInt(this.GetNodeText(msgNode, "englishdepartment", nsManager));

							message.Column = this.ToInt(this.GetNodeText(msgNode, "displayid", nsManager));

							message.Message = this.Unescape(this.GetNodeText(msgNode, "displaydatetime", nsManager));

							message.Source = this.GetNodeText(msgNode, "subject", nsManager);

							message.Detail = this.GetNodeText(msgNode, "body", nsManager);

							message.Target = this.Unescape(this.GetNodeText(msgNode, "link", nsManager));

							errors.Add(message);

						}

					}

				}

				// Children named item go to warnings, with Severity also set to Error. Their
				// Column comes from productversionid.
				if (expMsgsNode != null) {

					foreach (System.Xml.XmlNode itemNode in expMsgsNode.ChildNodes) {

						if (itemNode.Name == "item") {

							ParseResult item = new ParseResult();

							item.Severity = LogLevel.Error;

							item.Line = this.ToInt(this.GetNodeText(itemNode, "englishdepartment", nsManager));

							item.Column = this.ToInt(this.GetNodeText(itemNode, "productversionid", nsManager));

							item.Message = this.Unescape(this.GetNodeText(itemNode, "displaydatetime", nsManager));

							item.Source = this.GetNodeText(itemNode, "subject", nsManager);

							item.Detail = this.GetNodeText(itemNode, "body", nsManager);

							item.Target = this.Unescape(this.GetNodeText(itemNode, "link", nsManager));

							warnings.Add(item);

						}

					}

				}

				return;

				}

			}

			throw new System.Exception("Invalid product id.");

			// product id not provided

	}

	private string Unescape(string text) {
		// For example, "a/t/b/r/" becomes a, tab, b, carriage return. Only these two markers are
		// replaced, and all other text passes through unchanged.
		return text.Replace("/t/", "\t").Replace("/r/", "\r");
		// replace all escaped tabs with actual tabs
	}

	/// <summary>
	/// Builds one part: the boundary line, the Content-Disposition header, a blank line and the
	/// value, each ended by a newline. For productid with value P1, the header line is
	/// Content-Disposition: form-data; name="productid" and the value line is P1.
	/// </summary>
	private string BuildFormField(string boundaryLine, string name, string value) {
			System.Text.StringBuilder field = new System.Text.StringBuilder();

			field.AppendLine(boundaryLine);

			field.AppendLine("Content-Disposition: form-data; name=\"" + name + "\"");

			field.AppendLine();

			field.AppendLine(value);

			return field.ToString();
	}

	/// <summary>
	/// Returns the text of the first match under parent, or an empty string when nothing matches,
	/// so callers never receive null.
	/// </summary>
	private string GetNodeText(System.Xml.XmlNode parent, string xpath, System.Xml.XmlNamespaceManager nsManager) {
			System.Xml.XmlNode node = parent.SelectSingleNode(xpath, nsManager);

			if (node != null) {

				return node.InnerText;

			}

			return string.Empty;
	}

	/// <summary>
	/// Any conversion failure yields 0. For example, "12" gives 12, while an empty string or "x"
	/// throws inside and returns 0.
	/// </summary>
	private int ToInt(string text) {
			try {
				return System.Convert.ToInt32(text);
			} catch {

				return 0;

			}
	}

	public string ServiceUrl { get {
		return serviceUrl;
} set{
		serviceUrl = value;
} }

	/// <summary>
	/// Stays false until a Submit reply sets it.
	/// </summary>
	public bool Succeeded { get {
		return isValid;
} }

	/// <summary>
	/// Returns the clientid text from the last reply, not the Submit argument.
	/// </summary>
	public string Description { get {
		return clientId;
} }

	/// <summary>
	/// Returns the licensekey text from the last reply.
	/// </summary>
	public string Title { get {
		return licenseKey;
} }

		/// <summary>
		/// Sets the productid form value, which Submit requires to differ from the empty string.
		/// </summary>
		public void SetUserName(string value) {
			productId = value;
	}

	public System.Collections.Generic.List<ParseResult> Errors { get {
		return errors;
} }

	public System.Collections.Generic.List<ParseResult> Warnings { get {
		return warnings;
} }

	}
}
