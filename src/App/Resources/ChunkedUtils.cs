/*
 * Rewrites resource references in an HTML string so they point into an output directory, and
 * defines plain data classes for page resources, links and scripts. RewriteHtmlResources parses
 * the HTML with HtmlAgilityPack and records the character offset and value of one reference
 * attribute per element. It then splices a rewritten path into the original text at each offset,
 * prefixing one "..\" for each slash in the resource directory beyond the first. A final regex
 * pass hands matches to a LocalPathResolver, which uses the output and resource directories set
 * earlier in the same call. PageResources also keeps a list of ResourceEntry items and can return
 * the path of the first matching one.
 */
using System;
using System.Collections.Generic;

namespace App.Resources
{
    public class PageResources
    {
        public string SourceUrl;

        public string FilePath;

        public bool HasResources = false;

        public List<ResourceEntry> Entries = new List<ResourceEntry>();


        /// <summary>
        /// Scans Entries in list order and returns the Path of the first entry whose IsMatch is
        /// true; an empty list or no match gives string.Empty, not null.
        /// </summary>
        public string FindFirstLocalPath()
        {
            foreach (ResourceEntry chunk in Entries)
            {
                if (chunk.IsMatch == true)
                {
                    return chunk.Path;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The same html string is both parsed and edited, so each attribute's StreamPosition is
        /// used directly as an index into that text.
        /// </summary>
        public static string RewriteHtmlResources(string html, string pagePath, string outputDirectory)
        {
            LocalPathResolver resolver = new LocalPathResolver();
            resolver.OutputDirectory = outputDirectory;

            //Fetch Node-Possitions And Its Values
            HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
            document.LoadHtml(html);
            HtmlAgilityPack.HtmlNodeCollection nodes = document.DocumentNode.SelectNodes("//*[@href or @src or @class or @template-url]");
            // SelectNodes returns null rather than an empty collection when nothing matches, so
            // the input comes back unchanged.
            if (nodes == null)
            {
                return html;
            }
            //Fetch Attribute Positions And Values##
            Dictionary<int, string> positions = new Dictionary<int, string>();
            foreach (HtmlAgilityPack.HtmlNode node in nodes)
            {
                // Only the first of href, src, class or template-url found on a node is recorded;
                // the others on that node are ignored. StreamPosition is where the attribute's name
                // starts, so its value starts after the name, "=" and the quote.
                if (node.Attributes["href"] != null)
                {
                    // href=" is six characters, so the offset holds only when there is no
                    // whitespace around "=" and the value is quoted; src, class and template-url
                    // use 5, 7 and 14 on the same basis.
                    int position = node.Attributes["href"].StreamPosition + 6;
                    string value_ = node.Attributes["href"].Value;
                    // Values starting with "#" are in-page fragments and are left as they are.
                    if (!value_.StartsWith("#"))
                    {
                        positions.Add(position, value_);
                    }
                }
                else if (node.Attributes["src"] != null)
                {
                    int position = node.Attributes["src"].StreamPosition + 5;
                    string value_ = node.Attributes["src"].Value;
                    if (!value_.StartsWith("#"))
                    {
                        positions.Add(position, value_);
                    }
                }
                else if (node.Attributes["class"] != null)
                {
                    int position = node.Attributes["class"].StreamPosition + 7;
                    string value_ = node.Attributes["class"].Value;
                    if (!value_.StartsWith("#"))
                    {
                        positions.Add(position, value_);
                    }
                }
                else if (node.Attributes["template-url"] != null)
                {
                    // template-url counts only on link elements whose direct parent is head;
                    // ToLower makes both tag-name checks case-insensitive.
                    if (node.Name.ToLower() == "link")
                    {
                        if (node.ParentNode.Name.ToLower() == "head")
                        {
                            int position = node.Attributes["template-url"].StreamPosition + 14;
                            string value_ = node.Attributes["template-url"].Value;
                            if (!value_.StartsWith("#"))
                            {
                                positions.Add(position, value_);
                            }
                        }
                    }
                }
            }

            // Set before the loop because both the loop below and ResolveLocalPath count the
            // slashes in this value.
            resolver.ResourceDirectory = branolix.Common.Helper.CorrectSlashes(pagePath + "/../", true);
            positions = branolix.Common.Helper.SortDictionary(positions);
            List<int> __PositionKeys = new List<int>(positions.Keys);
            for (int i = 0; i < __PositionKeys.Count; i++)
            {
                // Path.Combine returns the second part unchanged if it is rooted, so absolute
                // values skip the output directory.
                string _RightRelativePath = System.IO.Path.Combine(resolver.OutputDirectory + "\\", positions[__PositionKeys[i]]);
                // One "..\" is added per slash minus one; for example, a ResourceDirectory of
                // "a/b/" has two slashes and gets a single "..\" prefix.
                for (int a = 0; a < branolix.Common.Helper.CountOccurencesOfChar(resolver.ResourceDirectory, '/') - 1; a++)
                {
                    _RightRelativePath = "..\\" + _RightRelativePath;
                }
                // The old value's exact length is cut at the recorded offset, and the new path is
                // inserted in its place.
                html = html.Remove(__PositionKeys[i], positions[__PositionKeys[i]].Length);
                html = html.Insert(__PositionKeys[i], _RightRelativePath);
            }
            //Fetch URL-Instructions Positions And Values##
            html = System.Text.RegularExpressions.Regex.Replace(html, "[\"' , '\" + \"([^,]+) + \".+\"]+", new System.Text.RegularExpressions.MatchEvaluator(resolver.ResolveLocalPath));
            return html;
        }

        /// <summary>
        /// Holds the two directories for the MatchEvaluator, whose delegate receives only the
        /// Match.
        /// </summary>
        private sealed class LocalPathResolver
        {
            public string ResourceDirectory;
            public string OutputDirectory;

            public string ResolveLocalPath(System.Text.RegularExpressions.Match match)
            {
                string sourceFile_ = null, absoluteTargetPath = null;
                int a = 0;

                // Strips quotes, spaces, plus signs, backslashes and commas from both ends of the
                // matched text to leave the bare file reference.
                sourceFile_ = match.ToString().Trim("'\" \"+\\,".ToCharArray());
                absoluteTargetPath = System.IO.Path.Combine(OutputDirectory + "\\", sourceFile_);
                for (a = 0; a < branolix.Common.Helper.CountOccurencesOfChar(ResourceDirectory, '/') - 1; a++)
                {
                    absoluteTargetPath = "..\\" + absoluteTargetPath;
                }

                // The resolved path is returned inside fixed surrounding text, which replaces the
                // whole match.
                return "'template1 , '\" + \"\" + \" " + absoluteTargetPath + " \"\" + \" ,'";
            }

        }
    }

    /// <summary>
    /// IsMatch is the flag FindFirstLocalPath checks when choosing which Path to return.
    /// </summary>
    public class ResourceEntry
    {
        public string Path;

        public string Label;

        public bool IsMatch;

        public bool IsLoaded;
    }

    public class ResourceBase
    {
        public string Path;
        public string Title;
    }

    public class LinkInfo
    {
        public string Source = string.Empty;
        /// <summary>
        /// Both fields start as empty strings, so they are never null unless reassigned.
        /// </summary>
        public string Target = string.Empty;
    }

    public class PageLinks : ResourceBase
    {
        public string Kind = string.Empty;
        public LinkInfo Image = new LinkInfo();
        public LinkInfo Stylesheet = new LinkInfo();
        public LinkInfo Script = new LinkInfo();
    }

    public class ScriptResource : ResourceBase
    {
        public string Description = string.Empty;
    }
}
