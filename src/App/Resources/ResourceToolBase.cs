/*
 * Loads setting definitions from an XML file into a shared list of ConfigSetting entries, moves
 * the non-default values in and out as name:value; lines, and runs an external executable for
 * derived builders. Derived constructors set ToolPath, which must name an existing file, and
 * SourcePath, then call LoadXml, so entries exist before any import, export or Build. Build reads
 * Content and FileEncoding, passes data to RunTool through temporary files, and stores the tool's
 * file output in Output, which is read back as Result. RunTool records standard error for
 * ErrorText.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Xml;
using branolix.Common;

namespace App.Resources
{
    public abstract class ResourceToolBase
    {
        /// <summary>
        /// Backs Content, which Build implementations write to their temporary input file.
        /// </summary>
        protected string Source;
        /// <summary>
        /// Backs FileEncoding and is used both to write Content and to read the tool's output file.
        /// </summary>
        protected Encoding Encoding;
        /// <summary>
        /// Set by Build from the output file. If a later Build throws before reading that file,
        /// Output keeps its previous value.
        /// </summary>
        protected string Output;
        /// <summary>
        /// Set by RunTool to everything the tool wrote to standard error.
        /// </summary>
        protected string ErrorOutput;
        string toolPath;
        string sourcePath;

        public abstract void Build(bool checkOnly);

        protected EntryCollection EntryStore = new EntryCollection();

        public string Content
        {
            get { return Source; }
            set { Source = value; }
        }

        public Encoding FileEncoding
        {
            get { return Encoding; }
            set { Encoding = value; }
        }

        public string Result
        {
            get { return Output; }
        }
        public string ErrorText
        {
            get { return ErrorOutput; }
        }
        public string ToolPath
        {
            get { return toolPath; }
            // A path that is not an existing file is rejected with a FileNotFoundException
            // carrying the path, and the previous ToolPath stays in place.
            set { if (File.Exists(value))
                toolPath = value;
                else throw new FileNotFoundException(String.Format(ImageResources.strFileNotFound, value), value); }
        }
        public string SourcePath
        {
            get { return sourcePath; }
            set { sourcePath = value; }
        }

        public EntryCollection Entries
        {
            get { return this.EntryStore; }
        }

        public void LoadXml(string sourcePath)
        {
            // Clearing first means a second call replaces the entries instead of appending to
            // them.
            this.Entries.Items.Clear();
            XmlDocument document = new XmlDocument();
            document.Load(sourcePath);

            // Maps each resource key to its language name, so each setting can look up its
            // translation by its translationkey.
            Hashtable languageNames = new Hashtable();

            XmlNodeList laxmlnlNodes = document.SelectNodes("/settings/resource");
            foreach (XmlNode node in laxmlnlNodes)
            {
                string key = node.Attributes["key"].InnerText;
                // Prefers a child named for the current language (lowercased, with a string-table
                // suffix) and falls back to plain languagename; if neither child exists, the
                // InnerText access throws. Hashtable.Add throws on a repeated key.
                XmlNode xmlnlNodeSelectSingleNode = node.SelectSingleNode("languagename_" + Helper.GetLanguage(true).ToLower() + StringTable.ReadString(28037));
                if (xmlnlNodeSelectSingleNode == null)
                    xmlnlNodeSelectSingleNode = node.SelectSingleNode("languagename");
                string languageName = xmlnlNodeSelectSingleNode.InnerText;
                languageNames.Add(key, languageName);
            }

            laxmlnlNodes = document.SelectNodes("/settings/setting");
            foreach (XmlNode node in laxmlnlNodes)
            {
                // displayname, translationkey, defaultvalue and type are required children. An
                // unknown translation key gives a null translation rather than an error.
                string displayName = node.SelectSingleNode("displayname").InnerText;
                string translation = (string)languageNames[node.SelectSingleNode("translationkey").InnerText];
                string defaultValue = node.SelectSingleNode("defaultvalue").InnerText;
                string type = node.SelectSingleNode("type").InnerText;
                Placement placement;
                switch (type)
                {
                    case "checkbox":
                        placement = Placement.Zero;
                        // Checkbox defaults are normalized to bool.ToString() text: "true", "TRUE"
                        // or "1" become "True", and anything else, such as "yes", becomes "False".
                        // The later comparisons against Value rely on this exact text.
                        if (defaultValue.ToLower() == "true" || defaultValue.ToLower() == "1")
                            defaultValue = true.ToString();
                        else
                            defaultValue = false.ToString();
                        break;
                    case "radiobutton":
                        placement = Placement.One;
                        break;
                    case "dropdown":
                        placement = Placement.Two;
                        break;
                    case "password":
                        placement = Placement.Three;
                        break;
                    case "path":
                        placement = Placement.Four;
                        break;

                    // Unknown types get the same placement as password.
                    default: placement = Placement.Three;
                        break;
                }

                string[] laResourceOptions;

                // Only radiobutton and dropdown read choices, taken from the first option child's
                // optionvalue attribute and split on semicolons. For example, "low;mid;high" gives
                // three options, and a trailing semicolon adds an empty fourth.
                if (type == "radiobutton" || type == "dropdown")
                {
                    laResourceOptions = node.SelectSingleNode("option").Attributes["optionvalue"].InnerText.Split(";".ToCharArray());
                }
                else
                {
                    laResourceOptions = new String[0];
                }

                // Same language-first lookup as above, here for the custom translation key, which
                // is also required.
                XmlNode xmlnlLanguageNameCustom = node.SelectSingleNode("translationkeycustomlanguage_" + Helper.GetLanguage(true).ToLower() + StringTable.ReadString(28037));
                if (xmlnlLanguageNameCustom == null)
                    xmlnlLanguageNameCustom = node.SelectSingleNode("translationkeycustomlanguage");
                string customTranslationKey = xmlnlLanguageNameCustom.InnerText;

                ConfigSetting setting = new ConfigSetting(displayName, defaultValue, placement, customTranslationKey, translation);
                // Options are attached only for the two placements that read them.
                if (placement == Placement.One || placement == Placement.Two)
                {
                    setting.Options = laResourceOptions;
                }
                this.Entries.Items.Add(setting);
            }
        }
        /// <summary>
        /// Puts every entry back to its default, so an import starts from a known state.
        /// </summary>
        public void ResetValues()
        {
            foreach (ConfigSetting setting in this.Entries.Items)
            {
                setting.Value = setting.DefaultValue;
            }
        }
        /// <summary>
        /// All values are reset first, so settings missing from the file end up at their defaults.
        /// Only lines containing a colon are read, and unknown keys are ignored.
        /// </summary>
        public void ImportFile(string path)
        {
            string text = File.ReadAllText(path);

            this.ResetValues();

            // Removing \r makes CRLF and LF text split into the same lines. Blank lines, including
            // the one after a final newline, are skipped.
            text = text.Replace("\r", String.Empty);
            string[] laLines = text.Split("\n".ToCharArray());
            foreach (string line in laLines)
            {
                string lLine = line;
                if (lLine != string.Empty)
                {
                    if (lLine.Contains(":"))
                    {
                        // The key is the trimmed text before the first colon and the value is
                        // everything after it, without the ";" that ExportFile ends each line with.
                        string CeKey = lLine.Substring(0, lLine.IndexOf(':')).Trim();
                        string CeValue = lLine.Substring(lLine.IndexOf(':') + 1).Trim().TrimEnd(';');

                        // Every entry with a matching name takes the value, and names are compared
                        // case-sensitively, so "Minify: true;" does not set an entry named minify.
                        foreach (ConfigSetting setting in Entries.Items)
                        {
                            if (setting.Name == CeKey)
                                setting.Value = CeValue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the same name:value; format as ImportFile, but from a string and after resetting
        /// all values. Every non-empty line must contain a colon: with none, IndexOf returns -1 and
        /// Substring throws.
        /// </summary>
        public void ImportText(string input)
        {
            string text = input;

            this.ResetValues();

            text = text.Replace("\r", String.Empty);
            string[] laLines = text.Split("\n".ToCharArray());
            foreach (string line in laLines)
            {
                string lLine = line;
                if (lLine != string.Empty)
                {
                    string CeKey = lLine.Substring(0, lLine.IndexOf(':')).Trim();
                    string CeValue = lLine.Substring(lLine.IndexOf(':') + 1).Trim().TrimEnd(';');

                    foreach (ConfigSetting setting in Entries.Items)
                    {
                        if (setting.Name == CeKey)
                            setting.Value = CeValue;
                    }
                }
            }
        }
        /// <summary>
        /// Writes only settings whose Value differs from DefaultValue, one name:value; line each,
        /// ended by Environment.NewLine. When nothing has changed, the file is written empty.
        /// </summary>
        public void ExportFile(string path)
        {
            string text = string.Empty;
            foreach (ConfigSetting setting in Entries.Items)
            {
                if (setting.Value != setting.DefaultValue)
                {
                    // Placement.Zero, the placement LoadXml gives checkboxes, is written in
                    // lowercase: exactly "True" gives true and any other value gives false.
                    if (setting.Type == Placement.Zero)
                    {
                        if (setting.Value == true.ToString())
                            text = text + setting.Name + ":" + "true";
                        else
                            text = text + setting.Name + ":" + "false";
                    }
                    else
                        text = text + setting.Name + ":" + setting.Value;
                    text = text + ";" + Environment.NewLine;
                }
            }
            // Encoding.ASCII writes any non-ASCII character as a question mark.
            File.WriteAllText(path, text, Encoding.ASCII);
        }
        /// <summary>
        /// Builds the same text as ExportFile but returns it, and every line it produces contains
        /// the colon that ImportText needs.
        /// </summary>
        public string ExportText()
        {
            string text = string.Empty;
            foreach (ConfigSetting setting in Entries.Items)
            {
                if (setting.Value != setting.DefaultValue)
                {
                    if (setting.Type == Placement.Zero)
                    {
                        if (setting.Value == true.ToString())
                            text = text + setting.Name + ":" + "true";
                        else
                            text = text + setting.Name + ":" + "false";
                    }
                    else
                        text = text + setting.Name + ":" + setting.Value;
                    text = text + ";" + Environment.NewLine;
                }
            }
            return text;
        }
        /// <summary>
        /// Starts the executable at ToolPath with the given argument string, without a shell or a
        /// window, and waits for it to finish.
        /// </summary>
        protected void RunTool(string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = ToolPath;
            startInfo.Arguments = arguments;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            startInfo.CreateNoWindow = true;
            Process process = Process.Start(startInfo);
            // Standard output is drained asynchronously while standard error is read to its end
            // before WaitForExit, so neither redirected stream can fill up and stall the process.
            process.BeginOutputReadLine();
            string errors = process.StandardError.ReadToEnd();
            process.WaitForExit();
            process.Dispose();
            
            {
                // Only standard error is kept. The builders take their result from the output file
                // instead.
                this.ErrorOutput = errors;
            }
        }
    }
}
