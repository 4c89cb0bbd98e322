/*
 * Shows a remote file browser beside a panel of connect, profile, transfer-mode and file-action
 * controls, all driven by the FTP client that the main form owns. On Load the control finds its
 * MainForm parent, hands that shared client to the browser and subscribes to the client's
 * connected and disconnected events. The handler for those events switches the connect button's
 * look and enables the action panel only while a session is open. Each action handler first asks
 * the main form to ensure a connection, disables this browser and the main form's auto-refresh
 * view during the transfer, then re-enables them. Browser selection changes decide which download
 * items are enabled, and the remote path is saved to and restored from the main form across
 * visibility changes. Most methods report an exception together with their local state and then
 * rethrow it.
 */
using branolix.Common.Ftp;
using branolix.Common.Gui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeOnlyDo.Client;
using branolix.Common;

namespace App.Resources
{
  /// <summary>
  /// The FTP browser view.
  /// </summary>
  public class FtpBrowserView : UserControl
  {
    /// <summary>
    /// The main form.
    /// </summary>
    private MainForm _frmWebArchitect;

    #region designer variables

    /// <summary>
    /// The components.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// The panelEx1.
    /// </summary>
    private DevComponents.DotNetBar.PanelEx panelEx1;

    /// <summary>
    /// The remote file browser.
    /// </summary>
    public branolix.Common.Ftp.BrowserControl Browser;

    /// <summary>
    /// The lbl current profile.
    /// </summary>
    private DevComponents.DotNetBar.LabelX lblCurrentProfile;

    /// <summary>
    /// The first transfer mode option.
    /// </summary>
    private DevComponents.DotNetBar.Controls.CheckBoxX chkUseFtpClient;

    /// <summary>
    /// The second transfer mode option.
    /// </summary>
    private DevComponents.DotNetBar.Controls.CheckBoxX chkAsciiTransfer;

    /// <summary>
    /// The lbl action items.
    /// </summary>
    private DevComponents.DotNetBar.LabelX lblActionItems;

    /// <summary>
    /// The top action panel.
    /// </summary>
    private DevComponents.DotNetBar.ItemPanel btnTopActionPanel;

    /// <summary>
    /// The labelX2.
    /// </summary>
    private DevComponents.DotNetBar.LabelX labelX2;

    /// <summary>
    /// The btn manage profile.
    /// </summary>
    private DevComponents.DotNetBar.ButtonX btnManageProfile;

    /// <summary>
    /// The lbl connect.
    /// </summary>
    private DevComponents.DotNetBar.LabelX lblConnect;

    /// <summary>
    /// The btn connect.
    /// </summary>
    public DevComponents.DotNetBar.ButtonX btnConnect;

    /// <summary>
    /// The open remote file item.
    /// </summary>
    public DevComponents.DotNetBar.ButtonItem bookmarkItem;

    /// <summary>
    /// The save document to server item.
    /// </summary>
    public DevComponents.DotNetBar.ButtonItem editRemoteFileItem;

    /// <summary>
    /// The btn upload files.
    /// </summary>
    public DevComponents.DotNetBar.ButtonItem uploadFilesItem;

    /// <summary>
    /// The btn download files.
    /// </summary>
    public DevComponents.DotNetBar.ButtonItem downloadFilesItem;

    /// <summary>
    /// The btn upload folder.
    /// </summary>
    public DevComponents.DotNetBar.ButtonItem uploadFolderItem;

    /// <summary>
    /// The btn download folder.
    /// </summary>
    public DevComponents.DotNetBar.ButtonItem downloadFolderItem;

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="FtpBrowserView"/> class.
    /// </summary>
    public FtpBrowserView()
    {
      // Builds the child controls and wires the control and browser event handlers, including
      // Load, VisibleChanged and Resize. The link to the main form is not set here; it is set only
      // once Load runs, so handlers that touch the FTP client depend on Load having run first.
      this.InitializeComponent();
    }

    /// <summary>
    /// Reference to parent window
    ///  Form Load
    /// </summary>
    private void FtpBrowserView_Load(object sender, System.EventArgs e)
    {
      try
      {
        // ParentForm is null until the control is placed on a form, and the as-cast gives null for
        // any form that is not a MainForm. In either case nothing below is wired and the profile
        // label keeps its designer text.
        _frmWebArchitect = this.ParentForm as MainForm;
        if (_frmWebArchitect != null)
        {
          //set ftpclient we use
          Browser.SetFtpClient(_frmWebArchitect.Ftp);
          // Both connection events go to the same handler, which ignores its arguments and reads
          // the client's state instead, so one method serves both connect and disconnect.
          _frmWebArchitect.Ftp.WodFtpDLX.ConnectedEvent += new WeOnlyDo.Client.FtpDLX.ConnectedDelegate(this.FtpClient_ConnectionChanged);
          _frmWebArchitect.Ftp.WodFtpDLX.DisconnectedEvent += new WeOnlyDo.Client.FtpDLX.DisconnectedDelegate(this.FtpClient_ConnectionChanged);
          // Runs after the client is set, so the label shows whatever profile is already selected
          // in the shared client when the view first loads.
          UpdateProfileLabel();
        }
      }
      catch (Exception ex)
      {
        // The exception is reported together with the sender and event arguments and then rethrown
        // with a bare throw, which keeps its original stack trace; the other methods follow the
        // same pattern with their own locals.
        ErrorReporter.ReportDialogError(ex, this, sender, e);
        throw;
      }
    }

    /// <summary>
    /// Changes the current profile label
    /// </summary>
    public void UpdateProfileLabel()
    {
      // Relies on the main form field set in Load; if it is called before then, the field is null
      // and the resulting exception is reported and rethrown.
      try
      {
        // A SelectedProfileIndex of -1 means no profile is chosen; any higher value indexes
        // Profiles directly, so index 2 shows the third profile's ProfileName.
        if (_frmWebArchitect.Ftp.SelectedProfileIndex > -1)
        {
          lblCurrentProfile.Text = _frmWebArchitect.Ftp.Profiles[_frmWebArchitect.Ftp.SelectedProfileIndex].ProfileName;
        }
        else
        {
          // The localized no-profile text replaces any earlier profile name, so the label never
          // keeps a stale name after the selection is cleared.
          lblCurrentProfile.Text = branolix.Common.clsLocaleResources.strNoProfileSelected;
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportError(ex, this);
        throw;
      }
    }

    /// <summary>
    /// Data connection channge Event
    ///  Clients the connected.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The args.</param>
    private void FtpClient_ConnectionChanged(object sender, WeOnlyDo.Client.FtpConnectedArgs args)
    {
      // Declared outside the try so that, if queuing the call fails, the error report can include
      // the delegate that was being posted.
      ConnectedCallback callback = null;

      try
      {
        // When called from a thread other than the one that owns this control, the same method is
        // queued on the UI thread through BeginInvoke with the original sender and arguments, and
        // this call returns at once without waiting. The queued call finds InvokeRequired false
        // and falls through to the control updates below.
        if (this.InvokeRequired == true)
        {
          callback = new ConnectedCallback(FtpClient_ConnectionChanged);
          object[] oParameters = { sender, args };
          BeginInvoke(callback, oParameters);
          return;
        }

        // The state is read from the client when the queued call actually runs, not taken from
        // args, so the buttons match the latest state even if several events were queued.
        if (_frmWebArchitect.Ftp.State == States.Connected)
        {
          //Change the look and disable/enable controls
          btnConnect.Text = branolix.Common.clsLocaleResources.strFtpActions + " - " + ImageResources.strDisconnect + "...";
          btnConnect.Image = ImageResources.earth_delete;
          btnTopActionPanel.Enabled = true;
          // Called with null arguments, the selection handler takes its fallback branch and
          // disables both download items until the user selects something in the browser.
          Browser_RemoteFileSelectionChanged(null, null);
          btnManageProfile.Enabled = false;
        }
        else
        {
          //Change the look and disable/enable controls
          btnConnect.Text = branolix.Common.clsLocaleResources.strFtpActions + " - " + ImageResources.strConnect + "...";
          btnConnect.Image = ImageResources.earth_connection;
          // While disconnected, the whole action panel is off and the profile button is on again,
          // the reverse of the connected branch.
          btnTopActionPanel.Enabled = false;
          btnManageProfile.Enabled = true;
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportEventError(ex, this, sender, args, callback);
        throw;
      }
    }

    /// <summary>
    /// Manage Profile Event
    ///  Manages the profile.
    /// </summary>
    private void btnManageProfile_Click(object sender, EventArgs e)
    {
      try
      {
        //Disconnect
        if (_frmWebArchitect.Ftp.State == States.Connected)
        {
          // An open session is closed before the profile manager opens.
          _frmWebArchitect.Ftp.Disconnect();
        }

        //Show Profile Manager
        bool blnResult = _frmWebArchitect.Ftp.ManageProfiles(true, true);

        //Update the editor state
        _frmWebArchitect.UpdateEditorStatus(_frmWebArchitect.ActiveMdiChild as EditorFormBase);

        //Change Profile LAbel
        UpdateProfileLabel();
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportDialogError(ex, this, sender, e);
        throw;
      }
    }

    /// <summary>
    /// Connect Event
    ///  Connects the click.
    /// </summary>
    private void btnConnect_Click(object sender, EventArgs e)
    {
      // Works as a toggle. Connected means disconnect and stop, and disconnected means connect.
      // Any other state, checked here on the WodFtpDLX object rather than on Ftp.State, leaves the
      // click without effect.
      try
      {
        //Disconnect
        if (_frmWebArchitect.Ftp.WodFtpDLX.State == States.Connected)
        {
          // Returning right after Disconnect stops the same click from reaching the Disconnected
          // check below and connecting again at once.
          _frmWebArchitect.Ftp.Disconnect();
          return;
        }

        //If initial state, connect
        if (_frmWebArchitect.Ftp.WodFtpDLX.State == States.Disconnected)
        {
          //Set ftpclient we use
          Browser.SetFtpClient(_frmWebArchitect.Ftp);

          //If theres a profile connect, otherwise create new profile and connect
          if (_frmWebArchitect.Ftp.SelectedProfileIndex > -1)
          {
            //Connect with the selected profile
            if (_frmWebArchitect.Ftp.Connect(_frmWebArchitect.Ftp.Profiles[_frmWebArchitect.Ftp.SelectedProfileIndex]) == false)
            {
              //There was a  problem where connecting, show error.
              DialogResult eResult = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strConnectionError, _frmWebArchitect.Ftp.ErrorMessage, branolix.Common.Gui.eTaskDialogButtons.Close, eSysIcons.Error);
              // After the error dialog closes, the handler stops without retrying; the dialog's
              // result is not examined.
              return;
            }
          }
          else
          {
            //No profiles at all, so let the user to create new profiles
            if (_frmWebArchitect.Ftp.ManageProfiles(true, true))
            {
              //If some profile was created, connect with new settings
              if (_frmWebArchitect.Ftp.Connect(_frmWebArchitect.Ftp.Profiles[_frmWebArchitect.Ftp.SelectedProfileIndex]) == false)
              {
                //There was a  problem where connecting, show error.
                DialogResult eResult = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strConnectionError, _frmWebArchitect.Ftp.ErrorMessage, branolix.Common.Gui.eTaskDialogButtons.Close, eSysIcons.Error);
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The sender and event arguments go into the report before the exception is rethrown to
        // the caller.
        ErrorReporter.ReportDialogError(ex, this, sender, e);
        throw;
      }
    }

    /// <summary>
    /// Binary and Ascii transfer events
    ///  Sets the transfer mode from the checked option.
    /// </summary>
    private void chkTransferMode_CheckedChanged(object sender, EventArgs e)
    {
      // Both option boxes are wired to this handler in InitializeComponent, so it runs whenever
      // either box's checked state changes, and it reads only chkAsciiTransfer.
      try
      {
        if (chkAsciiTransfer.Checked)
        {
          _frmWebArchitect.Ftp.WodFtpDLX.TransferMode = TransferModes.Binary;
          return;
        }

        _frmWebArchitect.Ftp.WodFtpDLX.TransferMode = TransferModes.ASCII;
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportDialogError(ex, this, sender, e);
        throw;
      }
    }

    /// <summary>
    /// Open remote file event
    ///  Opens the selected remote file in an editor.
    /// </summary>
    private void bookmarkItem_Click(object sender, EventArgs e)
    {
      // Declared outside the try so the error report can include the file name that was being
      // opened.
      string strFileName = null;

      try
      {
        //Only if conencted to server
        if (_frmWebArchitect.EnsureConnected(true, string.Empty))
        {
          strFileName = Browser.SelectedFileName;
          // An empty SelectedFileName means no file is selected, and nothing is opened.
          if (strFileName != string.Empty)
          {
            // The name is appended without adding a separator, so the remote path is, for example,
            // "/www/" + "index.html" = "/www/index.html".
            string strRemoteFile = Browser.SelectedPath + strFileName;
            FtpProfile APSTemp = _frmWebArchitect.Ftp.Profiles[_frmWebArchitect.Ftp.SelectedProfileIndex];
            // The full remote path and the active profile's name are handed together to the main
            // form's ActivateOrOpenDocumentByKey.
            _frmWebArchitect.ActivateOrOpenDocumentByKey(strRemoteFile, APSTemp.ProfileName);
          }
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportEventError(ex, this, sender, e, strFileName);
        throw;
      }
    }

    /// <summary>
    /// Save to server event
    ///  Saves the active source document to a remote file.
    /// </summary>
    private void editRemoteFileItem_Click(object sender, EventArgs e)
    {
      string strFileName = null;
      string strFTPRemotePath = null;
      string strResult = null;

      try
      {
        //Only for source editor documents
        if (!_frmWebArchitect.IsActiveChildOfType(typeof(SourceEditorForm)))
        {
          // Any active child other than a SourceEditorForm leaves the click without effect.
          return;
        }

        //Only if conencted to server
        if (_frmWebArchitect.EnsureConnected(true, _frmWebArchitect.ActiveDocument.FooterText))
        {
          // A document with a header and footer carries its remote location in HeaderText. For
          // "/www/site/index.html" the file name is "index.html", and the directory comes from
          // ExtractFilePath. Path.GetFileName accepts the forward slashes because it treats / as a
          // separator as well.
          if (_frmWebArchitect.ActiveDocument.HasHeaderFooter)
          {
            strFileName = Path.GetFileName(_frmWebArchitect.ActiveDocument.HeaderText);
            strFTPRemotePath = _frmWebArchitect.Ftp.ExtractFilePath(_frmWebArchitect.ActiveDocument.HeaderText);
          }
          else
          {
            // Without a header, the dialog gets no file name and starts from the client's current
            // remote directory.
            strFileName = string.Empty;
            strFTPRemotePath = _frmWebArchitect.Ftp.WodFtpDLX.RemotePath;
          }

          //Disable FTP browsers
          _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = false;

          // The chained assignment above has disabled both this browser and the main form's
          // auto-refresh view while the dialog runs. An empty result skips the save.
          strResult = _frmWebArchitect.Ftp.SelectFileDialog(strFTPRemotePath, strFileName, false, true);
          if (strResult != string.Empty)
          {
            SourceEditorForm document = _frmWebArchitect.ActiveDocument;
            // The save records the active profile's name alongside the chosen remote path.
            FtpProfile APSTemp = _frmWebArchitect.Ftp.Profiles[_frmWebArchitect.Ftp.SelectedProfileIndex];
            bool blnSaved = document.SaveToFtp(strResult, APSTemp.ProfileName);
          }

          // Both views are re-enabled and then refreshed whether or not a file was saved, so a
          // newly written file shows up in each listing.
          _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true;
          _frmWebArchitect.AutoRefreshEnabled.RefreshFtpView();

          Browser.RefreshFtpFileView();
        }
      }
      catch (Exception ex)
      {
        // The file name, starting path and dialog result all go into the report, showing how far
        // the save got before the failure.
        ErrorReporter.ReportActionError(ex, this, sender, e, strFileName, strFTPRemotePath, strResult);
        throw;
      }
    }

    /// <summary>
    /// Upload files event
    ///  Uploads the selected local files.
    /// </summary>
    private void uploadFilesItem_Click(object sender, EventArgs e)
    {
      // The dialog, the target folder and the file list start as null outside the try, so the
      // error report shows how far the upload got.
      OpenFileDialog fileDlg = null;
      string strSelectedFolder = null;
      List<string> FilesToUpload = null;

      try
      {
        //Only if conencted to server
        if (_frmWebArchitect.EnsureConnected(true, string.Empty))
        {
          //Select file(s) on local computer
          fileDlg = new OpenFileDialog();
          fileDlg.Title = ImageResources.strSelectFilesToUpload;
          // Several local files can be picked at once, and CheckFileExists and CheckPathExists
          // make the dialog itself reject names that do not exist.
          fileDlg.Multiselect = true;
          fileDlg.Filter = ImageResources.strAllFilesFilterString;
          fileDlg.FilterIndex = 0;
          fileDlg.CheckFileExists = true;
          fileDlg.CheckPathExists = true;

          //If the user has selected some files
          if (fileDlg.ShowDialog() == DialogResult.OK)
          {
            //Disable FTP browsers
            _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = false;

            //Remote path
            strSelectedFolder = Browser.SelectedPath;

            // With no remote folder selected in the browser, the upload is skipped, but the views
            // are still re-enabled and refreshed below.
            if (strSelectedFolder != string.Empty)
            {
              //Get what files the user wants to upload
              FilesToUpload = new List<string>();
              // FileNames holds the full local path of each picked file, and the whole list is
              // passed to UploadFiles along with the single remote folder.
              FilesToUpload.AddRange(fileDlg.FileNames);

              //Transfer the files to FTP server
              bool blnFlag = _frmWebArchitect.Ftp.UploadFiles(FilesToUpload, strSelectedFolder, true);
            }

            //Restore UI
            _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true;
            // Refreshing both views after the transfer makes the uploaded files appear in the
            // listings.
            _frmWebArchitect.AutoRefreshEnabled.RefreshFtpView();

            //Refresh FTP file listing
            Browser.RefreshFtpFileView();
          }
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportActionError(ex, this, sender, e, fileDlg, strSelectedFolder, FilesToUpload);
        throw;
      }
    }

    /// <summary>
    /// Download file or files event	
    ///  Downloads the file click.
    /// </summary>
    private void downloadFilesItem_Click(object sender, EventArgs e)
    {
      // The loop index lives outside the try, so a failure inside the loop is reported with the
      // position it reached.
      List<string> _strFtpFileNames = null;
      int i = 0;
      FolderBrowserDialog folderDlg = null;

      try
      {
        //Only if conencted to server
        if (_frmWebArchitect.EnsureConnected(true, string.Empty))
        {
          //Disable FTP browsers
          _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = false;

          //Get selected file name(s)
          _strFtpFileNames = Browser.SelectedFileNames;
          // Each selected name is turned into a full remote path in place. With SelectedPath
          // "/pub/" and the names "a.txt" and "b.txt", the list becomes "/pub/a.txt" and
          // "/pub/b.txt".
          for (i = 0; i < _strFtpFileNames.Count; i++)
          {
            _strFtpFileNames[i] = Browser.SelectedPath + _strFtpFileNames[i];
          }

          // An empty selection opens no dialog and only re-enables the views.
          if (_strFtpFileNames.Count > 0)
          {
            folderDlg = new FolderBrowserDialog();
            folderDlg.Description = ImageResources.strSelectFolder;
            // The user may create the local destination folder from the dialog. No listing is
            // refreshed afterwards, since only local files change.
            folderDlg.ShowNewFolderButton = true;

            //Let the user to select save location
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
              //Transfer files from FTP server
              bool blnFlag = _frmWebArchitect.Ftp.DownloadFiles(_strFtpFileNames, folderDlg.SelectedPath, true);
            }
          }

          //Restore UI state
          _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true;
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportActionError(ex, this, sender, e, _strFtpFileNames, i, folderDlg);
        throw;
      }
    }

    /// <summary>
    /// Upload folder event	
    ///  Uploads the folder click.
    /// </summary>
    private void uploadFolderItem_Click(object sender, EventArgs e)
    {
      // Kept outside the try so the report shows the dialog and both paths as they stood when the
      // failure happened.
      FolderBrowserDialog folderDlg = null;
      string strLocalFolder = null;
      string strFTPRemotePath = null;

      try
      {
        //Only if conencted to server
        if (_frmWebArchitect.EnsureConnected(true, string.Empty))
        {
          //Disable FTP browsers
          _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = false;

          //Local path
          folderDlg = new FolderBrowserDialog();

          folderDlg.ShowNewFolderButton = true;

          // Cancelling has to re-enable the views before returning, because they were disabled
          // above; each early return in these transfer handlers repeats that step.
          if (folderDlg.ShowDialog(this) != DialogResult.OK)
          {
            //The user clicked cancel, do nothing
            _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true; return;
          }
          strLocalFolder = folderDlg.SelectedPath;

          //Remote path
          strFTPRemotePath = Browser.SelectedPath;

          // An empty remote path means no folder is selected in the browser, so the views are
          // re-enabled and nothing is uploaded.
          if (strFTPRemotePath == string.Empty)
          {
            _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true; return;
          }

          // The success or failure dialog follows the boolean that UploadFolder returns; on
          // failure, the client's ErrorMessage becomes the dialog's detail text.
          if (_frmWebArchitect.Ftp.UploadFolder(strLocalFolder, strFTPRemotePath, true, true))
          {
            DialogResult eResult = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strUploadWasSuccessfull, string.Empty, branolix.Common.Gui.eTaskDialogButtons.OK, eSysIcons.Information);
          }
          else
          {
            DialogResult eResult = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strUploadWasNotSuccessfull, _frmWebArchitect.Ftp.ErrorMessage, branolix.Common.Gui.eTaskDialogButtons.OK, eSysIcons.Information);
          }

          //Restore FTP browsers
          _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true;
          // Both listings are refreshed after the upload so that the new remote folder and its
          // contents appear in them.
          _frmWebArchitect.AutoRefreshEnabled.RefreshFtpView();

          Browser.RefreshFtpFileView();
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportActionError(ex, this, sender, e, strLocalFolder, folderDlg, strFTPRemotePath);
        throw;
      }
    }

    /// <summary>
    /// Download folder event	
    ///  Downloads the folder click.
    /// </summary>
    private void downloadFolderItem_Click(object sender, EventArgs e)
    {
      // Kept outside the try so a failure is reported with the remote and local folders chosen so
      // far.
      string strRemoteFolder = null;
      FolderBrowserDialog folderDlg = null;
      string strLocalFolder = null;

      try
      {
        //Only if conencted to server
        if (_frmWebArchitect.EnsureConnected(true, string.Empty))
        {
          //Disable FTP browsers
          _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = false;

          //Remote path
          strRemoteFolder = Browser.SelectedPath + Browser.SelectedDirectoryName;
          // The remote folder is the browser's path plus the selected directory name, for example
          // "/pub/" + "docs" = "/pub/docs". It is empty only when both parts are empty; the views
          // are then re-enabled and the handler stops.
          if (strRemoteFolder == string.Empty)
          {
            _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true;
            return;
          }

          folderDlg = new FolderBrowserDialog();
          folderDlg.ShowNewFolderButton = true;

          // Cancelling the destination dialog also re-enables the views before leaving.
          if (folderDlg.ShowDialog(this) != DialogResult.OK)
          {
            _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true;
            return;
          }
          strLocalFolder = folderDlg.SelectedPath;

          // Like UploadFolder, DownloadFolder takes the local folder first and the remote one
          // second; the result picks the success or failure message.
          if (_frmWebArchitect.Ftp.DownloadFolder(strLocalFolder, strRemoteFolder, true, true))
          {
            DialogResult eResult = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDownloadWasSuccessfull, string.Empty, branolix.Common.Gui.eTaskDialogButtons.OK, eSysIcons.Information);
          }
          else
          {
            DialogResult eResult = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDownloadWasNotSuccessfull, _frmWebArchitect.Ftp.ErrorMessage, branolix.Common.Gui.eTaskDialogButtons.OK, eSysIcons.Information);
          }


          //Restore FTP browsers
          _frmWebArchitect.AutoRefreshEnabled.Enabled = Browser.Enabled = true;
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportActionError(ex, this, sender, e, strRemoteFolder, strLocalFolder, folderDlg);
        throw;
      }
    }

    /// <summary>
    /// Remote file selected event	
    ///  Opens the selected remote file.
    /// </summary>
    private void Browser_RemoteFileSelected(object sender, branolix.Common.Ftp.RemoteFileSelectedEventArgs e) {
	try {
		// Selecting a file in the browser goes through RaiseClick to the open item's handler, so
		// both routes share the same connection check and path building.
		bookmarkItem.RaiseClick();
	} catch (Exception ex) {
        ErrorReporter.ReportDialogError(ex, this, sender, e);
		throw ;
	}
}

    /// <summary>
    /// Autosize event	
    ///  Changes the size.
    /// </summary>
    private void FtpBrowserView_Resize(object sender, EventArgs e)
    {
      try
      {
        //Make the width of the two columns consume all
        //remaining width
        Browser.AutoSizeViewColumns();
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportDialogError(ex, this, sender, e);
        throw;
      }
    }

    /// <summary>
    /// Visibility event
    ///  Restores the remote path when the view is shown.
    /// </summary>
    private void FtpBrowserView_VisibleChanged(object sender, EventArgs e)
    {
      try
      {
        // Only the change to visible restores the path; hiding the view does nothing here.
        if (this.Visible)
        {
          RestoreSelectedPath();
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportDialogError(ex, this, sender, e);
        throw;
      }
    }

    /// <summary>
    /// Restores the remote path stored in the main form
    /// to the FTP browser.
    /// </summary>
    public void RestoreSelectedPath()
    {
      // Holds the exception from the inner block, so that if handling it fails as well, the outer
      // report can include both.
      System.Exception fxex = default(System.Exception);

      try
      {
        try
        {
          // A null main form, as before Load or under a parent that is not a MainForm, makes this
          // call do nothing, and so does a client that is not connected.
          if (_frmWebArchitect != null)
          {
            if (_frmWebArchitect.Ftp.State == States.Connected)
            {
              // The path comes from the main form's AutoRefreshEnabled.FtpPath, which is the value
              // SaveSelectedPath stores.
              Browser.SelectedPath = _frmWebArchitect.AutoRefreshEnabled.FtpPath;

              // Calling the connection handler directly re-applies the connected look to the
              // buttons and resets the download items; its arguments are never read, so null is
              // passed.
              FtpClient_ConnectionChanged(this, null);
            }
          }
        }
        catch (Exception ex)
        {
          fxex = ex;
          // Any failure while restoring is shown as a lost connection, with the exception's
          // message as the detail, and the client is disconnected instead of the error being
          // rethrown.
          DialogResult eResult = branolix.Common.Gui.TaskDialog.MessageBox(_frmWebArchitect, Application.ProductName, ImageResources.strConnectionToRemoteServerWasLost, fxex.Message, branolix.Common.Gui.eTaskDialogButtons.Close, eSysIcons.Error);
          _frmWebArchitect.Ftp.Disconnect();
        }
      }
      catch (Exception ex)
      {
        // Reached only when showing the message or disconnecting fails; the report carries the
        // first exception too.
        ErrorReporter.ReportDisposeError(ex, this, fxex);
        throw;
      }
    }

    /// <summary>
    /// Stores the remote path of the FTP browser
    /// in the main form.
    /// </summary>
    public void SaveSelectedPath()
    {
      // Mirrors RestoreSelectedPath, with the same null and connection checks and the same
      // lost-connection handling, but it copies the browser's path into the main form.
      System.Exception fxex = default(System.Exception);

      try
      {
        try
        {
          if (_frmWebArchitect != null)
          {
            if (_frmWebArchitect.Ftp.State == States.Connected)
            {
              // Nothing is stored while disconnected, so the previously saved path stays in place
              // for the next restore.
              _frmWebArchitect.AutoRefreshEnabled.FtpPath = Browser.SelectedPath;
            }
          }
        }
        catch (Exception ex)
        {
          fxex = ex;
          DialogResult eResult = branolix.Common.Gui.TaskDialog.MessageBox(_frmWebArchitect, Application.ProductName, ImageResources.strConnectionToRemoteServerWasLost, fxex.Message, branolix.Common.Gui.eTaskDialogButtons.Close, eSysIcons.Error);
          _frmWebArchitect.Ftp.Disconnect();
        }
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportDisposeError(ex, this, fxex);
        throw;
      }
    }

    /// <summary>
    /// Selection changed event
    ///  Enables the download buttons for the selected items.
    /// </summary>
    private void Browser_RemoteFileSelectionChanged(object sender, branolix.Common.Ftp.RemoteFileSelectionChangedEventArgs e)
    {
      // Kept outside the try so that an error inside the loop is reported with the item that was
      // being checked.
      branolix.Common.Ftp.FtpDirItem objItem = default(branolix.Common.Ftp.FtpDirItem);

      // The rules are these. One directory enables only the folder download, and one file enables
      // only the file download. One item of another type leaves both items unchanged. Several
      // items enable the file download only when none of them has a non-file type. Every other
      // case, including null arguments, an empty selection or a single item with no type, disables
      // both.
      try
      {
        //If selected item is null, do nothing
        if (e != null)
        {
          //If there are selected items
          if (e.SelectedItems != null)
          {
            //If there is just one selected item
            if (e.SelectedItems.Count == 1)
            {
              //Get the item type
              if (e.SelectedItems[0].DirItemType != null)
              {
                //Directory
                if (e.SelectedItems[0].DirItemType.Type == WeOnlyDo.Client.DirItemTypes.Directory)
                {
                  downloadFolderItem.Enabled = true;
                  downloadFilesItem.Enabled = false;
                  return;
                }

                //File
                if (e.SelectedItems[0].DirItemType.Type == WeOnlyDo.Client.DirItemTypes.File)
                {
                  downloadFolderItem.Enabled = false;
                  downloadFilesItem.Enabled = true;
                  return;
                }

                //Other item types leave the buttons as they are
                return;
              }
            }
            else
            {
              //Multiple, unknown files and folders selected
              if (e.SelectedItems.Count > 1)
              {
                // When several items are selected, a folder download is never offered.
                downloadFolderItem.Enabled = false;

                //Check if directories selected
                foreach (FtpDirItem itemRef in e.SelectedItems)
                {
                  objItem = itemRef;

                  //If a directory found, disable the button
                  if (itemRef.DirItemType != null)
                  {
                    // An item with a null type is skipped rather than treated as a directory. Two
                    // files and a folder stop at the folder and disable the file download, while
                    // two files and an untyped item enable it.
                    if (itemRef.DirItemType.Type != WeOnlyDo.Client.DirItemTypes.File)
                    {
                      downloadFilesItem.Enabled = false;
                      return;
                    }
                  }
                }

                //Else do not disable btn
                downloadFilesItem.Enabled = true;

                return;
              }
            }

            //hide toolbars for other cases
            downloadFilesItem.Enabled = downloadFolderItem.Enabled = false;
            // Reached for an empty selection or for a single item whose DirItemType is null.
            return;
          }
        }

        //hide toolbars for other cases
        downloadFilesItem.Enabled = downloadFolderItem.Enabled = false;
        // Reached when the event arguments or their SelectedItems are null, as in the call from
        // the connection handler.
        return;
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportEventError(ex, this, sender, e, objItem);
        throw;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      try
      {
        // The components container is disposed only on an explicit Dispose with disposing true;
        // base.Dispose then releases the child controls in both cases.
        if (disposing)
        {
          if (components != null)
          {
            components.Dispose();
          }
        }

        base.Dispose(disposing);
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportDisposeError(ex, this, disposing);
        throw;
      }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = null;
      try
      {
      resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpBrowserView));
      this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
      this.lblCurrentProfile = new DevComponents.DotNetBar.LabelX();
      this.chkUseFtpClient = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.chkAsciiTransfer = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.lblActionItems = new DevComponents.DotNetBar.LabelX();
      this.btnTopActionPanel = new DevComponents.DotNetBar.ItemPanel();
      this.bookmarkItem = new DevComponents.DotNetBar.ButtonItem();
      this.editRemoteFileItem = new DevComponents.DotNetBar.ButtonItem();
      this.uploadFilesItem = new DevComponents.DotNetBar.ButtonItem();
      this.downloadFilesItem = new DevComponents.DotNetBar.ButtonItem();
      this.uploadFolderItem = new DevComponents.DotNetBar.ButtonItem();
      this.downloadFolderItem = new DevComponents.DotNetBar.ButtonItem();
      this.labelX2 = new DevComponents.DotNetBar.LabelX();
      this.btnManageProfile = new DevComponents.DotNetBar.ButtonX();
      this.lblConnect = new DevComponents.DotNetBar.LabelX();
      this.btnConnect = new DevComponents.DotNetBar.ButtonX();
      this.Browser = new branolix.Common.Ftp.BrowserControl();
      this.panelEx1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelEx1
      // 
      this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
      this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.panelEx1.Controls.Add(this.lblCurrentProfile);
      this.panelEx1.Controls.Add(this.chkUseFtpClient);
      this.panelEx1.Controls.Add(this.chkAsciiTransfer);
      this.panelEx1.Controls.Add(this.lblActionItems);
      this.panelEx1.Controls.Add(this.btnTopActionPanel);
      this.panelEx1.Controls.Add(this.labelX2);
      this.panelEx1.Controls.Add(this.btnManageProfile);
      this.panelEx1.Controls.Add(this.lblConnect);
      this.panelEx1.Controls.Add(this.btnConnect);
      resources.ApplyResources(this.panelEx1, "panelEx1");
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.panelEx1.Style.GradientAngle = 90;
      // 
      // lblCurrentProfile
      // 
      this.lblCurrentProfile.BackgroundStyle.Class = "";
      this.lblCurrentProfile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      resources.ApplyResources(this.lblCurrentProfile, "lblCurrentProfile");
      this.lblCurrentProfile.Name = "lblCurrentProfile";
      this.lblCurrentProfile.TextAlignment = System.Drawing.StringAlignment.Center;
      // 
      // chkUseFtpClient
      // 
      resources.ApplyResources(this.chkUseFtpClient, "chkUseFtpClient");
      // 
      // 
      // 
      this.chkUseFtpClient.BackgroundStyle.Class = "";
      this.chkUseFtpClient.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkUseFtpClient.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.chkUseFtpClient.Name = "chkUseFtpClient";
      this.chkUseFtpClient.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.chkUseFtpClient.CheckedChanged += new System.EventHandler(this.chkTransferMode_CheckedChanged);
      // 
      // chkAsciiTransfer
      // 
      resources.ApplyResources(this.chkAsciiTransfer, "chkAsciiTransfer");
      // 
      // 
      // 
      this.chkAsciiTransfer.BackgroundStyle.Class = "";
      this.chkAsciiTransfer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkAsciiTransfer.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.chkAsciiTransfer.Checked = true;
      this.chkAsciiTransfer.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkAsciiTransfer.CheckValue = "Y";
      this.chkAsciiTransfer.Name = "chkAsciiTransfer";
      this.chkAsciiTransfer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.chkAsciiTransfer.CheckedChanged += new System.EventHandler(this.chkTransferMode_CheckedChanged);
      // 
      // lblActionItems
      // 
      this.lblActionItems.BackgroundStyle.Class = "";
      this.lblActionItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      resources.ApplyResources(this.lblActionItems, "lblActionItems");
      this.lblActionItems.Name = "lblActionItems";
      // 
      // btnTopActionPanel
      // 
      this.btnTopActionPanel.BackgroundStyle.Class = "";
      this.btnTopActionPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.btnTopActionPanel.ContainerControlProcessDialogKey = true;
      resources.ApplyResources(this.btnTopActionPanel, "btnTopActionPanel");
      this.btnTopActionPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bookmarkItem,
            this.editRemoteFileItem,
            this.uploadFilesItem,
            this.downloadFilesItem,
            this.uploadFolderItem,
            this.downloadFolderItem});
      this.btnTopActionPanel.ItemSpacing = 3;
      this.btnTopActionPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.btnTopActionPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.btnTopActionPanel.Name = "btnTopActionPanel";
      // 
      // bookmarkItem
      // 
      this.bookmarkItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.bookmarkItem.Image = ImageResources.server_to_client1;
      this.bookmarkItem.Name = "buttonItem1";
      resources.ApplyResources(this.bookmarkItem, "buttonItem1");
      this.bookmarkItem.Click += new System.EventHandler(this.bookmarkItem_Click);
      // 
      // editRemoteFileItem
      // 
      this.editRemoteFileItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.editRemoteFileItem.Image = ImageResources.server_from_client_critical;
      this.editRemoteFileItem.Name = "btnEditFile";
      resources.ApplyResources(this.editRemoteFileItem, "btnEditFile");
      this.editRemoteFileItem.Click += new System.EventHandler(this.editRemoteFileItem_Click);
      // 
      // uploadFilesItem
      // 
      this.uploadFilesItem.BeginGroup = true;
      this.uploadFilesItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.uploadFilesItem.Image = ImageResources.files_up_big;
      this.uploadFilesItem.Name = "btnUploadFiles";
      resources.ApplyResources(this.uploadFilesItem, "btnUploadFiles");
      this.uploadFilesItem.Click += new System.EventHandler(this.uploadFilesItem_Click);
      // 
      // downloadFilesItem
      // 
      this.downloadFilesItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.downloadFilesItem.Image = ImageResources.files_down_big;
      this.downloadFilesItem.Name = "btnDownloadFiles";
      resources.ApplyResources(this.downloadFilesItem, "btnDownloadFiles");
      this.downloadFilesItem.Click += new System.EventHandler(this.downloadFilesItem_Click);
      // 
      // uploadFolderItem
      // 
      this.uploadFolderItem.BeginGroup = true;
      this.uploadFolderItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.uploadFolderItem.Image = ImageResources.folder_up_big;
      this.uploadFolderItem.Name = "btnUploadFolder";
      resources.ApplyResources(this.uploadFolderItem, "btnUploadFolder");
      this.uploadFolderItem.Click += new System.EventHandler(this.uploadFolderItem_Click);
      // 
      // downloadFolderItem
      // 
      this.downloadFolderItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.downloadFolderItem.Image = ImageResources.folder_down_big;
      this.downloadFolderItem.Name = "btnDownloadFolder";
      resources.ApplyResources(this.downloadFolderItem, "btnDownloadFolder");
      this.downloadFolderItem.Click += new System.EventHandler(this.downloadFolderItem_Click);
      // 
      // labelX2
      // 
      this.labelX2.BackgroundStyle.Class = "";
      this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      resources.ApplyResources(this.labelX2, "labelX2");
      this.labelX2.Name = "labelX2";
      // 
      // btnManageProfile
      // 
      this.btnManageProfile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnManageProfile.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.btnManageProfile.Image = ImageResources.id_cards;
      resources.ApplyResources(this.btnManageProfile, "btnManageProfile");
      this.btnManageProfile.Name = "btnManageProfile";
      this.btnManageProfile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnManageProfile.Click += new System.EventHandler(this.btnManageProfile_Click);
      // 
      // lblConnect
      // 
      this.lblConnect.BackgroundStyle.Class = "";
      this.lblConnect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      resources.ApplyResources(this.lblConnect, "lblCurrentProfile1");
      this.lblConnect.Name = "lblCurrentProfile1";
      this.lblConnect.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.lblConnect.WordWrap = true;
      // 
      // btnConnect
      // 
      this.btnConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnConnect.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.btnConnect.Image = ImageResources.earth_connection;
      resources.ApplyResources(this.btnConnect, "btnConnect");
      this.btnConnect.Name = "btnConnect";
      this.btnConnect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
      // 
      // Browser
      // 
      this.Browser.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.Browser, "webBrowserControl1");
      this.Browser.Name = "webBrowserControl1";
      this.Browser.SelectedPath = "/";
      this.Browser.ShowAllColumns = true;
      this.Browser.ShowConnectButton = false;
      this.Browser.ShowFtpClientLauncher = false;
      this.Browser.ShowProfileButton = false;
      this.Browser.RemoteFileSelectionChanged += new branolix.Common.Ftp.RemoteFileSelectionChangedEventHandler(this.Browser_RemoteFileSelectionChanged);
      this.Browser.RemoteFileSelected += new branolix.Common.Ftp.RemoteFileSelectedEventHandler(this.Browser_RemoteFileSelected);
      // 
      // FtpBrowserView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.Browser);
      this.Controls.Add(this.panelEx1);
      this.Name = "FtpPageControl";
      this.Load += new System.EventHandler(this.FtpBrowserView_Load);
      this.VisibleChanged += new System.EventHandler(this.FtpBrowserView_VisibleChanged);
      this.Resize += new System.EventHandler(this.FtpBrowserView_Resize);
      this.panelEx1.ResumeLayout(false);
      this.panelEx1.PerformLayout();
      this.ResumeLayout(false);
      }
      catch (Exception ex)
      {
        ErrorReporter.ReportDisposeError(ex, this, resources);
        throw;
      }
    }

    #endregion

    /// <summary>
    /// Connected delegate
    /// </summary>
    private delegate void ConnectedCallback(object Sender, WeOnlyDo.Client.FtpConnectedArgs Args);
}
}
