/*
 * Decides what the preview panel shows for an editor form and cleans up preview files afterwards.
 * ShowPreview may swap in a followed document, saves the scroll position of the document being
 * shown again, then branches by form type. Source editor forms in Phase.Three build markup either
 * from tokens behind the TreeView02 outline nodes or by injecting the editor text into a template
 * file. Phase.One and Phase.Two forms go to LoadPreview, and content element forms render a
 * generated page. CleanupTempFiles works on the fields localRoot, lastMessage and backupFilePath.
 */
namespace App.Resources
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using ActiproSoftware.SyntaxEditor;
    using DevComponents.DotNetBar;
    using DevComponents.AdvTree;

    public partial class PreviewPanel : UserControl
    {
        /// <summary>
        /// A closing form or a disabled panel ends the call at once. A null form skips both checks
        /// and all follow and scroll bookkeeping, and goes straight to the fallback branch.
        /// </summary>
        public void ShowPreview(EditorFormBase editorForm)
        {
            if (editorForm != null && editorForm.IsClosing)
                return;
            if (editorForm != null && !Enabled)
                return;
            if (editorForm != null)
            {
                // The form stored in the Tag replaces the passed form only while it is still one
                // of mainForm's MDI children. Otherwise the follow item is unchecked, so a closed
                // followed form stops being followed.
                if (followDocumentItem.Checked)
                    if (followDocumentItem.Tag != null)
                    {
                        bool child = false;
                        foreach (System.Windows.Forms.Form childFrm in mainForm.MdiChildren)
                        {
                            // This is a direct cast, so any MDI child that is not an
                            // EditorFormBase throws InvalidCastException here.
                            EditorFormBase childForm = (EditorFormBase)childFrm;
                            if (childForm == followDocumentItem.Tag as EditorFormBase)
                            {
                                child = true;
                                break;
                            }
                        }
                        if (child)
                            editorForm = followDocumentItem.Tag as EditorFormBase;
                        else
                            followDocumentItem.Checked = false;
                    }
                    else
                        followDocumentItem.Checked = false;
                // When the same document is shown again, its current scroll position is saved
                // before the reassignment. The later Navigate calls then pass
                // editorForm.ScrollPosition and return the view to where the user was.
                if (activeDocument == editorForm)
                    activeDocument.ScrollPosition = GetScrollPosition();
                activeDocument = editorForm;
            }
            // With no form, the choice is made in this order: auto preview checked and
            // engineSelector text not starting with the table string clicks fallbackButton, and
            // every other case navigates to the fixed target at (0, 0). The same pattern is
            // repeated further down.
            if (editorForm == null)
                if (autoPreviewItem.Checked)
                    if (!engineSelector.Text.StartsWith(StringTable.ReadString(261796)))
                        fallbackButton.RaiseClick();
                    else
                        Navigate(StringTable.ReadString(20246), new Point(0, 0));
                else
                    Navigate(StringTable.ReadString(20246), new Point(0, 0));
            else if (editorForm is SourceEditorForm)
            {
                // Read-only source forms only get a message page built from resource strings. No
                // preview of their text is attempted.
                if ((editorForm as SourceEditorForm).IsReadOnly)
                {
                    string message = StringTable.ReadString(261807) + ImageResources.strNoPreviewForReadOnlyFiles + StringTable.ReadString(261358) + ImageResources.strNoPreviewForReadOnlyFilesDescription + StringTable.ReadString(261379);

                    NavigateWithEncoding(message, Encoding.UTF8, StringTable.ReadString(8795), System.String.Empty, editorForm.ScrollPosition, true);
                    return;
                }
                string baseDirectory = System.String.Empty;
                string extension = System.String.Empty;
                // The base directory comes from the saved file's folder, so relative references in
                // the preview resolve against it. An unsaved form keeps it empty.
                if ((editorForm as SourceEditorForm).CaseMode == Phase.Three)
                {
                    if ((editorForm as SourceEditorForm).FilePath != System.String.Empty)
                        baseDirectory = Path.GetDirectoryName((editorForm as SourceEditorForm).FilePath);
                    if (cssPreviewItem.Checked)
                    {
                        // RebuildOutline(true) runs before TreeView02 is read, so the TextRange
                        // tags on its nodes match the current text that the stream walks.
                        TextStream stream = (editorForm as SourceEditorForm).Editor.Document.GetTextStream(0);
                        (editorForm as SourceEditorForm).RebuildOutline(true);
                        string html = StringTable.ReadString(261934);
                        try
                        {
                            // Each node in the three groups under Nodes[0] carries a TextRange.
                            // The stream jumps to its EndOffset and joins tokens until the
                            // terminator token, dropping tokens that contain the skip string. For
                            // example, tokens "a ", "b" and then the terminator give "a b".
                            Node firstGroup = mainForm.TreeView02.Nodes[0].Nodes[0];
                            if (firstGroup.Nodes.Count > 0)
                                foreach (Node firstNode in firstGroup.Nodes)
                                {
                                    stream.Offset = ((TextRange)firstNode.Tag).EndOffset;
                                    string firstValue = System.String.Empty;
                                    while (stream.GoToNextToken())
                                    {
                                        if (stream.TokenText == StringTable.ReadString(199410))
                                            break;
                                        if (!stream.TokenText.Contains(StringTable.ReadString(261985)))
                                            firstValue = firstValue + stream.TokenText;
                                    }
                                    // Node names are compared after ToLower. Three specific names
                                    // get the same short fragment that groups two and three use,
                                    // and any other name gets a longer fragment that repeats the
                                    // node text.
                                    if (firstNode.Text.ToLower() == StringTable.ReadString(237490) || firstNode.Text.ToLower() == StringTable.ReadString(200655) || firstNode.Text.ToLower() == StringTable.ReadString(30486))
                                        html = html + StringTable.ReadString(262043) + firstValue.Trim() + StringTable.ReadString(52806) + firstNode.Text + StringTable.ReadString(262068);
                                    else
                                        html = html + StringTable.ReadString(21557) + firstNode.Text + StringTable.ReadString(69820) + firstValue.Trim() + StringTable.ReadString(52806) + firstNode.Text + StringTable.ReadString(21577) + firstNode.Text + StringTable.ReadString(261988);
                                }
                            Node secondGroup = mainForm.TreeView02.Nodes[0].Nodes[1];
                            if (secondGroup.Nodes.Count > 0)
                                foreach (Node secondNode in secondGroup.Nodes)
                                {
                                    stream.Offset = ((TextRange)secondNode.Tag).EndOffset;
                                    string secondValue = System.String.Empty;
                                    while (stream.GoToNextToken())
                                    {
                                        if (stream.TokenText == StringTable.ReadString(199410))
                                            break;
                                        if (!stream.TokenText.Contains(StringTable.ReadString(261985)))
                                            secondValue = secondValue + stream.TokenText;
                                    }
                                    html = html + StringTable.ReadString(262043) + secondValue.Trim() + StringTable.ReadString(52806) + secondNode.Text + StringTable.ReadString(262068);
                                }
                            Node thirdGroup = mainForm.TreeView02.Nodes[0].Nodes[2];
                            if (thirdGroup.Nodes.Count > 0)
                                foreach (Node thirdNode in thirdGroup.Nodes)
                                {
                                    stream.Offset = ((TextRange)thirdNode.Tag).EndOffset;
                                    string thirdValue = System.String.Empty;
                                    while (stream.GoToNextToken())
                                    {
                                        if (stream.TokenText == StringTable.ReadString(199410))
                                            break;
                                        if (!stream.TokenText.Contains(StringTable.ReadString(261985)))
                                            thirdValue = thirdValue + stream.TokenText;
                                    }
                                    html = html + StringTable.ReadString(262043) + thirdValue.Trim() + StringTable.ReadString(52806) + thirdNode.Text + StringTable.ReadString(262068);
                                }
                        }
                        catch
                        {
                            // Any exception, such as fewer than three groups or a Tag that is not
                            // a TextRange, lands here. The markup built so far gets an error note
                            // and its closing string, and is shown at (0, 0) instead of the saved
                            // scroll position.
                            html = html + StringTable.ReadString(262133) + ImageResources.strCannotCreateCssAutoPreview + StringTable.ReadString(126536);

                            NavigateWithEncoding(html, Encoding.UTF8, StringTable.ReadString(8795), baseDirectory, new Point(0, 0), true);
                            return;
                        }
                        // The closing string is appended only on success, and only then is the
                        // saved scroll position restored.
                        html = html + StringTable.ReadString(126536);

                        NavigateWithEncoding(html, Encoding.UTF8, StringTable.ReadString(8795), baseDirectory, editorForm.ScrollPosition, true);
                        return;
                    }
                    // Without cssPreviewItem, a setting must name an existing template file.
                    // Otherwise a command box is shown, and a choice above -1 selects a browser
                    // tab by name. The method returns either way.
                    if (branolix.Webarchitect.Properties.Settings.Default.CssPreviewFromFile == System.String.Empty || !File.Exists(branolix.Webarchitect.Properties.Settings.Default.CssPreviewFromFile))
                    {
                        if (branolix.Common.Gui.TaskDialog.ShowCommandBox(mainForm, System.Windows.Forms.Application.ProductName, ImageResources.strCSSPreviewNotPossible, ImageResources.strCSSPreviewNotPossibleDescription, ImageResources.strCSSPreviewNotPossibleCommands, true) > -1)
                            mainForm.Browser.SelectTabByName(StringTable.ReadString(214803));
                        return;
                    }
                    // The template is loaded into a Document. The editor text, wrapped between two
                    // table strings, is injected into its head before navigating.
                    Document templateDocument = new Document();
                    templateDocument.LoadFile(branolix.Webarchitect.Properties.Settings.Default.CssPreviewFromFile);
                    string content = templateDocument.Text;
                    content = InjectIntoHead(StringTable.ReadString(262158) + (editorForm as SourceEditorForm).Editor.Text + StringTable.ReadString(262205), content, true);

                    NavigateWithEncoding(content, Encoding.UTF8, StringTable.ReadString(8795), baseDirectory, editorForm.ScrollPosition, true);
                    return;
                }
                // A saved file supplies both the directory and the extension. For an unsaved form
                // the extension is the web server default when that setting is on, otherwise the
                // form's FileExtension. The empty check runs after either choice and falls back to
                // a table string.
                if ((editorForm as SourceEditorForm).CaseMode == Phase.One || (editorForm as SourceEditorForm).CaseMode == Phase.Two)
                {
                    if ((editorForm as SourceEditorForm).FilePath != System.String.Empty)
                    {
                        baseDirectory = Path.GetDirectoryName((editorForm as SourceEditorForm).FilePath);
                        extension = Path.GetExtension((editorForm as SourceEditorForm).FilePath);
                    }
                    else
                    {
                        if (branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview)
                            extension = branolix.Webarchitect.Properties.Settings.Default.WebServerDefaultFileExtension;
                        else
                            extension = (editorForm as SourceEditorForm).FileExtension; if (extension == System.String.Empty)
                            extension = StringTable.ReadString(8795);
                    }
                    // Only forms without a header and footer reach LoadPreview, with their text,
                    // encoding, extension, base directory, scroll position and path. Forms with a
                    // header and footer get the same fallback as a null form.
                    if (!(editorForm as SourceEditorForm).HasHeaderFooter)
                        LoadPreview((editorForm as SourceEditorForm).Editor.Text, (editorForm as SourceEditorForm).Encoding, extension, baseDirectory, editorForm.ScrollPosition, (editorForm as SourceEditorForm).FilePath, false);
                    else if (autoPreviewItem.Checked)
                        if (!engineSelector.Text.StartsWith(StringTable.ReadString(261796)))
                            fallbackButton.RaiseClick();
                        else
                            Navigate(StringTable.ReadString(20246), new Point(0, 0));
                    else
                        Navigate(StringTable.ReadString(20246), new Point(0, 0));
                    return;
                }
                // Source forms in any other mode get a no-preview message at (0, 0).
                NavigateWithEncoding(StringTable.ReadString(262222) + ImageResources.strNoPreviewAvailable + StringTable.ReadString(52851), Encoding.UTF8, StringTable.ReadString(8795), baseDirectory, new Point(0, 0), true);
                return;
            }
            else if (editorForm is ContentElementEditorForm)
            {
                // A content element form needs a current node whose DataKey is a WebPage.
                // Otherwise the method returns and the preview stays unchanged.
                Node pageNode = (editorForm as ContentElementEditorForm).CurrentNode;
                if (pageNode == null)
                    return;
                WebPage page = pageNode.DataKey as WebPage;
                if (page == null)
                    return;
                // The output directory is the project directory combined with the folder part of
                // the node's path. For example, project "C:\p" and node path "sub\page" give
                // "C:\p\sub". It is passed to GeneratePage and also used as the base directory for
                // navigation.
                string outputDirectory = Path.Combine(mainForm.CurrentDocument.ProjectDirectory,
                    Path.GetDirectoryName(mainForm.CurrentDocument.GetNodePath(pageNode)));
                try
                {
                    string html = mainForm.CurrentDocument.GeneratePage(page, outputDirectory, mainForm.CurrentDocument.ProjectDirectory, false, false);

                    NavigateWithEncoding(html, Encoding.UTF8, StringTable.ReadString(8795), outputDirectory, editorForm.ScrollPosition, false);

                    return;
                }
                catch (Exception ex)
                {
                    // A generation failure shows an error dialog with the page label and the
                    // exception message, and leaves the preview unchanged.
                    branolix.Common.Gui.TaskDialog.MessageBox(mainForm,
                    System.Windows.Forms.Application.ProductName, string.Format(ImageResources.strWhileGeneratingPage,
                    page.Label), ex.Message, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
                    return;
                }
            }
            else if (autoPreviewItem.Checked)
                if (!engineSelector.Text.StartsWith(StringTable.ReadString(261796)))
                    fallbackButton.RaiseClick();
                else
                    Navigate(StringTable.ReadString(20246), new Point(0, 0));
            else
                Navigate(StringTable.ReadString(20246), new Point(0, 0));
        }
        /// <summary>
        /// The first try block deletes files matching a table pattern, at the top level only, in
        /// the temp path and then in localRoot. The first exception silently skips everything after
        /// it in that block.
        /// </summary>
        private void CleanupTempFiles()
        {
            try
            {
                string[] tempFiles = Directory.GetFiles(Path.GetTempPath(), StringTable.ReadString(262271), SearchOption.TopDirectoryOnly);
                foreach (string dirFile in tempFiles)
                {
                    File.Delete(dirFile);
                }
                if (System.IO.Directory.Exists(localRoot))
                {
                    string[] localFiles = Directory.GetFiles(localRoot, StringTable.ReadString(262271), SearchOption.TopDirectoryOnly);
                    foreach (string dirFile in localFiles)
                    {
                        File.Delete(dirFile);
                    }
                }
                // lastMessage is deleted here only if its name without extension equals a table
                // string.
                if (lastMessage != string.Empty)
                    if (System.IO.File.Exists(lastMessage))
                        if (System.IO.Path.GetFileNameWithoutExtension(lastMessage) == StringTable.ReadString(261573))
                            File.Delete(lastMessage);
            }
            catch
            {
            }
            // When a backup exists, it overwrites the file at lastMessage and is then removed,
            // with failures ignored. Both fields are reset to empty even if the copy failed, so
            // the restore is tried only once per backup.
            if (backupFilePath != string.Empty)
                if (System.IO.File.Exists(backupFilePath))
                {
                    try
                    {
                        if (System.IO.File.Exists(lastMessage))
                            File.Delete(lastMessage);
                        // File.Copy is called with overwrite set to true, so it replaces the
                        // target if the delete just before it did not remove it.
                        File.Copy(backupFilePath, lastMessage, true);
                        File.Delete(backupFilePath);
                    }
                    catch
                    {
                    }
                    backupFilePath = string.Empty;
                    lastMessage = string.Empty;
                }
        }
    }
}
