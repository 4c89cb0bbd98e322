/*
 * Builds an HTML search-engine report for one page and shows it in a WebBrowser control.
 * RenderSeoReport loads a report template from resources, parses the page source with
 * HtmlAgilityPack and fills each template placeholder in turn with a plain Replace call. It fills
 * in page size, title, meta tags, images, links, headings, selected text and word statistics, then
 * assigns the finished string to the browser. Placeholders, XPath queries and HTML fragments all
 * come from StringTable by numeric id. Interpolate scales word counts into font sizes for the word
 * cloud, and EstimateSampleCount is a separate stepwise mapping helper.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace App.Resources
{
    /// <summary>
    /// Stateless holder of static report helpers; nothing is stored between calls, so each call
    /// works only on its arguments.
    /// </summary>
    internal class SeoReportRenderer
    {
        /// <summary>
        /// Fills the template step by step and hands the result to browser.DocumentText only at the
        /// very end, so a failure at any step leaves the browser unchanged. All locals are declared
        /// up front so the catch block can pass every one of them, finished or not, to the error
        /// reporter. An empty file name is replaced by a not-saved message. The parent form is used
        /// only for its token expansion on collected text. Any exception is reported and then
        /// rethrown to the caller.
        /// </summary>
        public static void RenderSeoReport(System.Windows.Forms.WebBrowser browser, string file, string htmlCode, MainForm parent)
        {
            string report = null;
            float fileSize = 0;
            string loadingType = null;
            HtmlDocument document = null;
            string titleText = null;
            HtmlNode titleNode = null;
            string titleStart = null;
            string titleRest = null;
            string description = null;
            string descriptionRest = null;
            int descriptionLength = 0;
            string otherMetaTags = null;
            HtmlNodeCollection metaNodes = null;
            HtmlNode metaNode = null;
            string metaName = null, metaContent = null, fullDescription = null;
            HtmlNodeCollection imageNodes = null;
            int imageCount = 0;
            string imageRows = null;
            HtmlNode imageNode = null;
            string imageSource = null, imageAlt = null;
            HtmlNodeCollection linkNodes = null;
            int externalLinks = 0, internalLinks = 0, wwwLinks = 0;
            string linkRows = null;
            HtmlNode linkNode = null;
            HtmlNodeCollection headingNodes = null;
            string h1Text = null;
            HtmlNode h1Node = null;
            string h2Text = null;
            HtmlNode h2Node = null;
            string h3Text = null;
            HtmlNode h3Node = null;
            HtmlNodeCollection emphasisNodes = null;
            string emphasisText = null, plainText = null;
            HtmlNode emphasisNode = null;
            string imageAltText = null;
            HtmlNode childNode = null;
            string textStart = null, textEnd = null;
            string[] words = null;
            int wordCount = 0, minCount = 0, maxCount = 0;
            Dictionary<string, int> wordCounts = null;
            string word = null;
            string topWords = null;
            Dictionary<string, int> sortedCounts = null;
            int topIndex = 0;
            string topWord = null, cloud = null;
            SortedDictionary<string, int> alphabetical = null;
            string key = null;
            int maxFontSize = 0;
            string cloudWord = null;
            try
            {
                report = ImageResources.seo_page_template;
                if (file == string.Empty)
                {
                    file = StringTable.ReadString(197375) + ImageResources.strFileHasNotSaved + StringTable.ReadString(9321);
                }
                report = report.Replace(StringTable.ReadString(197386), file);
                // The character count times eight is done in integer arithmetic, and only the
                // division by 1024f is floating point, so the figure counts characters rather than
                // encoded bytes. For example, 2048 characters give 2048 * 8 / 1024 = 16.
                fileSize = htmlCode.Length * 8 / 1024f;
                report = report.Replace(StringTable.ReadString(197407), Convert.ToString(fileSize) + StringTable.ReadString(197428));
                // Medium is the default. The two threshold tests cannot both match, so their order
                // does not matter: 600 gives large, 80 gives small, and 250 stays medium.
                loadingType = ImageResources.strMedium;
                if (fileSize >= 500)
                {
                    loadingType = ImageResources.strLarge;
                }
                if (fileSize <= 100)
                {
                    loadingType = ImageResources.strSmall;
                }
                report = report.Replace(StringTable.ReadString(197435), loadingType);
                document = new HtmlDocument();
                document.LoadHtml(htmlCode);
                // The fallback text is used when the selected node is missing or its inner text is
                // only whitespace. In that case the fallback's own length is the one reported as
                // the title length.
                titleText = StringTable.ReadString(197484) + ImageResources.strNoTitleDefined;
                titleNode = document.DocumentNode.SelectSingleNode(StringTable.ReadString(197493));
                if (titleNode != null)
                {
                    if (titleNode.InnerText.Trim() != string.Empty)
                    {
                        titleText = titleNode.InnerText;
                    }
                }
                // The title is split at 70 characters so the template can show the overflow
                // separately. For example, an 85-character title gives a 70-character start, a
                // 15-character rest and a reported length of 85, while a 40-character title leaves
                // the rest empty.
                if (titleText.Length > 70)
                {
                    titleStart = titleText.Substring(0, 70);
                }
                else
                {
                    titleStart = titleText;
                }
                titleRest = string.Empty;
                if (titleStart.Length < titleText.Length)
                {
                    titleRest = titleText.Substring(70);
                }
                report = report.Replace(StringTable.ReadString(197508), titleStart);
                report = report.Replace(StringTable.ReadString(197537), titleRest);
                report = report.Replace(StringTable.ReadString(197574), titleText.Length.ToString());
                // descriptionLength stays 0 while the fallback message is in place. The fallback
                // is therefore never split and its length is reported as 0.
                description = StringTable.ReadString(197484) + ImageResources.strNoDescriptionMetaTagFound;
                descriptionRest = string.Empty;
                descriptionLength = 0;
                otherMetaTags = string.Empty;
                // SelectNodes in HtmlAgilityPack returns null rather than an empty collection when
                // nothing matches, which is why every query result below is null-checked before
                // use.
                metaNodes = document.DocumentNode.SelectNodes(StringTable.ReadString(197613));
                if (metaNodes != null)
                {
                    foreach (HtmlNode currentMeta in metaNodes)
                    {
                        metaNode = currentMeta;
                        // Nodes without the name attribute are ignored entirely. Nodes whose
                        // lower-cased name equals the string-table value supply the description,
                        // and a later match overwrites an earlier one. Every other named node is
                        // appended as a row that holds its trimmed name and content, with content
                        // left empty when that attribute is missing.
                        if (metaNode.Attributes[StringTable.ReadString(20590)] != null)
                        {
                            if (metaNode.Attributes[StringTable.ReadString(20590)].Value.ToLower() == StringTable.ReadString(73593))
                            {
                                if (metaNode.Attributes[StringTable.ReadString(197626)] != null)
                                {
                                    description = metaNode.Attributes[StringTable.ReadString(197626)].Value;
                                    descriptionLength = description.Length;
                                }
                            }
                            else
                            {
                                metaName = string.Empty;
                                if (metaNode.Attributes[StringTable.ReadString(20590)] != null)
                                {
                                    metaName = metaNode.Attributes[StringTable.ReadString(20590)].Value.Trim();
                                    metaContent = string.Empty;
                                    if (metaNode.Attributes[StringTable.ReadString(197626)] != null)
                                    {
                                        metaContent = metaNode.Attributes[StringTable.ReadString(197626)].Value.Trim();
                                    }
                                    otherMetaTags = otherMetaTags + StringTable.ReadString(197641) + metaName + StringTable.ReadString(197650) + metaContent + StringTable.ReadString(197657);
                                }
                            }
                        }
                    }
                }
                // The description is split at 156 characters in the same way as the title. A
                // 200-character value shows its first 156 characters, then the remaining 44 as the
                // rest, and reports 200 as the length.
                if (descriptionLength > 156)
                {
                    fullDescription = description;
                    description = fullDescription.Substring(0, 156);
                    descriptionRest = fullDescription.Substring(156);
                }
                report = report.Replace(StringTable.ReadString(197668), description);
                report = report.Replace(StringTable.ReadString(197703), descriptionRest);
                report = report.Replace(StringTable.ReadString(197754), descriptionLength.ToString());
                report = report.Replace(StringTable.ReadString(197805), otherMetaTags);
                imageNodes = document.DocumentNode.SelectNodes(StringTable.ReadString(197834));
                imageCount = 0;
                if (imageNodes != null)
                {
                    imageCount = imageNodes.Count;
                }
                report = report.Replace(StringTable.ReadString(197845), imageCount.ToString());
                imageRows = string.Empty;
                // imageCount is greater than zero only when imageNodes is non-null, so the loop
                // never iterates a null collection. With no matches, the row placeholder gets a
                // no-images message instead of an empty wrapped table.
                if (imageCount > 0)
                {
                    foreach (HtmlNode currentImage in imageNodes)
                    {
                        imageNode = currentImage;
                        // Each image starts from fallback messages. An attribute that is missing
                        // or whitespace-only keeps the fallback, while a usable value is copied
                        // untrimmed into the row.
                        imageSource = StringTable.ReadString(197484) + ImageResources.strNoURL;
                        imageAlt = StringTable.ReadString(197484) + ImageResources.strNoAltAttributeFound;
                        if (imageNode.Attributes[StringTable.ReadString(26936)] != null)
                        {
                            if (imageNode.Attributes[StringTable.ReadString(26936)].Value.Trim() != string.Empty)
                                imageSource = imageNode.Attributes[StringTable.ReadString(26936)].Value;
                        }
                        if (imageNode.Attributes[StringTable.ReadString(70980)] != null)
                        {
                            if (imageNode.Attributes[StringTable.ReadString(70980)].Value.Trim() != string.Empty)
                                imageAlt = imageNode.Attributes[StringTable.ReadString(70980)].Value;
                        }
                        imageRows = imageRows + StringTable.ReadString(197870) + imageSource + StringTable.ReadString(197887) + imageAlt + StringTable.ReadString(197908);
                    }
                    report = report.Replace(StringTable.ReadString(197931), StringTable.ReadString(197970) + imageRows + StringTable.ReadString(23487));
                }
                else
                {
                    report = report.Replace(StringTable.ReadString(197931), ImageResources.strNoImagesFound);
                }
                linkNodes = document.DocumentNode.SelectNodes(StringTable.ReadString(27464));
                externalLinks = 0;
                internalLinks = 0;
                wwwLinks = 0;
                linkRows = string.Empty;
                if (linkNodes != null)
                {
                    foreach (HtmlNode currentLink in linkNodes)
                    {
                        linkNode = currentLink;
                        // Only nodes that carry the attribute are counted or listed. The prefix
                        // tests are ordered, so a value matching the first prefix counts as
                        // external even if it also matches the second, and anything matching
                        // neither counts as internal.
                        if (linkNode.Attributes[StringTable.ReadString(26927)] != null)
                        {
                            if (linkNode.Attributes[StringTable.ReadString(26927)].Value.StartsWith(StringTable.ReadString(69520)))
                                externalLinks++;
                            else if (linkNode.Attributes[StringTable.ReadString(26927)].Value.StartsWith(StringTable.ReadString(8877)))
                                wwwLinks++;
                            else
                                internalLinks++;
                            // Each row holds the inner text, the source line number from
                            // HtmlAgilityPack, and the raw attribute value.
                            linkRows = linkRows + StringTable.ReadString(197870) + linkNode.InnerText + StringTable.ReadString(197985)
                                + ImageResources.strLine + StringTable.ReadString(8695) + linkNode.Line.ToString()
                                + StringTable.ReadString(197985) + linkNode.Attributes[StringTable.ReadString(26927)].Value + StringTable.ReadString(198004);
                        }
                    }
                }
                report = report.Replace(StringTable.ReadString(198025), externalLinks.ToString());
                report = report.Replace(StringTable.ReadString(198064), internalLinks.ToString());
                report = report.Replace(StringTable.ReadString(198095), wwwLinks.ToString());
                // Unlike the image table, the link rows are always wrapped in the table markup,
                // even when no link qualified and linkRows is empty.
                report = report.Replace(StringTable.ReadString(198126), StringTable.ReadString(197970) + linkRows + StringTable.ReadString(23487));
                // The three heading blocks share one pattern and reuse headingNodes. Each matched
                // node's inner text is wrapped in fixed markup, and a query with no matches fills
                // its placeholder with the none-colour name text instead.
                headingNodes = document.DocumentNode.SelectNodes(StringTable.ReadString(198161));
                if (headingNodes != null)
                {
                    h1Text = string.Empty;
                    foreach (HtmlNode currentHeading in headingNodes)
                    {
                        h1Node = currentHeading;
                        h1Text = h1Text + StringTable.ReadString(9484) + h1Node.InnerText + StringTable.ReadString(198170);
                    }
                    report = report.Replace(StringTable.ReadString(198185), h1Text);
                }
                else
                {
                    report = report.Replace(StringTable.ReadString(198185), ImageResources.strColorNameNone);
                }
                headingNodes = document.DocumentNode.SelectNodes(StringTable.ReadString(198216));
                if (headingNodes != null)
                {
                    h2Text = string.Empty;
                    foreach (HtmlNode currentHeading in headingNodes)
                    {
                        h2Node = currentHeading;
                        h2Text = h2Text + StringTable.ReadString(9484) + h2Node.InnerText + StringTable.ReadString(198170);
                    }
                    report = report.Replace(StringTable.ReadString(198225), h2Text);
                }
                else
                {
                    report = report.Replace(StringTable.ReadString(198225), ImageResources.strColorNameNone);
                }
                headingNodes = document.DocumentNode.SelectNodes(StringTable.ReadString(198256));
                if (headingNodes != null)
                {
                    h3Text = string.Empty;
                    foreach (HtmlNode currentHeading in headingNodes)
                    {
                        h3Node = currentHeading;
                        h3Text = h3Text + StringTable.ReadString(9484) + h3Node.InnerText + StringTable.ReadString(198170);
                    }
                    report = report.Replace(StringTable.ReadString(198265), h3Text);
                }
                else
                {
                    report = report.Replace(StringTable.ReadString(198265), ImageResources.strColorNameNone);
                }
                // This walk builds two strings. emphasisText is the highlighted-text section of
                // the report, and plainText is the space-joined text that feeds the text preview
                // and the word statistics.
                emphasisNodes = document.DocumentNode.SelectNodes(StringTable.ReadString(198296));
                emphasisText = string.Empty;
                plainText = string.Empty;
                if (emphasisNodes != null)
                {
                    foreach (HtmlNode currentEmphasis in emphasisNodes)
                    {
                        emphasisNode = currentEmphasis;
                        // Nodes with the first matching name add only their trimmed alt text, or
                        // an empty one, to the emphasis section. They contribute nothing to
                        // plainText, so their words are never counted.
                        if (emphasisNode.Name.ToLower() == StringTable.ReadString(198303))
                        {
                            imageAltText = string.Empty;
                            if (emphasisNode.Attributes[StringTable.ReadString(70980)] != null)
                            {
                                imageAltText = emphasisNode.Attributes[StringTable.ReadString(70980)].Value.Trim();
                            }
                            emphasisText = emphasisText + StringTable.ReadString(198310) + ImageResources.strIMAGE + StringTable.ReadString(8698) + imageAltText + StringTable.ReadString(198313);
                        }
                        else
                        {
                            // A node with the second name that carries the link attribute adds its
                            // text and target to the emphasis section and its text to plainText.
                            // The continue then skips the child scan. The same node without the
                            // attribute falls through to the child scan below.
                            if (emphasisNode.Name.ToLower() == StringTable.ReadString(36574))
                            {
                                if (emphasisNode.Attributes[StringTable.ReadString(26927)] != null)
                                {
                                    emphasisText = emphasisText + StringTable.ReadString(198310) + emphasisNode.InnerText + StringTable.ReadString(198316) + emphasisNode.Attributes[StringTable.ReadString(26927)].Value + StringTable.ReadString(198313);
                                    plainText = plainText + emphasisNode.InnerText + StringTable.ReadString(8695);
                                    continue;
                                }
                            }
                            // Remaining nodes with children contribute only their direct children
                            // whose exact, case-sensitive Name equals the string-table value.
                            // Nodes with either of the two excluded names are skipped. Text nested
                            // deeper than one level is not collected here.
                            if (emphasisNode.HasChildNodes)
                            {
                                if (emphasisNode.Name.ToLower() != StringTable.ReadString(9714))
                                {
                                    if (emphasisNode.Name.ToLower() != StringTable.ReadString(10647))
                                    {
                                        foreach (HtmlNode currentChild in emphasisNode.ChildNodes)
                                        {
                                            childNode = currentChild;
                                            if (childNode.Name == StringTable.ReadString(198331))
                                            {
                                                emphasisText = emphasisText + childNode.InnerText + StringTable.ReadString(8695);
                                                plainText = plainText + childNode.InnerText + StringTable.ReadString(8695);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Both strings get the same cleanup in the same order: token expansion by the
                // parent form, one regex removal, then one regex replacement with the single
                // separator string used elsewhere.
                plainText = parent.ExpandFrameworkTokens(plainText, false, false, true);
                plainText = System.Text.RegularExpressions.Regex.Replace(plainText, StringTable.ReadString(23030), string.Empty);
                plainText = System.Text.RegularExpressions.Regex.Replace(plainText, StringTable.ReadString(198342), StringTable.ReadString(8695));
                emphasisText = parent.ExpandFrameworkTokens(emphasisText, false, false, true);
                emphasisText = System.Text.RegularExpressions.Regex.Replace(emphasisText, StringTable.ReadString(23030), string.Empty);
                emphasisText = System.Text.RegularExpressions.Regex.Replace(emphasisText, StringTable.ReadString(198342), StringTable.ReadString(8695));
                report = report.Replace(StringTable.ReadString(198349), emphasisText);
                textStart = string.Empty;
                textEnd = string.Empty;
                // The preview shows the first and last 200 characters. Text of 200 characters or
                // less appears in full in both slots. A 500-character text shows characters 0–199
                // and 300–499.
                if (plainText.Length <= 200)
                {
                    textStart = textEnd = plainText;
                }
                else
                {
                    textStart = plainText.Substring(0, 200);
                    textEnd = plainText.Substring(plainText.Length - 200);
                }
                report = report.Replace(StringTable.ReadString(198382), textStart);
                report = report.Replace(StringTable.ReadString(198407), textEnd);
                // This extra regex removal happens after the preview is filled, so it affects only
                // word counting and not the displayed start and end text.
                plainText = System.Text.RegularExpressions.Regex.Replace(plainText, StringTable.ReadString(198434), "");
                // The text is split on every character of the separator string, and empty pieces
                // are dropped, so runs of separators yield no blank words.
                words = plainText.Split(StringTable.ReadString(8695).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                wordCount = 0;
                minCount = 0;
                maxCount = 0;
                wordCounts = new Dictionary<string, int>();
                foreach (string currentWord in words)
                {
                    word = currentWord;
                    // Only words longer than three characters count. The dictionary uses the
                    // default case-sensitive comparer, so words that differ only in case are
                    // tallied separately.
                    if (word.Length > 3)
                    {
                        if (word.Trim() != string.Empty)
                        {
                            if (wordCounts.ContainsKey(word))
                            {
                                wordCounts[word] = wordCounts[word] + 1;
                            }
                            else
                            {
                                wordCounts.Add(word, 1);
                            }
                            // wordCount totals every kept occurrence, not distinct words, and it
                            // is the denominator for the percentages below. maxCount tracks the
                            // highest single tally. minCount starts at 0 and tallies are at least
                            // 1, so the less-than test never fires and minCount stays 0.
                            wordCount++;
                            if (wordCounts[word] > maxCount)
                            {
                                maxCount = wordCounts[word];
                            }
                            if (wordCounts[word] < minCount)
                            {
                                minCount = wordCounts[word];
                            }
                        }
                    }
                }
                topWords = string.Empty;
                // Only the first five keys in the order returned by the sorting helper are listed.
                // Each row shows the word, its count, and its share of wordCount rounded to two
                // decimals; for example, 6 of 40 gives 0.15. When no word qualifies, the loop body
                // never runs, so the division by a zero wordCount does not happen.
                sortedCounts = branolix.Common.Helper.SortDictionary(wordCounts);
                topIndex = 0;
                foreach (string currentTopWord in sortedCounts.Keys)
                {
                    topWord = currentTopWord;
                    if (topIndex >= 5)
                        break;
                    topWords = topWords + StringTable.ReadString(197641) + topWord + StringTable.ReadString(9316) + sortedCounts[topWord].ToString()
                        + StringTable.ReadString(198459) + Convert.ToString(Math.Round((double)((float)sortedCounts[topWord] / (float)wordCount), 2)) + StringTable.ReadString(198466);
                    topIndex++;
                }
                report = report.Replace(StringTable.ReadString(198479), topWords);
                cloud = string.Empty;
                // The counts are copied into a SortedDictionary so the cloud lists words in the
                // default string-comparer order instead of the first-seen order of the original
                // dictionary.
                alphabetical = new SortedDictionary<string, int>();
                foreach (string currentKey in wordCounts.Keys)
                {
                    key = currentKey;
                    alphabetical.Add(key, wordCounts[key]);
                }
                // Font sizes run from 0 up to this maximum. With minCount at 0, a word seen 3
                // times when maxCount is 6 gets 40 * 3 / 6 = 20. If the text has no qualifying
                // words, the loop does not run, so Interpolate is never asked to divide by zero.
                maxFontSize = 40;
                foreach (string currentCloudWord in alphabetical.Keys)
                {
                    cloudWord = currentCloudWord;
                    cloud = cloud + StringTable.ReadString(52759) + Interpolate(alphabetical[cloudWord], minCount, maxCount, maxFontSize).ToString()
                        + StringTable.ReadString(198506) + cloudWord + StringTable.ReadString(198517);
                }
                report = report.Replace(StringTable.ReadString(198534), cloud);
                // The last placeholder gets a path built from the application directory, placed
                // between two string-table fragments.
                report = report.Replace(StringTable.ReadString(198555), StringTable.ReadString(22979) + MainForm.ApplicationDirectory + StringTable.ReadString(198562));
                browser.DocumentText = report;
            }
            catch (System.Exception ex)
            {
                // The catch block passes the arguments and every local, in declaration order, so a
                // partially filled report can be inspected. It then rethrows with throw, which
                // keeps the original stack trace.
                ErrorReporter.ReportWithLocals(ex, new object[]
                {
                    browser, file, htmlCode, parent, report, fileSize, loadingType, document, titleText, titleNode,
                    titleStart, titleRest, description, descriptionRest, descriptionLength, otherMetaTags, metaNodes, metaNode,
                    metaName, metaContent, fullDescription, imageNodes, imageCount, imageRows, imageNode, imageSource, imageAlt,
                    linkNodes, externalLinks, internalLinks, wwwLinks, linkRows, linkNode, headingNodes, h1Text, h1Node,
                    h2Text, h2Node, h3Text, h3Node, emphasisNodes, emphasisText, plainText, emphasisNode, imageAltText,
                    childNode, textStart, textEnd, words, wordCount, minCount, maxCount, wordCounts, word, topWords,
                    sortedCounts, topIndex, topWord, cloud, alphabetical, key, maxFontSize, cloudWord
                });
                throw;
            }
        }
        /// <summary>
        /// Linear scaling in integer arithmetic. Multiplying by scale before dividing keeps
        /// precision, and the result is truncated toward zero. For example, value 3, range 0 to 6
        /// and scale 40 give 120 / 6 = 20. When maxValue equals minValue, the division throws
        /// DivideByZeroException, which is reported with the inputs and rethrown.
        /// </summary>
        public static int Interpolate(int value, int minValue, int maxValue, int scale)
        {
            try
            {
                return scale * (value - minValue) / (maxValue - minValue);
            }
            catch (System.Exception ex)
            {
                ErrorReporter.Report(ex, value, minValue, maxValue, scale);
                throw;
            }
        }
        /// <summary>
        /// Maps value to an integer from minResult to maxResult by stepping index upward while
        /// value still exceeds minResult + index * step. Both sides are offset by 2 before the
        /// logarithm, and since the logarithm is increasing, the comparison follows the raw values
        /// for positive arguments. For example, value 25, values 0 to 100 and results 10 to 20 give
        /// range 10 and step 10: the loop passes the checks against 10 and 20, stops at 30, and
        /// returns 12. The index &lt; range guard caps the result at maxResult. When maxResult
        /// equals minResult, the step division throws, and the exception is reported and rethrown.
        /// </summary>
        public static int EstimateSampleCount(int value, int minValue, int maxValue, int minResult, int maxResult)
        {
            int range = 0;
            int step = 0;
            int index = 0;
            try
            {
                range = maxResult - minResult;
                step = (maxValue - minValue) / range;
                index = 0;
                while (System.Math.Log((double)(value + 2)) > System.Math.Log((double)(minResult + index * step + 2)) && index < range)
                {
                    index++;
                }
                return minResult + index;
            }
            catch (System.Exception ex)
            {
                ErrorReporter.ReportDetailed(ex, value, minValue, maxValue, minResult, maxResult, range, step, index);
                throw;
            }
        }
    }
}
