namespace App.Resources
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Records the exceptions the program catches, with the values each caller hands in, in a log
    /// file under the user's application data folder, and returns, so the caller's own rethrow goes
    /// on. The Show methods also show the message to the user.
    /// </summary>
    internal static class ErrorReporter
    {
        private static readonly object sync = new object();

        /// <summary>The log every report goes to: ApplicationData\&lt;assembly name&gt;\errors.log.</summary>
        internal static string LogFilePath
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    typeof(ErrorReporter).Assembly.GetName().Name), "errors.log");
            }
        }

        /// <summary>Appends the exception and the values to the file; false when it cannot be written.</summary>
        internal static bool Write(Exception exception, string path, object[] values)
        {
            var text = new StringBuilder();
            text.AppendLine("[" + DateTime.Now.ToString("u") + "] " + exception);
            for (int i = 0; values != null && i < values.Length; i++)
            {
                string value;
                try { value = values[i] == null ? "null" : values[i].GetType().FullName + ": " + values[i]; }
                catch (Exception ex) { value = values[i].GetType().FullName + ": (" + ex.Message + ")"; }
                text.AppendLine("    [" + i + "] " + value);
            }
            try
            {
                lock (sync)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                    File.AppendAllText(path, text.ToString(), Encoding.UTF8);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static void Log(Exception exception, object[] values) { Write(exception, LogFilePath, values); }

        private static void Show(Exception exception, object[] values)
        {
            Log(exception, values);
            MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool WriteLogFile(Exception exception, string path) { return Write(exception, path, null); }
        public static void ShowError(Exception exception, params object[] values) { Show(exception, values); }
        public static void ShowException(Exception exception, params object[] values) { Show(exception, values); }
        public static void ShowExceptionMessageBox(Exception exception, params object[] values) { Show(exception, values); }
        public static void ExceptionHandler(Exception exception, params object[] values) { Log(exception, values); }
        public static void Handle(Exception exception, params object[] values) { Log(exception, values); }
        public static void HandleError(Exception exception, params object[] values) { Log(exception, values); }
        public static void LogError(Exception exception, params object[] values) { Log(exception, values); }
        public static void LogException(Exception exception, params object[] values) { Log(exception, values); }
        public static void LogExceptionWithState(Exception exception, params object[] values) { Log(exception, values); }
        public static void MyErrorHandler(Exception exception, params object[] values) { Log(exception, values); }
        public static void ProcessError(Exception exception, params object[] values) { Log(exception, values); }
        public static void RecordException(Exception exception, params object[] values) { Log(exception, values); }
        public static void Report(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportActionError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportBrowserError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportCallError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportCatastrophe(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportCheckError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportClickError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportCollectError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportCollectionError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportComponentError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportCssClassError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDecodeError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDetailError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDetailed(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDetectionError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogErrorWith1(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogErrorWith3(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogErrorWith4(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogErrorWithDetail(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogErrorWithLines(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogErrorWithState(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogErrorWithValue(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDialogErrorWithValues(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportDisposeError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportEditError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError0(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError1(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError10(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError3(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError4(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError5(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError6(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError7(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError8(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportError9(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportErrorArray(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportErrorWith8(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportErrorWithArray(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportErrorWithDetails(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportErrorWithLocals(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportErrorWithValue(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportErrorWithValues(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportEventError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportException(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportFeedbackError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportFilterError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportFormError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportFormatError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportGenerateError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportGetError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportHandlerError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportHashError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportHelpError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportHelpFileError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportItemError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportLanguageError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportLayoutError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportLibraryError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportLicenseError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportLinkError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportListError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportLoadError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportLocals(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportLookupError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportMdiClientError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportMemberError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportMethodError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportNewProjectError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportNodeError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportObjectException(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportOpenError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportOpenFileError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportPageLoadError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportPickFolderError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportPickFolderOrPageError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportPropertyError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportRangeError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportSampleError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportScanError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportSearchError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportSettingsError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportSetupError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportSnippetError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportStateError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportStaticError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportStatusbarError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportTokenError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportValuesError(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportWarning(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportWith1(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportWith2(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportWith6(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportWith7(Exception exception, params object[] values) { Log(exception, values); }
        public static void ReportWithLocals(Exception exception, params object[] values) { Log(exception, values); }
        public static void UIExceptionLog(Exception exception, params object[] values) { Log(exception, values); }
    }
}

namespace Diagnostics2
{
    using System;

    /// <summary>The same error log, under the name the shape classes call.</summary>
    internal static class ErrorReporter
    {
        public static void Report(Exception exception, params object[] values) { App.Resources.ErrorReporter.Log(exception, values); }
    }
}
