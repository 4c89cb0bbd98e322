/*
 * Posts a text body to a configurable URL as a boundary-separated form upload with account fields,
 * then parses the XML reply into a success flag, a returned document and two lists of issues.
 * Callers set ServiceUrl and call SetMessageBody first, then call Submit, then read Success,
 * Errors and Warnings. Submit throws if either setting is empty. It builds the request body with
 * BuildFormField and reads the reply through GetChildText, ParseInt and StripMarkup. Each member
 * except the constructor reports any exception reaching its outer catch through ErrorReporter,
 * then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Xml;

namespace App.Resources
{

    public class SubmissionClient
    {
        string serviceUrl;
        /// <summary>
        /// Sent unchanged as the content of the file part; the fileName passed to Submit only names
        /// that part.
        /// </summary>
        string messageBody;
        /// <summary>
        /// Holds the raw reply first, then the same text with the stored pattern removed.
        /// </summary>
        string responseText;
        string checkedDocument;
        /// <summary>
        /// Only Submit assigns this, so it keeps its previous value when a call fails before the
        /// reply is parsed.
        /// </summary>
        bool success;
        List<ValidationIssue> errors;
        List<ValidationIssue> warnings;
        /// <summary>
        /// The lists are created once here, so Errors and Warnings hand out the same instances for
        /// the object's whole lifetime.
        /// </summary>
        public SubmissionClient()
        {
            this.errors = new List<ValidationIssue>();
            this.warnings = new List<ValidationIssue>();
        }
        public void Submit(string fileName, string accountId, string accountName, string product, int optionValue)
        {
            // Every local is initialised up front because the catch block passes all of them to
            // ErrorReporter, and C# requires definite assignment even for locals the failing path
            // never reached.
            HttpWebRequest request = null;
            string boundary = string.Empty;
            string boundaryLine = string.Empty;
            string closingBoundary = string.Empty;
            StringBuilder stb = null;
            byte[] data = null;
            Stream stm = null;
            WebResponse resp = null;
            StreamReader sr = null;
            XmlDocument document = null;
            XmlNamespaceManager mgr = null;
            XmlNode rootNode = null;
            XmlNode misspelledNode = null;
            XmlNode possibleErrorsNode = null;
            XmlNode wordNode = null;
            ValidationIssue errorIssue = new ValidationIssue();
            XmlNode warningNode = null;
            ValidationIssue warningIssue = new ValidationIssue();
            try
            {
                // Clearing first means the lists describe only the latest call, including one that
                // then fails.
                this.errors.Clear();
                this.warnings.Clear();
                if (this.serviceUrl != string.Empty)
                {
                    if (!string.IsNullOrEmpty(this.messageBody))
                    {
                        // This is a process-wide setting. It stops the request from waiting for a
                        // 100-continue reply before the body is sent, and it also affects every
                        // later request in the application.
                        ServicePointManager.Expect100Continue = false;

                        request = (HttpWebRequest)WebRequest.Create(this.serviceUrl);
                        request.Method = StringTable.ReadString(21125);
                        request.Accept = StringTable.ReadString(252206);
                        request.Headers.Add(StringTable.ReadString(252213),
                            StringTable.ReadString(252244));
                        request.UserAgent = StringTable.ReadString(252269);
                        request.KeepAlive = true;
                        // Buffering together with the explicit ContentLength lets the whole body
                        // be written in one go before the response is requested.
                        request.AllowWriteStreamBuffering = true;

                        string boundaryPrefix = StringTable.ReadString(252320);
                        // The current tick count makes the boundary differ from call to call, so
                        // it is unlikely to occur inside the message body.
                        boundary = boundaryPrefix + System.DateTime.Now.Ticks.ToString(StringTable.ReadString(252379));
                        request.ContentType = String.Format(StringTable.ReadString(252382),
                            boundary);

                        boundaryLine = String.Format(StringTable.ReadString(252449),
                            boundary);
                        // The closing delimiter is the normal boundary line plus a stored suffix,
                        // which marks the end of the body.
                        closingBoundary = boundaryLine + StringTable.ReadString(203315);

                        stb = new StringBuilder();

                        stb.AppendLine(boundaryLine);
                        // This part header names the part after fileName; no file is read from
                        // disk.
                        stb.AppendLine(StringTable.ReadString(252460)
                             + fileName + StringTable.ReadString(9484));

                        // The extension is lowercased before comparing, so "Data.XML" is tested as
                        // ".xml". The result chooses which of two stored header lines follows.
                        if (
                            System.IO.Path.GetExtension(fileName).ToLower() == 
                            StringTable.ReadString(9113)
                            )
                        {
                            stb.AppendLine(StringTable.ReadString(252571));
                        }
                        else
                        {
                            stb.AppendLine(StringTable.ReadString(252616));
                        }
                        // The empty line separates the part's header lines from its content.
                        stb.AppendLine("");

                        stb.AppendLine(this.messageBody);

                        // Each field adds its own leading boundary line, so the parts are
                        // separated without extra delimiters. The first field's value is a fixed
                        // stored string rather than an argument.
                        stb.Append(BuildFormField(boundaryLine,
                            StringTable.ReadString(252663),
                            StringTable.ReadString(252676)
                            ));
                        stb.Append(BuildFormField(boundaryLine,
                            StringTable.ReadString(252689),
                            accountId
                            ));
                        stb.Append(BuildFormField(boundaryLine,
                            StringTable.ReadString(252710),
                            accountName));
                        stb.Append(BuildFormField(boundaryLine,
                            StringTable.ReadString(73616),
                            product));
                        stb.Append(BuildFormField(boundaryLine,
                            StringTable.ReadString(125344),
                            optionValue.ToString()
                            ));


                        stb.AppendLine(closingBoundary);
                        data = System.Text.Encoding.UTF8.GetBytes(stb.ToString());

                        // The length is the UTF-8 byte count, not the character count. For
                        // example, "é" is one character but two bytes, so using stb.Length would
                        // understate the body.
                        request.ContentLength = data.Length;
                        stm = request.GetRequestStream();
                        using (stm)
                        {
                            stm.Write(data, 0, data.Length);
                            stm.Flush();
                            stm.Close();
                            // The response is requested only after the whole body has been written
                            // and the request stream closed.
                            resp = request.GetResponse();
                            using (resp)
                            {
                                sr = new StreamReader(resp.GetResponseStream());
                                using (sr)
                                {
                                    this.responseText = sr.ReadToEnd();
                                }
                            }
                        }

                        this.responseText = System.Text.RegularExpressions.Regex.Replace(this.responseText, StringTable.ReadString(252725), "");

                        document = new XmlDocument();
                        // With no resolver, DTDs or entities referenced by the reply are not
                        // fetched while loading.
                        document.XmlResolver = null;
                        document.LoadXml(this.responseText);

                        mgr = new XmlNamespaceManager(document.NameTable);
                        // Every XPath below uses this prefix, so the lookups match only elements
                        // in the registered namespace.
                        mgr.AddNamespace(StringTable.ReadString(252806), StringTable.ReadString(252809));

                        rootNode = document.SelectSingleNode(StringTable.ReadString(252888), mgr);
                        // If the root node or the result node is missing, the member access throws
                        // and the call ends in the catch block. Convert.ToBoolean accepts only
                        // "True" or "False", ignoring case, and throws on anything else.
                        this.success = 
                            Convert.ToBoolean(rootNode.SelectSingleNode(StringTable.ReadString(252939), mgr).InnerText);
                        this.checkedDocument = rootNode.SelectSingleNode(StringTable.ReadString(252960), mgr).InnerText;

                        // Both issue containers are optional. When a container is absent, its list
                        // simply stays empty.
                        misspelledNode = rootNode.SelectSingleNode(StringTable.ReadString(252981), mgr);
                        possibleErrorsNode = rootNode.SelectSingleNode(StringTable.ReadString(253040), mgr);

                        if (misspelledNode != null)
                        {
                            foreach (XmlNode childNode in misspelledNode.ChildNodes)
                            {
                                wordNode = childNode;
                                // Children with any other name, including whitespace or comment
                                // nodes, are skipped.
                                if (wordNode.Name == StringTable.ReadString(253107))
                                {
                                    errorIssue = new ValidationIssue();
                                    errorIssue.Severity = MessageSeverity.Error;
                                    // All three values are read by relative paths under the issue
                                    // node. A missing child yields an empty string, so Line
                                    // becomes 0 and Source or Message becomes empty.
                                    errorIssue.Line =
                                        ParseInt(
                                        GetChildText(wordNode, StringTable.ReadString(253122), mgr));
                                    errorIssue.Source =
                                        GetChildText(wordNode, StringTable.ReadString(253135), mgr);
                                    errorIssue.Message =
                                        StripMarkup(GetChildText(wordNode, StringTable.ReadString(253150), mgr));
                                    this.errors.Add(errorIssue);
                                }
                            }
                        }

                        if (possibleErrorsNode != null)
                        {
                            foreach (XmlNode childNode in possibleErrorsNode.ChildNodes)
                            {
                                warningNode = childNode;
                                if (warningNode.Name == StringTable.ReadString(253169))
                                {
                                    warningIssue = new ValidationIssue();
                                    warningIssue.Severity = MessageSeverity.Warning;
                                    // Warnings use the same three child paths as errors; only the
                                    // container, element name and severity differ.
                                    warningIssue.Line =
                                        ParseInt(
                                        GetChildText(warningNode, StringTable.ReadString(253122), mgr));
                                    warningIssue.Source =
                                        GetChildText(warningNode, StringTable.ReadString(253135), mgr);
                                    warningIssue.Message =
                                        StripMarkup(GetChildText(warningNode, StringTable.ReadString(253150), mgr));
                                    this.warnings.Add(warningIssue);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty message body and an empty service URL raise the same message.
                        throw new Exception(StringTable.ReadString(253188));
                    }
                }
                else
                {
                    throw new Exception(StringTable.ReadString(253188));
                }
            }
            catch (Exception ex)
            {
                // The reporter receives every argument and local; the bare throw then rethrows the
                // exception with its stack trace unchanged.
                ErrorReporter.ReportError(ex, this, fileName, accountId, accountName, product, optionValue, request, boundary, boundaryLine, closingBoundary, stb, data, stm, resp, sr, document, mgr, rootNode, misspelledNode, possibleErrorsNode, wordNode, errorIssue, warningNode, warningIssue);
                throw;
            }
        }
        /// <summary>
        /// Removes every occurrence of three stored substrings, applied one after another. Input
        /// comes from GetChildText, which returns empty text rather than null.
        /// </summary>
        string StripMarkup(string value)
        {
            try
            {
                return value.Replace(StringTable.ReadString(8965), "")
                                                    .Replace(StringTable.ReadString(8968), "")
                                                    .Replace(StringTable.ReadString(9784), "");
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, value);
                throw;
            }

        }
        /// <summary>
        /// Returns one form part: the boundary line, a header line naming the field, an empty line,
        /// then the value. AppendLine ends each line with Environment.NewLine. For example, field
        /// "x" with value "5" gives four lines, the last being "5".
        /// </summary>
        string BuildFormField(string boundaryLine, string fieldName, string fieldValue)
        {
            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();
                sb.AppendLine(boundaryLine);
                sb.AppendLine(StringTable.ReadString(253239)
                    + fieldName + StringTable.ReadString(9484));
                sb.AppendLine();
                sb.AppendLine(fieldValue);

                return sb.ToString();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportMethodError(ex, this, boundaryLine, fieldName, fieldValue, sb);
                throw;
            }
        }
        /// <summary>
        /// Returns the InnerText of the first node matching the path relative to parentNode, or an
        /// empty string when nothing matches.
        /// </summary>
        string GetChildText(XmlNode parentNode, string xpath, XmlNamespaceManager namespaceManager)
        {
            XmlNode xmlNode = null;

            try
            {
                xmlNode = parentNode.SelectSingleNode(xpath, namespaceManager);

                if (xmlNode != null)
                {
                    return xmlNode.InnerText;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportMethodError(ex, this, parentNode, xpath, namespaceManager, xmlNode);
                throw;
            }

        }
        /// <summary>
        /// Never throws for bad input: "12" gives 12, while "", "abc" and a value beyond the int
        /// range such as "99999999999" all give 0 through the inner catch.
        /// </summary>
        int ParseInt(string value)
        {
            try
            {
                int result;

                try
                {
                    result = Convert.ToInt32(value);
                }
                catch
                {
                    result = 0;
                }

                return result;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, value);
                throw;
            }

        }
        /// <summary>
        /// Submit reads this on every call; an empty value makes Submit throw.
        /// </summary>
        public string ServiceUrl
        {
            get
            {
                try
                {
                    return this.serviceUrl;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportPropertyError(ex, this);
                    throw;
                }

            }
            set
            {
                try
                {
                    this.serviceUrl = value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }

            }
        }

        /// <summary>
        /// Read-only here; the value is that of the last reply parsed successfully.
        /// </summary>
        public bool Success
        {
            get
            {
                try
                {
                    return success;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportPropertyError(ex, this);
                    throw;
                }

            }
        }

        /// <summary>
        /// Must be called with non-empty text before Submit, which throws when the body is null or
        /// empty.
        /// </summary>
        public void SetMessageBody(string body)
        {
            try
            {
                this.messageBody = body;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, body);
                throw;
            }
        }
        /// <summary>
        /// Returns the live list, so a caller holding it sees its contents cleared and refilled by
        /// the next Submit.
        /// </summary>
        public List<ValidationIssue> Errors
        {
            get
            {
                try
                {
                    return errors;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportPropertyError(ex, this);
                    throw;
                }

            }

        }
        /// <summary>
        /// Same live-list behaviour as Errors, filled from the second issue container.
        /// </summary>
        public List<ValidationIssue> Warnings
        {
            get
            {
                try
                {
                    return warnings;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportPropertyError(ex, this);
                    throw;
                }

            }

        }


    }
}
