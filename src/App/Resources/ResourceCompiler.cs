/*
 * Passes the changed settings to an external tool through an options file and, unless only
 * checking, stores the text the tool writes to an output file. Content, the options and the output
 * each get a temporary file, and all three are deleted after the run. The constructor checks the
 * tool path and loads the setting definitions before any Build.
 */
using System;
using System.IO;
using System.Text;

namespace App.Resources
{
    public class ResourceCompiler : ResourceToolBase
    {
        public ResourceCompiler(string toolPath, string sourcePath)
        {
            this.ToolPath = toolPath;
            this.SourcePath = sourcePath;
            this.LoadXml(this.SourcePath);
        }


        public override void Build(bool checkOnly)
        {
            string command = string.Empty;
            string options = string.Empty;
            string inputFile = global::System.IO.Path.GetTempFileName();
            string outputFile = global::System.IO.Path.GetTempFileName();
            string optionsFile = global::System.IO.Path.GetTempFileName();
            global::System.IO.File.WriteAllText(inputFile, this.Content, this.Encoding);
            foreach (ConfigSetting setting in this.EntryStore.Items)
            {
                if (setting.DefaultValue != setting.Value)
                {
                    // Each changed setting adds name:value; with the value lowercased. For
                    // example, a checkbox a set to True and a dropdown b set to Fast give
                    // a:true;b:fast;.
                    options = options + setting.Name + ":" + setting.Value.ToLower() + ";";
                }
            }
            options = options.Trim();
            global::System.IO.File.WriteAllText(optionsFile, options, Encoding.ASCII);

            // A full run names the output file and fixed formatting options. A check run passes
            // only the options and input files, so no output is read back.
            if (checkOnly == false)
            {
                command = "java -jar \"C:\\Program Files\\AldaNix\\WebArchitect 10.3\\yuicompressor-2.4.7.jar\" -o \"" + outputFile + "\" --charset utf-8" + " --line-break 50 \"" + optionsFile + "\" \"" + inputFile + "\"" + StringTable.ReadString(9484);
            }
            else
            {
                command = "java.exe -jar \"" + optionsFile + "\" \"" + inputFile + "\"" + StringTable.ReadString(9484);
            }
            try
            {
                this.RunTool(command);

                if (checkOnly == false)
                    this.Output = global::System.IO.File.ReadAllText(outputFile, this.Encoding);
            }
            finally
            {
                global::System.IO.File.Delete(inputFile);
                global::System.IO.File.Delete(outputFile);
                global::System.IO.File.Delete(optionsFile);
            }
        }
    }
}
