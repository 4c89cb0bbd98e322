/*
 * Loads files into the SyntaxEditor document and rebuilds the side outline tree from the editor's
 * contents. LoadFile opens a file, picks an encoding from its byte-order mark, its charset text or
 * a strict UTF-8 trial, and may ask before loading what looks like binary data. It then sets the
 * form's path, title, type and read-only state. TryLoadDocument repeats the encoding detection for
 * a standalone Document and reports results through ref parameters; ReadDocumentText and
 * SaveDocument build on that pair. DownloadFtpFile sets remotePath before calling LoadFile so the
 * remote name, not the temp file, drives title and type. PasteHtml cleans the clipboard's HTML
 * fragment before inserting it.
 */
using ActiproSoftware.SyntaxEditor;
using DevComponents.AdvTree;
using branolix.Common.Ftp;
using branolix.Common.Gui;
using HtmlAgilityPack;
using branolix.Webarchitect.SyntaxLanguages;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;

namespace App.Resources
{
    public partial class SourceEditorForm : EditorFormBase
    {
        public void RebuildOutline(bool bForce)
        {
            // When the main form is not showing the outline, the rebuild is skipped unless bForce
            // is set.
            if (!(MdiParent as MainForm).IsItemDisplayed())
            {
                if (!bForce)
                    return;
            }

            AdvTree DocCloneNodeTree = (MdiParent as MainForm).TreeView02;
            // Painting stays suspended until the tree is refilled and expanded, so the clear and
            // the node additions show as one update.
            DocCloneNodeTree.SuspendPaint = true;
            DocCloneNodeTree.Nodes.Clear();

            if (Editor.Document.Language is XmlDynamicSyntaxLanguage)
            {
                var doc = new HtmlDocument();
                // Any exception from parsing or from BuildOutlineTree is swallowed, so the tree
                // keeps whatever nodes were added before the failure.
                try
                {
                    doc.LoadHtml(Editor.Document.GetText(LineTerminator.CarriageReturnNewline));
                    Node OriginalDocNode = new Node
                    {
                        Text = ImageResources.strDocument,
                        ImageIndex = 7
                    };
                    int NodeIndex = DocCloneNodeTree.Nodes.Add(OriginalDocNode);

                    BuildOutlineTree(doc.DocumentNode, OriginalDocNode);
                }
                catch
                {
                }
            }
            else if (Editor.Document.Language is CssDynamicSyntaxLanguage)
            {
                // CSS outlines get a fixed root with three groups (elements, classes, IDs), and
                // each selector is filed under one of them by its first character.
                Node OriginalDocNode = new Node
                {
                    Text = ImageResources.strSelectors,
                    ImageIndex = 8
                };
                int NodeIndex = DocCloneNodeTree.Nodes.Add(OriginalDocNode);

                Node ElementsNode = new Node
                {
                    Text = ImageResources.strElements,
                    ImageIndex = 1
                };
                int ElementsNodeIndex = OriginalDocNode.Nodes.Add(ElementsNode);

                Node ClassesNode = new Node
                {
                    Text = ImageResources.strClasses,
                    ImageIndex = 5
                };
                int ClassesNodeIndex = OriginalDocNode.Nodes.Add(ClassesNode);

                Node IDsNode = new Node
                {
                    Text = ImageResources.strIDs,
                    ImageIndex = 3
                };
                int IDsNodeIndex = OriginalDocNode.Nodes.Add(IDsNode);

                TextStream oTS = Editor.Document.GetTextStream(0);
                string sToken = string.Empty;
                int iStartOffSet = -1;
                // A do-while is used so the first token is examined before advancing; the walk
                // ends when GoToNextNonWhitespaceToken reports no further token.
                do
                {
                    switch (oTS.Token.Key)
                    {
                        // Consecutive tokens with this key are concatenated into one selector
                        // name, and the offset of the first of them is kept as the selector's
                        // start.
                        case "OperatorCommunity":
                            sToken += oTS.TokenText;
                            if (iStartOffSet == -1)
                                iStartOffSet = oTS.Token.StartOffset;
                            break;
                        // A token with this key closes the current selector: a node is emitted
                        // from the accumulated text, then the buffer and start offset are reset
                        // for the next one.
                        case "Reset":
                            // Create a new node for the element
                            Node ElementNode = new Node();
                            ElementNode.Text = sToken.Trim();
                            // The tag spans from the first token's offset over the trimmed text's
                            // length; for example ".menu" starting at offset 40 gets the range 40
                            // to 45.
                            ElementNode.Tag = new TextRange(iStartOffSet, iStartOffSet + ElementNode.Text.Length);

                            // The prefix test uses the untrimmed buffer, so selectors beginning
                            // with "@" go to the IDs group and those beginning with "." to the
                            // classes group, with everything else going to the elements group.
                            if (sToken.StartsWith("@"))
                            {
                                ElementNode.ImageIndex = 2;
                                int IDNodeIndex = IDsNode.Nodes.Add(ElementNode);
                            }
                            else if (sToken.StartsWith("."))
                            {
                                ElementNode.ImageIndex = 4;
                                int ClassNodeIndex = ClassesNode.Nodes.Add(ElementNode);
                            }
                            else
                            {
                                ElementNode.ImageIndex = 0;
                                int ElementNodeIndex = ElementsNode.Nodes.Add(ElementNode);

                            }
                            sToken = string.Empty;
                            iStartOffSet = -1;
                            break;
                    }
                } while (oTS.GoToNextNonWhitespaceToken());
            }

            DocCloneNodeTree.ExpandAll();
            DocCloneNodeTree.SuspendPaint = false;
        }

        // Public Methods
        public bool LoadFile(string csFile)
        {
            return LoadFile(csFile, false);
        }
        /// <summary>
        /// When SuppressFilePointers is true, the file is loaded but filePath, the document title
        /// and the tab tooltip are left unchanged.
        /// </summary>
        public bool LoadFile(string csFile, bool SuppressFilePointers)
        {
            FileStream fsFile = null;
            try
            {
                // Detect the file encoding
                string sFullPath;
                // For a downloaded file remotePath is set, and that remote name rather than the
                // local file drives type detection, the extension and the title.
                if (remotePath != string.Empty)
                    sFullPath = remotePath;
                else
                    sFullPath = csFile;

                byte[] BOM = new byte[3];
                if (!SuppressFilePointers)
                    filePath = csFile;
                Encoding enc = MainForm.DefaultEncoding;

                try
                {
                    // The file is first opened for writing; if that fails, the form is marked
                    // read-only and the file is reopened read-only. If that second open also
                    // fails, the outer catch reports the error.
                    fsFile = new FileStream(csFile, FileMode.Open, FileAccess.ReadWrite);

                }
                catch
                {
                    isReadOnly = true;
                    ReadOnlyCaption = ImageResources.strCloakedFileTitle;
                }
                if (fsFile == null)
                    fsFile = new FileStream(csFile, FileMode.Open, FileAccess.Read);

                int x = fsFile.Read(BOM, 0, 3);
                // Byte-order marks are checked in this order: UTF-8 (EF BB BF), big-endian UTF-16
                // (FE FF) and little-endian UTF-16 (FF FE).
                if (BOM[0] == 0xEF && BOM[1] == 0xBB && BOM[2] == 0xBF)
                    enc = Encoding.UTF8;
                else if (BOM[0] == 0xFE && BOM[1] == 0xFF)
                    enc = Encoding.BigEndianUnicode;
                else if (BOM[0] == 0xFF && BOM[1] == 0xFE)
                    enc = Encoding.Unicode; 
                else
                {
                    byte[] quickbytes = ReadStreamBytes(fsFile, (int)fsFile.Length);
                    UTF8Encoding utenc = new UTF8Encoding();
                    // Without a mark, the content is decoded as UTF-8 and lower-cased so that a
                    // declared charset such as "charset=utf-8" can be found anywhere in the text.
                    string preamble = utenc.GetString(quickbytes).ToLower();
                    if ((preamble.Contains("content-type") || preamble.Contains("charset=")) && preamble.Contains("utf-8") && !preamble.Contains("utf-16"))
                        enc = new NoBomUtf8Encoding();
                    else if (preamble.Contains("utf-16") && preamble.Contains("charset="))
                        enc = Encoding.Default;
                    else
                    {
                        try
                        {
                            // The strict decoder throws on invalid UTF-8, which selects the system
                            // default code page. If the decoded text is shorter than the byte
                            // count, multi-byte sequences were present, so UTF-8 is chosen; for
                            // example, the bytes C3 A9 give one character from two bytes. Pure
                            // ASCII keeps the default encoding.
                            Encoding uenc = Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback());
                            string text = uenc.GetString(quickbytes);
                            if (text.Length < quickbytes.Length)
                            {
                                enc = new NoBomUtf8Encoding();
                            }
                        }
                        catch
                        {
                            enc = Encoding.Default;
                        }
                    }
                }
                encoding = enc;

                // Prompt user if bad encoding
                if (enc == Encoding.Default)
                {
                    // Only files of at least 20 bytes that fell back to the system code page are
                    // checked; the first 20 characters must contain "<!DOCTYPE html" or the user
                    // is asked whether to open the file anyway.
                    if (fsFile.Length >= 20)
                    {
                        fsFile.Position = 0;
                        fsFile.Seek(0, SeekOrigin.Begin);
                        int iMaxLength = 20;
                        char[] buff = new char[iMaxLength];

                        bool bIsBinary = true;

                        StreamReader oSR = new StreamReader(fsFile);
                        int iNumCharsRead = oSR.Read(buff, 0, iMaxLength);
                        var iMyString = new string(buff, 0, iNumCharsRead);

                        if (iMyString.Contains("<!DOCTYPE html"))
                            bIsBinary = false;
                        else
                            bIsBinary = true;

                        oSR = null;

                        if (bIsBinary)
                        {
                            if (TaskDialog.MessageBox(MdiParent, Application.ProductName, ImageResources.strBinaryWarning, ImageResources.strBinaryWarningDescription, eTaskDialogButtons.YesNo, eSysIcons.Warning) != DialogResult.Yes)
                            {
                                // Declining the binary warning closes the stream and returns false
                                // before anything is loaded into the editor.
                                fsFile.Close();
                                return false;
                            }
                        }
                    }
                }

                // The position is rewound because the mark check and the sniffing reads moved it
                // past the start.
                fsFile.Position = 0;
                lineTerminator = Editor.Document.LoadFile(fsFile, enc);
                fsFile.Close();

                // Text with neither CR LF nor LF is given a bare CR terminator; this also applies
                // to empty or single-line files.
                if (!Editor.Document.Text.Contains("\r\n"))
                    if (!Editor.Document.Text.Contains("\n"))
                        lineTerminator = LineTerminator.CarriageReturn;            // MAC

                CaseMode = DetectDocumentType(Editor.Text, sFullPath);
                if (contentKind == Phase.One || contentKind == Phase.Two)
                {
                    PositionCursor();
                    UpdateReadOnlyPrefix();
                }
                defaultExtension = Path.GetExtension(sFullPath);
                // Remote files get DateTime.MinValue as their last write time instead of the local
                // temp file's timestamp.
                if (remotePath != string.Empty)
                    LastWriteTimeUtc = DateTime.MinValue;
                else
                    LastWriteTimeUtc = File.GetLastWriteTimeUtc(csFile);
                Mode = Direction.One;
                // The flag is cleared after loading so that filling the editor does not count as
                // an unsaved edit.
                Editor.Document.Modified = false;
                if (!SuppressFilePointers)
                    DocumentTitle = Path.GetFileName(sFullPath);
                ApplyContentKind(contentKind, defaultExtension);

                (MdiParent as MainForm).UpdateCommandStates(this);
                if (!SuppressFilePointers)
                    (MdiParent as MainForm).SetTabTooltip(this, sFullPath);

                RestoreBookmarks();
                if (ApplyOutlineOnLoad)
                    UpdateReadOnlyIndicators();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above closes the stream if it was opened, shows the
                // error message with the file name, and returns false.
                if (fsFile != null)
                    fsFile.Close();
                DialogResult result = TaskDialog.MessageBox(MdiParent, Application.ProductName, string.Format(ImageResources.strCannotOpenFile, csFile), ex.Message, eTaskDialogButtons.OK, eSysIcons.Error);
            }
            return false;
        }
        public void PasteHtml(bool SimpleCleanup)
        {
            string sData = null;
            sData = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Html);
            // The text is inserted only when both fragment markers are present; otherwise the call
            // returns without changing the editor.
            if (sData.IndexOf("<!--StartFragment-->") < 0 || sData.IndexOf("<!--EndFragment-->") < 0)
                return;
            UTF8Encoding oUTF8Encoder = new UTF8Encoding();

            // The 20 added here is the length of "<!--StartFragment-->", so the removal also drops
            // the marker itself.
            int startindex = sData.IndexOf("<!--StartFragment-->") + 20;
            sData = sData.Remove(0, startindex);
            int endindex = sData.IndexOf("<!--EndFragment-->");
            sData = sData.Remove(endindex);
            // The characters are turned into bytes with the system default code page, and those
            // bytes are read back as UTF-8.
            byte[] quickbytes = System.Text.Encoding.Default.GetBytes(sData);
            sData = oUTF8Encoder.GetString(quickbytes);

            // The fragment is parsed and written back out by HtmlAgilityPack with lower-case
            // output, and as XML when CaseMode is Phase.Two.
            HtmlDocument oHTML = new HtmlDocument();
            oHTML.LoadHtml(sData);
            oHTML.OptionOutputUpperCase = false;
            if (CaseMode == Phase.Two)
                oHTML.OptionOutputAsXml = true;

            string sResult = oHTML.DocumentNode.OuterHtml.Trim();
            if (SimpleCleanup)
                sResult = (MdiParent as MainForm).ExpandFrameworkTokens(sResult, true, false, false);

            // Insert the text
            Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Insert, sResult);
        }

        /// <summary>
        /// Static counterpart of LoadFile's loading step for a separate Document, with no binary
        /// prompt and no form state. bIsCloaked is set when write access fails, and oLineTerminator
        /// and oEncoding are written only on success.
        /// </summary>
        public static bool TryLoadDocument(string sFile, ref Document oDocument, ref LineTerminator oLineTerminator, ref Encoding oEncoding, ref bool bIsCloaked, Encoding eDefaultEncoding)
        {
            FileStream fsFile = null;
            try
            {
                // Detect the file encoding
                byte[] BOM = new byte[3];
                Encoding enc;

                enc = eDefaultEncoding;

                try
                {
                    fsFile = new FileStream(sFile, FileMode.Open, FileAccess.ReadWrite);
                }
                catch
                {
                    bIsCloaked = true;
                }
                if (fsFile == null)
                    fsFile = new FileStream(sFile, FileMode.Open, FileAccess.Read);

                int x = fsFile.Read(BOM, 0, 3);
                if (BOM[0] == 0xEF && BOM[1] == 0xBB && BOM[2] == 0xBF)
                    enc = Encoding.UTF8;
                else if (BOM[0] == 0xFE && BOM[1] == 0xFF)
                    enc = Encoding.BigEndianUnicode;
                else if (BOM[0] == 0xFF && BOM[1] == 0xFE)
                    enc = Encoding.Unicode;
                else
                {
                    byte[] quickbytes = ReadStreamBytes(fsFile, (int)fsFile.Length);
                    UTF8Encoding utenc = new UTF8Encoding();
                    string preamble = utenc.GetString(quickbytes).ToLower();
                    // Unlike LoadFile, any charset text mentioning utf-8 selects UTF-8 here, and
                    // there is no separate branch for utf-16 declarations.
                    if ((preamble.Contains("content-type") || preamble.Contains("charset=")) && preamble.Contains("utf-8"))
                    {
                        enc = new NoBomUtf8Encoding();
                    }
                    else
                    {
                        try
                        {
                            Encoding uenc = Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback());
                            string text = uenc.GetString(quickbytes);
                            if (text.Length < quickbytes.Length)
                            {
                                enc = new NoBomUtf8Encoding();
                            }
                        }
                        catch
                        {
                            enc = Encoding.Default;
                        }
                    }
                }

                fsFile.Position = 0;
                oLineTerminator = oDocument.LoadFile(fsFile, enc);
                oEncoding = enc;
                fsFile.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (fsFile != null)
                    fsFile.Close();
                // Errors are shown in a message box with no owner window, since this static method
                // has no form.
                DialogResult result = TaskDialog.MessageBox(Application.ProductName, string.Format(ImageResources.strCannotOpenFile, sFile), ex.Message, eTaskDialogButtons.OK, eSysIcons.Error);
            }
            return false;
        }
        /// <summary>
        /// Any exception from saving is swallowed and reported only as a false result.
        /// </summary>
        public static bool SaveDocument(string sFile, Document oDocument, LineTerminator oLineTerminator, Encoding oEncoding)
        {
            try
            {
                oDocument.SaveFile(sFile, oEncoding, oLineTerminator);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the file's text, or an empty string when loading fails, so a failed load and an
        /// empty file give the same result; failures have already been shown to the user by
        /// TryLoadDocument.
        /// </summary>
        public static string ReadDocumentText(string sFile)
        {
            Document oDocument = new Document();
            LineTerminator oLineTerminator = LineTerminator.CarriageReturnNewline;
            Encoding oEncoding = new UTF8Encoding();
            bool bIsCloaked = false;
            if (TryLoadDocument(sFile, ref oDocument, ref oLineTerminator, ref oEncoding, ref bIsCloaked, MainForm.DefaultEncoding))
            {
                return oDocument.Text;
            }
            else
            {
                return string.Empty;
            }
        }
        public void DownloadFtpFile(string sFile, string csProfileName)
        {
            FtpClient oFTP = null;
            string TempFile = null;
            oFTP = (MdiParent as MainForm).Ftp;
            FtpProfile oProf = oFTP.Profiles[oFTP.SelectedProfileIndex];
            // Nothing happens unless the FTP client's selected profile has the requested name.
            if (oProf.ProfileName == csProfileName)
            {
                TempFile = Path.GetTempFileName();
                if (oFTP.DownloadFile(sFile, TempFile) == true)
                {
                    // remotePath must be set before LoadFile runs, because LoadFile reads it to
                    // choose the title, extension and timestamp source.
                    remotePath = sFile;
                    folderPath = csProfileName;
                    LoadFile(TempFile);
                }
                else
                {
                    DialogResult result = TaskDialog.MessageBox(MdiParent, Application.ProductName, ImageResources.strDownloadFailed, String.Format(ImageResources.strDownloadFailedDescription, sFile, oFTP.ErrorMessage), eTaskDialogButtons.OK, eSysIcons.Error);
                }
            }
        }

        public bool Reload()
        {
            // Returns the result of the SaveDocument overload that takes the current filePath.
            return SaveDocument(filePath);
        }
    }
}
