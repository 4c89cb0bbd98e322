/*
 * Builds and configures the application's main MDI window, then exposes its shared state through
 * properties. The constructor runs in a fixed order: it checks for a single instance and exits if
 * another is running, shows a splash screen, sets up licensing, applies the UI culture, builds the
 * controls, resets or upgrades settings, and creates the project and FTP client. Several
 * properties read from or update this state: a dirty flag that saves settings when cleared, an
 * access level that enables or disables ribbon controls, and counts of MDI editor children. Most
 * accessors report any exception through ErrorReporter and then rethrow it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Security.Cryptography;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;

using DevComponents.DotNetBar;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar.Rendering;

using WeOnlyDo.Client;
using branolix.Common.Ftp;

using Microsoft.Win32;
using branolix.Common.Gui;
using branolix.Common.Gui.TabbedPanel;
using branolix.Common.OnlineFeedback;
using branolix.LicenseManager;

using WebBrowserCtrl = System.Windows.Forms.WebBrowser;
using SearchEngineCombo = DevComponents.DotNetBar.Controls.ComboBoxEx;
using ZoomCombo = System.Windows.Forms.ComboBox;
using TaskDialog = branolix.Common.Gui.TaskDialog;
using eTaskDialogButtons = branolix.Common.Gui.eTaskDialogButtons;
using branolix.Webarchitect.Properties;
using System.Reflection;



namespace App.Resources
{
	public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
	{

	  /// <summary>
	  /// Field initializers run before the constructor body, so this mutex is requested with
	  /// initial ownership as soon as the form object exists, even in a second process that then
	  /// exits.
	  /// </summary>
	  private System.Threading.Mutex instanceMutex = new System.Threading.Mutex(true, StringTable.ReadString (241179));

	  /// <summary>
	  /// The constructor uses this helper form to show the splash screen before InitializeComponent
	  /// builds the main window.
	  /// </summary>
	  AlphaForm alphaForm = new AlphaForm();


    private eStyle previousStyle = eStyle.Office2010Silver;
    private FindReplaceOptions findOptions = new FindReplaceOptions();

    public string LastPath = string.Empty;

    List<MatchResult> documents = new List<MatchResult>();

    string documentDirectory = string.Empty;
    List<ButtonItem> helpButtons = new List<ButtonItem>();

    /// <summary>
    /// string.Concat adds no separator, so the string-table suffix must supply any path separator
    /// itself.
    /// </summary>
    private string basePath = string.Concat(ApplicationDirectory, StringTable.ReadString (241226));

    public PageCatalog Options = new PageCatalog();


    public List<CommandDescriptor> Frameworks = new List<CommandDescriptor>();
    /// <summary>
    /// With AccessLevel, a level of 2 is the one that enables every gated control.
    /// </summary>
    public int DefaultLevel = 2;
    private string defaultLayout = string.Empty;


    public MainForm (string[] args)
    {
      // If another instance already runs, the process exits with code 0 here, so none of the setup
      // below happens in that process.
      singleInstance = new SingleInstance (this, args);
      if (!singleInstance.First) {
        Environment.Exit (0);
        return;
      }

      // IsKnownName checks these arguments, which later select the splash, license and
      // settings-reset behaviour.
      allowedNames = args;

      // Subscribing here lets OnApplicationExit release the single-instance mutex on any normal
      // shutdown.
      Application.ApplicationExit += new EventHandler(OnApplicationExit);

      // Assigned early so that the static Current property returns this form during the rest of
      // construction.
      instance = this;

      if (!IsKnownName (StringTable.ReadString (241277), args)) {
        // A splash file next to the executable takes precedence over the embedded splash image.
        string SplashFilename = Path.Combine (ApplicationDirectory, StringTable.ReadString (241290));
        if (File.Exists(SplashFilename)) {
          Bitmap bmpSplash = new Bitmap (SplashFilename);
            alphaForm.ShowAsSplashScreen (bmpSplash, (int) 0);
        }
        else {
          alphaForm.ShowAsSplashScreen (ImageResources.packshot_splash, (int) 0);
        }
      }


      // The handler is attached before InitializeComponent, so strings requested while the
      // controls are built can reach OnLocalizeStrings.
      DevComponents.DotNetBar.LocalizationKeys.LocalizeString += new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler (OnLocalizeStrings);

      OnlineFeedbackForm.SaveUserData = global::branolix.Webarchitect.Properties.Settings.Default.SaveAerUserData;
      // The stored e-mail address and name are copied only when the user chose to save them;
      // otherwise the feedback form keeps its own values.
      if (OnlineFeedbackForm.SaveUserData) {
	      OnlineFeedbackForm.UserEmail = global::branolix.Webarchitect.Properties.Settings.Default.AerUserEmail;
	      OnlineFeedbackForm.UserName = global::branolix.Webarchitect.Properties.Settings.Default.AerUserName;
      }

      License = global::branolix.LicenseManager.LicenseManager.Instance;
      License.ApplicationId = StringTable.ReadString (241311);
      License.ProductName = Application.ProductName;
      System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly ();
      // Only major, minor and build are passed, so two builds that differ only in revision count
      // as the same product version.
      License.SetProductVersion (executingAssembly.GetName().Version.Major,
                                 executingAssembly.GetName().Version.Minor,
                                 executingAssembly.GetName().Version.Build);
      // The 14-day trial counts only the days the program is actually used, not calendar days.
      License.CountEffectiveUseDaysOnly = true;
      License.TrialPeriodLength = 14;
      License.ProductImage = ImageResources.packshot_product;
      License.BillboardImage = ImageResources.billboard;
      License.BillboardWaitTime = 0;
      License.FreeUpdatesUntilPeriodRenewalUrl = StringTable.ReadString (241320);
      License.SupportUrl = StringTable.ReadString (241407) + License.ApplicationId + StringTable.ReadString (241462);
      License.PurchasingUrl = StringTable.ReadString (241407) + License.ApplicationId + StringTable.ReadString (241493);
      License.RegistrationUrl = StringTable.ReadString (241407) + License.ApplicationId + StringTable.ReadString (241526);
      License.ApplicationRestartRequested += new ApplicationRestartRequestedHandler (OnRestartRequested);
      if (IsKnownName (StringTable.ReadString (241559), args)) {
        License.Clr ();
      }

      try {
        // An empty setting keeps the operating system's UI culture, and an unknown culture name
        // throws inside the try, which is ignored so the current culture stays.
        if (Settings.Default.UiLanguage != string.Empty) {
          Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo (Settings.Default.UiLanguage);
        }
      }
      catch {};

      try {
        // Any exception from here to the end of the block is shown by ReportMessage and recorded
        // in hasStartupError, so the constructor itself does not throw.
        InitializeComponent ();
        isInitialized = true;

        this.Text = this.ProductName;
        branolix.Common.Gui.FormFont.SetGuiFont (this);

        this.Icon = ImageResources.application_icon;

        if (IsKnownName (StringTable.ReadString (241572), args)) {
          try {
            Settings.Default.Reset ();
            Settings.Default.Save ();
            DialogResult dr = TaskDialog.MessageBox (this, Application.ProductName, ImageResources.strApplicationOptionsReset, (string) ImageResources.strOptionsResetDescription, (eTaskDialogButtons) eTaskDialogButtons.Ok, (eSysIcons) eSysIcons.Information);
          }
          catch (Exception ex) {
            DialogResult dr = TaskDialog.MessageBox (this, Application.ProductName, ImageResources.strError, string.Format (ImageResources.strUnkownSettingsError, string.Concat (StringTable.ReadString (241583), ex.Message)), (eTaskDialogButtons) eTaskDialogButtons.Retry | eTaskDialogButtons.Cancel, (eSysIcons) eSysIcons.Error);
          }
        }
        else {
          // Upgrade runs only while CallUpgrade is true and clears the flag only after it
          // succeeds. Retry repeats the attempt; Cancel leaves CallUpgrade true, so a later start
          // tries again.
          bool retryUpgrade = true;
          while (retryUpgrade) {
            retryUpgrade = false;
            try {
              if (Settings.Default.CallUpgrade) {
                Settings.Default.Upgrade ();
                Settings.Default.CallUpgrade = false;
              }
            }
            catch (Exception ex) {
              DialogResult dr = TaskDialog.MessageBox (this, Application.ProductName, ImageResources.strError, string.Format (ImageResources.strUnkownSettingsError, string.Concat (StringTable.ReadString (241630), ex.Message)), (eTaskDialogButtons) eTaskDialogButtons.Retry | eTaskDialogButtons.Cancel, (eSysIcons) eSysIcons.Error);
              retryUpgrade = (dr == DialogResult.Retry);
            }
          }
        }

        // The project and FTP client are created after the settings step, so they see the reset or
        // upgraded values.
        CurrentDocument = new WebsiteProject (FileTree, this);
        Ftp = new FtpClient ();
        Ftp.ShowErrorMessages = true;
        Ftp.PkiAuthentication = false;
        Ftp.WodFtpDLX.Timezone = TimezonesEnum.COORDINATED_UNIVERSAL_TIME;
        Ftp.ParentWindow = this;
        Ftp.FtpLog += new branolix.Common.Ftp.FtpLogEventHandler (HandleFtpLog);
        // The clipboard check runs on every Application.Idle event, that is, whenever the message
        // queue empties.
        Application.Idle += new EventHandler (HandleIdleClipboardCheck);

        UpdateEditorStatus (null);

        UpdateButtonState ();

        if (Settings.Default.FirstStart) {
          // The browser list is loaded only on the first start; the returned count is not used
          // here.
          int iResult = DictionarySettingsControl.LoadExternalBrowsers ();
        }

        Browser.OwnerControl = this;
      }
      catch (Exception e) {
        ReportMessage (ImageResources.strFatalErrorOnStartup, e);
        hasStartupError = true;
      }
    }



    public static string DefaultTitle = StringTable.ReadString (241681);
    public static string StatusMessage = string.Empty;
    public static bool ReloadPending = false;
    public static string LastError = string.Empty;




    void OnRestartRequested (object sender, ApplicationRestartRequestedEventArgs e)
    {
      try {
        // Only Restart and Exit are acted on; any other RestartMode leaves the application
        // running.
        if (e.RestartMode == RestartMode.Restart) {
          Application.Restart ();
        }
        else if (e.RestartMode == RestartMode.Exit) {
          Application.Exit ();
        }
      }
      catch (Exception ex) {
        ErrorReporter.ReportDialogError (ex, this, sender, e);
        throw;
      }
    }

    void OnApplicationExit (object sender, EventArgs e)
    {
      try {
        // This releases the mutex taken by SingleInstance, which lets a later launch become the
        // first instance.
        singleInstance.ReleaseMutex ();
      }
      catch (Exception ex) {
        ErrorReporter.ReportDialogError (ex, this, sender, e);
        throw;
      }
    }


    public static MainForm Current
    {
      // Returns whatever the constructor stored, so it is null until a MainForm has been
      // constructed.
      get {
        try {
          return instance;
        }
        catch (Exception ex) {
          ErrorReporter.ReportStaticError (ex);
          throw;
        }
      }
    }

    public static ImageList CurrentIcons
    {
      get {
        try {
          // Only the first open form is checked: if there are no open forms, or the first is not a
          // MainForm, the result is null even when a MainForm exists elsewhere in the list.
          if (Application.OpenForms.Count > 0) {
            if (Application.OpenForms[0] is MainForm) {
              return (Application.OpenForms[0] as MainForm).Icons;
            }
          }
          return null;
        }
        catch (Exception ex) {
          ErrorReporter.ReportStaticError (ex);
          throw;
        }
      }
    }

    public bool IsDirty
    {
      get {
        try {
          return isDirty;
        }
        catch (Exception ex) {
          ErrorReporter.ReportMemberError (ex, this);
          throw;
        }
      }
      // Only clearing the flag saves Settings. If the save fails the error is shown, and unless a
      // retry succeeds isDirty keeps its old value.
      set {
        Exception saveError = null;
        try {
          if (!value) {
            bool retrySave = true;
            while (retrySave) {
              retrySave = false;
              try {
                Settings.Default.Save ();
                // saveError is cleared on each successful attempt, so a failed save followed by a
                // successful Retry still lets the new value be stored.
                saveError = null;
              }
              catch (Exception ex) {
                saveError = ex;
                DialogResult dr = TaskDialog.MessageBox (this, Application.ProductName, ImageResources.strError, string.Format (ImageResources.strUnkownSettingsError, ex.Message), (eTaskDialogButtons) eTaskDialogButtons.Retry | eTaskDialogButtons.Cancel, (eSysIcons) eSysIcons.Error);
                retrySave = (dr == DialogResult.Retry);
              }
            }
          }
          // Setting true never saves. Example: setting false, the save fails and the user picks
          // Cancel, so saveError stays set and isDirty keeps true.
          if (saveError == null) {
            isDirty = value;
          }
        }
        catch (Exception ex) {
          ErrorReporter.ReportDialogError (ex, this, value, saveError);
          throw;
        }
      }
    }


    public int AccessLevel
    {
      get {
        try {
          return accessLevel;
        }
        catch (Exception ex) {
          ErrorReporter.ReportMemberError (ex, this);
          throw;
        }
      }
      set {
        try {
          // Example: value 2 enables everything; value 1 enables mainRibbon, print and save but
          // disables ribbonBar14 and connect/disconnect; value 0 or less disables all of them;
          // value 3 enables only print and save.
          accessLevel = value;
          ribbonBar14.Enabled = (value == 2);
          mainRibbon.Enabled = (value == 2) || (value == 1);
          connectItem.Enabled = disconnectItem.Enabled = (value == 2);
          printItem.Enabled = saveItem.Enabled = (value > 0);
        }
        catch (Exception ex) {
          ErrorReporter.ReportDisposeError (ex, this, value);
          throw;
        }
      }
    }

    public bool IsApplyingTemplate
    {
      get {
        try {
          return closeChildWindows;
        }
        catch (Exception ex) {
          ErrorReporter.ReportMemberError (ex, this);
          throw;
        }
      }
      set {
        try {
          closeChildWindows = value;
          // Clearing the flag also resets ViewMode to Visibility.Zero; setting it to true leaves
          // ViewMode unchanged.
          if (!closeChildWindows) {
            ViewMode = Visibility.Zero;
          }
        }
        catch (Exception ex) {
          ErrorReporter.ReportDisposeError (ex, this, value);
          throw;
        }
      }
    }

    public bool HasActiveDocument
    {
      get {
        try {
          // The result comes from isLocked, so it reflects that field rather than the active MDI
          // child.
          return isLocked;
        }
        catch (Exception ex) {
          ErrorReporter.ReportMemberError (ex, this);
          throw;
        }
      }
    }

    public int ChildCount
    {
      get {
        int iCount = 0;
        EditorFormBase dock = null;
        try {

          iCount = 0;
          // Every MDI child is cast to EditorFormBase; a child of another type throws
          // InvalidCastException, which is reported and rethrown. Counting stops at the first
          // child whose HasActiveDocument is true.
          foreach (System.Windows.Forms.Form f in this.MdiChildren) {
            dock = (EditorFormBase) f;
            if (dock.HasActiveDocument) {
              break;
            }
            // Example: children [content form in Two, content form in One, form with
            // HasActiveDocument, content form in Two] give 1, because the loop stops at the third
            // child.
            if (f is ContentElementEditorForm) {
              if (dock.Mode == Direction.Two) {
                ++iCount;
              }
            }
          }

          return iCount;
        }
        catch (Exception ex) {
          ErrorReporter.ReportDialogError (ex, this, iCount, dock);
          throw;
        }
      }
    }

    public int InstanceCount
    {
      get {
        int iCount = 0;
        EditorFormBase dock = null;
        try {

          iCount = 0;
          // Works the same way as ChildCount but counts editors of any type whose Mode is
          // Direction.Two, up to the first child with HasActiveDocument.
          foreach (System.Windows.Forms.Form f in this.MdiChildren) {
            dock = (EditorFormBase) f;
            if (dock.HasActiveDocument) {
              break;
            }
            if (dock.Mode == Direction.Two) {
              ++iCount;
            }
          }

          return iCount;
        }
        catch (Exception ex) {
          ErrorReporter.ReportDialogError (ex, this, iCount, dock);
          throw;
        }
      }
    }

    public static Encoding DefaultEncoding
    {
      get {
        try {
          // The stored integer selects the encoding: 0 is Encoding.Default, 1 and any unknown
          // value are UTF-8 without a byte order mark, 2 is UTF-8 with a BOM, 3 is big-endian
          // UTF-16 and 4 is little-endian UTF-16.
          switch (global::branolix.Webarchitect.Properties.Settings.Default.DefaultEncoding) {

            case 0:
              return Encoding.Default;

            case 1:
              return new NoBomUtf8Encoding ();

            case 2:
              return Encoding.UTF8;

            case 3:
              return Encoding.BigEndianUnicode;

            case 4:
              return Encoding.Unicode;

            default:
              return new NoBomUtf8Encoding ();

          }
        }
        catch (Exception ex) {
          ErrorReporter.ReportStaticError (ex);
          throw;
        }
      }
    }


    public SourceEditorForm ActiveDocument
    {

      get {
        try {
          // Returns null when there is no active MDI child or when it is not a SourceEditorForm.
          if (this.ActiveMdiChild is SourceEditorForm) {
            return this.ActiveMdiChild as SourceEditorForm;
          }
          return null;
        }
        catch (Exception ex) {
          ErrorReporter.ReportMemberError (ex, this);
          throw;
        }
      }
    }

    public ActiproSoftware.SyntaxEditor.SyntaxEditor Editor
    {

      get {
        try {
          // Uses the same test as ActiveDocument, so the returned editor is never taken from a
          // form of another type.
          if (this.ActiveMdiChild is SourceEditorForm) {
            return this.ActiveDocument.Editor;
          }
          return null;
        }
        catch (Exception ex) {
          ErrorReporter.ReportMemberError (ex, this);
          throw;
        }
      }
    }


    public static string ApplicationDirectory
    {
      get {
        try {
          // Recomputed from the executable path on every access; basePath is built from this
          // value.
          return global::System.IO.Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath);
        }
        catch (Exception ex) {
          ErrorReporter.ReportStaticError (ex);
          throw;
        }
      }
    }

    public static string AppDataDirectory
    {
      get {
        string strFolder = string.Empty;
        try {
          // The folder sits under the user's roaming application data directory, and it is created
          // on any access where it is missing.
          strFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
          strFolder = Path.Combine(strFolder, StringTable.ReadString (210233));
          if (!Directory.Exists(strFolder)) {
            DirectoryInfo di = Directory.CreateDirectory (strFolder);
          }
          return strFolder;
        }
        catch (Exception ex) {
          // strFolder holds the path reached so far, so the report shows the step that failed.
          ErrorReporter.ReportMemberError (ex, strFolder);
          throw;
        }
      }
    }

    public string BasePath
    {
      get {
        try {
          // Returns the value fixed when the form was created; it does not follow later changes to
          // the executable's location.
          return basePath;
        }
        catch (Exception ex) {
          ErrorReporter.ReportMemberError (ex, this);
          throw;
        }
      }
    }
  }
}
