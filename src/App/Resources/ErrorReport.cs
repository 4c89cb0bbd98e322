/*
 * Holds one error record as public fields and turns it into text in two layouts, or fills it back
 * from an XML string. Each fragment of literal text comes from StringTable.ReadString by number,
 * and each free-text field is passed through MainForm.EncodeSpecialCharacters before it is joined
 * in. An empty string, a Priority of -1 and an OccurredAt of DateTime.MinValue all mean "not set",
 * and both formatters skip fields in that state. LoadFromXml sets every field, so a node that is
 * absent resets its field to that same "not set" value. Each method that fails hands its local
 * state to ErrorReporter and then rethrows.
 */
using System;

namespace App.Resources
{
    /// <summary>
    /// Plain data holder whose fields may be set in any order; no method here checks them or keeps
    /// them consistent with one another.
    /// </summary>
    public class ErrorReport
    {
        #region miembros
        /// <summary>
        /// Only ToDetailedText writes this code; FormatReport leaves it out.
        /// </summary>
        public int ErrorCode;
        public String Headline = String.Empty;
        public String Details = String.Empty;
        public String Reporter = String.Empty;
        public String ContactInfo = String.Empty;
        /// <summary>
        /// The value -1 means no priority, because both formatters test Priority &gt; -1, so 0
        /// counts as a real priority.
        /// </summary>
        public int Priority = -1;
        public String Category = String.Empty;
        /// <summary>
        /// DateTime.MinValue means no time was recorded, because both formatters test OccurredAt
        /// &gt; DateTime.MinValue.
        /// </summary>
        public DateTime OccurredAt = DateTime.MinValue;
        public String Environment = String.Empty;
        public String HostName = String.Empty;
        public String UserAccount = String.Empty;
        public String ModuleName = String.Empty;
        public String ComponentName = String.Empty;
        public String Notes = String.Empty;
        /// <summary>
        /// Defaults to true, which is also the value LoadFromXml restores when its node is missing.
        /// </summary>
        public bool IncludeProductName = true;
        #endregion miembros

        #region metodos

        /// <summary>
        /// Builds one entry per set field, each as opening text, the encoded value, closing text,
        /// the optional suffix and a trailing lookup; fields are added in declaration order, and if
        /// none is set and IncludeProductName is false the result is the empty string.
        /// </summary>
        public string FormatReport(bool appendSuffix)
        {
            String rValor = default(String);
            string uniqueSuffix = default(string);

            try
            {
                rValor = String.Empty;
                // Both locals are reset inside the try so the catch block always reports defined
                // values, even when the first lookup throws.
                uniqueSuffix = String.Empty;

                if (appendSuffix)
                {
                    #region nombres unicos
                    // When appendSuffix is false the suffix stays empty, so every entry is built
                    // the same way but with nothing between its two closing lookups.
                    uniqueSuffix = StringTable.ReadString(22927);
                    #endregion nombres unicos
                }
                
                // A field set to String.Empty is skipped; null passes this test and is handed to
                // EncodeSpecialCharacters.
                if (this.Headline != String.Empty)
                {
                    // Lookups 9484 and 21582 close every entry in this method, so a change to
                    // either affects all fields at once.
                    rValor += StringTable.ReadString(206434) + MainForm.EncodeSpecialCharacters(this.Headline) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.Details != String.Empty)
                {
                    rValor += StringTable.ReadString(206525) + MainForm.EncodeSpecialCharacters(this.Details) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.Reporter != String.Empty)
                {
                    rValor += StringTable.ReadString(206594) + MainForm.EncodeSpecialCharacters(this.Reporter) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.ContactInfo != String.Empty)
                {
                    rValor += StringTable.ReadString(206657) + MainForm.EncodeSpecialCharacters(this.ContactInfo) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                // Priority and Category form one combined entry here, written only when both are
                // set; for example Priority 3 with an empty Category writes nothing, while
                // Priority 3 with Category "Disk" writes "3", lookup 8695, then the encoded
                // "Disk".
                if (this.Priority > -1)
                {
                    if (this.Category != String.Empty)
                    {
                        rValor += StringTable.ReadString(206716) +
                            this.Priority.ToString() + StringTable.ReadString(8695) + MainForm.EncodeSpecialCharacters(this.Category) +
                            StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                    }
                }

                // The time is formatted with the same lookup string (206862) as in ToDetailedText,
                // so both layouts show it identically, and it is not passed through
                // EncodeSpecialCharacters.
                if (this.OccurredAt > DateTime.MinValue)
                {
                    rValor += StringTable.ReadString(206789) + 
                        OccurredAt.ToString(StringTable.ReadString(206862)) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.Environment != String.Empty)
                {
                    rValor += StringTable.ReadString(206865) + MainForm.EncodeSpecialCharacters(this.Environment) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.HostName != String.Empty)
                {
                    rValor += StringTable.ReadString(206928) + MainForm.EncodeSpecialCharacters(this.HostName) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.UserAccount != String.Empty)
                {
                    rValor += StringTable.ReadString(206987) + MainForm.EncodeSpecialCharacters(this.UserAccount) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.ModuleName != String.Empty)
                {
                    rValor += StringTable.ReadString(207052) + MainForm.EncodeSpecialCharacters(this.ModuleName) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.ComponentName != String.Empty)
                {
                    rValor += StringTable.ReadString(207117) + MainForm.EncodeSpecialCharacters(this.ComponentName) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                if (this.Notes != String.Empty)
                {
                    rValor += StringTable.ReadString(207180) + MainForm.EncodeSpecialCharacters(this.Notes) +
                        StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                }

                // The product name comes from System.Windows.Forms.Application.ProductName at call
                // time, not from any field of this record.
                if (this.IncludeProductName)
                {
                    rValor += StringTable.ReadString(207251) + MainForm.EncodeSpecialCharacters(System.Windows.Forms.Application.ProductName)
                        + StringTable.ReadString(9484) + uniqueSuffix + StringTable.ReadString(21582);
                 }
                // The result can be an empty string but not null, since rValor starts as
                // String.Empty and is only ever appended to.
                return rValor;
            }
            catch (Exception ex)
            {
                // The partial text and suffix built so far go to the reporter, and the bare throw
                // rethrows while keeping the original stack trace.
                ErrorReporter.ReportException(ex, this, appendSuffix, rValor, uniqueSuffix);
                throw;
            }
        }


        /// <summary>
        /// Produces a fuller layout in which every field has its own opening and closing lookup
        /// pair, unlike the shared closing text used by FormatReport.
        /// </summary>
        public string ToDetailedText()
        {
            String rValor = default(String);

            try
            {
                // The first two lookups and the ErrorCode entry are written unconditionally, so
                // even a record with nothing set produces non-empty text.
                rValor = StringTable.ReadString(207316);
                rValor += StringTable.ReadString(207339) + this.ErrorCode.ToString() + StringTable.ReadString(207362);

                if (this.Headline != String.Empty)
                {
                    rValor += StringTable.ReadString(207383) + MainForm.EncodeSpecialCharacters(this.Headline) + StringTable.ReadString(207408);
                }

                if (this.Details != String.Empty)
                {
                    rValor += StringTable.ReadString(207431) + MainForm.EncodeSpecialCharacters(this.Details) + StringTable.ReadString(207462);
                }

                if (this.Reporter != String.Empty)
                {
                    rValor += StringTable.ReadString(207491) + MainForm.EncodeSpecialCharacters(this.Reporter) + StringTable.ReadString(207516);
                }

                if (this.ContactInfo != String.Empty)
                {
                    rValor += StringTable.ReadString(207539) + MainForm.EncodeSpecialCharacters(this.ContactInfo) + StringTable.ReadString(207560);
                }

                // Priority is written without Category here, so a priority of 0 or more appears
                // even when Category is empty.
                if (this.Priority > -1)
                {
                    rValor += StringTable.ReadString(207579)  +
                        this.Priority.ToString() + StringTable.ReadString(207612);
                }

                // Category has its own entry and is written even when Priority is -1.
                if (this.Category != String.Empty)
                {
                    rValor += StringTable.ReadString(207643) + MainForm.EncodeSpecialCharacters(this.Category) + StringTable.ReadString(207684);
                }

                if (this.OccurredAt > DateTime.MinValue)
                {
                    rValor += StringTable.ReadString(207723) +
                        this.OccurredAt.ToString(StringTable.ReadString(206862)) + StringTable.ReadString(207746);
                }

                if (this.Environment != String.Empty)
                {
                    rValor += StringTable.ReadString(207767) + MainForm.EncodeSpecialCharacters(this.Environment) + StringTable.ReadString(207792);
                }

                if (this.HostName != String.Empty)
                {
                    rValor += StringTable.ReadString(207815) + MainForm.EncodeSpecialCharacters(this.HostName) + StringTable.ReadString(207836);
                }

                if (this.UserAccount != String.Empty)
                {
                    rValor += StringTable.ReadString(207855) + MainForm.EncodeSpecialCharacters(this.UserAccount) + StringTable.ReadString(207882);
                }

                if (this.ModuleName != String.Empty)
                {
                    rValor += StringTable.ReadString(207907) + MainForm.EncodeSpecialCharacters(this.ModuleName) + StringTable.ReadString(207934);
                }

                if (this.ComponentName != String.Empty)
                {
                    rValor += StringTable.ReadString(207959) + MainForm.EncodeSpecialCharacters(this.ComponentName) + StringTable.ReadString(207984);
                }

                if (this.Notes != String.Empty)
                {
                    rValor += StringTable.ReadString(208007) + MainForm.EncodeSpecialCharacters(this.Notes) + StringTable.ReadString(208040);
                }

                // IncludeProductName is always written, as the text of the bool ("True" or
                // "False"), instead of deciding whether a product name appears.
                rValor += StringTable.ReadString(208071)  +
                    MainForm.EncodeSpecialCharacters(this.IncludeProductName.ToString()) + StringTable.ReadString(208098);

                // The closing lookup is appended last and closes the text opened by lookup 207316.
                rValor += StringTable.ReadString(208123);

                return rValor;
            }
            catch (Exception ex)
            {
                // Only the text built so far is reported along with the record before the rethrow.
                ErrorReporter.ReportDisposeError(ex, this, rValor);
                throw;
            }
        }

        /// <summary>
        /// Overwrites the fields from the nodes found by lookup-string paths, one SelectSingleNode
        /// call per field in declaration order.
        /// </summary>
        public void LoadFromXml(string xml)
        {
            System.Xml.XmlDocument doc = default(System.Xml.XmlDocument);
            System.Xml.XmlNode node = default(System.Xml.XmlNode);

            try
            {
                // An empty input, or an empty first path lookup, leaves every field unchanged and
                // returns without error.
                if (xml != string.Empty && StringTable.ReadString(208146) != string.Empty)
                {
                    doc = new System.Xml.XmlDocument();
                    // With no resolver set, LoadXml does not fetch external DTDs or entities named
                    // in the input.
                    doc.XmlResolver = null;

                    doc.LoadXml(xml);

                    // Only the first matching node is used; any later duplicates of the same path
                    // are ignored.
                    node = doc.SelectSingleNode(StringTable.ReadString(208146));
                    // Convert.ToInt32 throws on non-numeric or out-of-range text, and because
                    // fields are assigned one by one, a throw here or later leaves the fields
                    // already read holding new values and the rest holding old ones.
                    if (node != null) ErrorCode = Convert.ToInt32(node.InnerText); 
                    else ErrorCode = 0;

                    node = doc.SelectSingleNode(StringTable.ReadString(208181));
                    if (node != null) Headline = node.InnerText; 
                    else Headline = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208218));
                    if (node != null) Details = node.InnerText; 
                    else Details = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208261));
                    if (node != null) Reporter = node.InnerText; 
                    else Reporter = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208298));
                    if (node != null) ContactInfo = node.InnerText; 
                    else ContactInfo = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208331));
                    // A missing node gives -1, which the formatters treat as unset; a node
                    // containing "-1" has the same effect.
                    if (node != null) Priority = Convert.ToInt32(node.InnerText); 
                    else Priority = -1;

                    node = doc.SelectSingleNode(StringTable.ReadString(208376));
                    if (node != null) Category = node.InnerText; 
                    else Category = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208429));
                    // DateTime.Parse reads the text with the current culture, so the same XML can
                    // load differently, or throw, on machines with different regional settings.
                    if (node != null) OccurredAt = DateTime.Parse(node.InnerText); 
                    else OccurredAt = DateTime.MinValue;

                    node = doc.SelectSingleNode(StringTable.ReadString(208464));
                    if (node != null) Environment = node.InnerText; 
                    else Environment = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208501));
                    if (node != null) HostName = node.InnerText; 
                    else HostName = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208534));
                    if (node != null) UserAccount = node.InnerText; 
                    else UserAccount = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208573));
                    if (node != null) ModuleName = node.InnerText; 
                    else ModuleName = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208612));
                    if (node != null) ComponentName = node.InnerText;
                    else ComponentName = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208649));
                    if (node != null) Notes = node.InnerText; 
                    else Notes = String.Empty;

                    node = doc.SelectSingleNode(StringTable.ReadString(208694));
                    // Convert.ToBoolean accepts "True" or "False" in any letter case, with
                    // surrounding whitespace, and throws on any other text such as "1".
                    if (node != null) IncludeProductName = Convert.ToBoolean(node.InnerText); 
                    else IncludeProductName = true;
                }
            }
            catch (Exception ex)
            {
                // The input string, the document and the last node looked up are reported before
                // the rethrow, so the failing path can be found from that node.
                ErrorReporter.ReportException(ex, this, xml, doc, node);
                throw;
            }
        }
        #endregion metodos

    }
}
