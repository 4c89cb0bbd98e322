/*
 * Runs the external tool on the current Content and stores the text the tool writes to its output
 * file as the result. Each setting that differs from its default is passed to the tool as a define
 * argument. The constructor checks the tool path and then loads the setting definitions from the
 * source XML, so Entries is filled before Build runs. Data goes through two temporary files, one
 * holding Content and one receiving the tool's output, and both are deleted after the run.
 */
using System;
using System.Text;

namespace App.Resources
{
    public class ResourceBuilder : ResourceToolBase
    {
        public ResourceBuilder(string toolPath, string sourcePath)
        {
            this.ToolPath = toolPath;
            this.SourcePath = sourcePath;
            this.LoadXml(this.SourcePath);
        }


        public override void Build(bool checkOnly)
        {
            string command = string.Empty;

            string inputFile = global::System.IO.Path.GetTempFileName();
            string outputFile = global::System.IO.Path.GetTempFileName();
            global::System.IO.File.WriteAllText(inputFile, this.Content, this.Encoding);

            foreach (ConfigSetting setting in this.EntryStore.Items)
            {
                // Only changed settings become defines, and each value is lowercased, so a
                // checkbox set to True is passed as name=true.
                if (setting.DefaultValue != setting.Value)
                {
                    command = command + " --define " + QuoteArgument(setting.Name + "=" + setting.Value.ToLower());
                }
            }
            try
            {
                // The argument string wraps the input path, the trimmed defines and the output
                // path in string-table pieces.
                command = StringTable.ReadString(9484) + inputFile + StringTable.ReadString(194945) + command.Trim() + StringTable.ReadString(194950) + outputFile + StringTable.ReadString(9484);
                this.RunTool(command);
                this.Output = global::System.IO.File.ReadAllText(outputFile, this.Encoding);
            }
            finally
            {
                global::System.IO.File.Delete(inputFile);
                global::System.IO.File.Delete(outputFile);
            }
        }

        /// <summary>
        /// Quotes one argument so the tool's argument parser sees it intact. Backslashes are
        /// doubled only before a quote or the closing quote, so a\"b becomes "a\\\"b" and C:\x\
        /// becomes "C:\x\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                    builder.Append('\\', backslashes * 2 + 1);
                else
                    builder.Append('\\', backslashes);
                backslashes = 0;
                builder.Append(c);
            }
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }
    }
}
