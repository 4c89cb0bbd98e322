/*
 * Shows a print preview or print actions for the active MDI child of the main form. On load it
 * caches the parent MainForm. UpdateButtonStates then either shows an inline preview with a print
 * bar for source editor windows, or shows a single preview button for browser windows, and
 * disables the whole control otherwise. The setup and print buttons go either to the editor's
 * print settings or to the browser form's code editor dialogs. Failures in those paths are shown
 * in a warning task dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using branolix.Common.Gui;

namespace App.Resources
{
    public class PrintPreviewView : UserControl
    {
        #region globals

        /// <summary>
        /// Null until the Load handler runs, so every method that reads it needs the control to
        /// have been loaded inside a MainForm.
        /// </summary>
        MainForm mainform;

        private System.ComponentModel.IContainer components;
        private PanelEx panelTop;
        private ButtonX btnSetup;
        private ButtonX btnPrintNow;
        private PrintPreviewControl printPreviewControl;
        private ButtonX btnPrint;
        private LabelX lblTitle;
        private LabelX lblDescription;
        private ucPrintBar printBar;

        #endregion


        #region constructors

        public PrintPreviewView()
        {
            InitializeComponent();
        }

        #endregion

        #region rewritten events

        /// <summary>
        /// Reassigns the editor's print document to the preview on each call, so it must be called
        /// again after print settings change, as btnSetup_Click does.
        /// </summary>
        public void UpdateButtonStates()
        {
            try
            {
                if (( (Form)mainform ).ActiveMdiChild != null)
                {
                    Enabled = true;
                    if (((Form)mainform).ActiveMdiChild is SourceEditorForm)
                    {
                        btnPrint.Visible = false;
                        printPreviewControl.Visible = true;
                        printBar.Visible = true;
                        printPreviewControl.ForeColor = Color.White;

                        // The preview control and the print bar share this one PrintDocument from
                        // the editor's print settings.
                        printPreviewControl.Document = (System.Drawing.Printing.PrintDocument)mainform.Editor.PrintSettings.PrintDocument;
                        printPreviewControl.Document.DocumentName = mainform.ActiveDocument.FileName;

                        // Forces the pages to be regenerated from the document just assigned;
                        // without it the preview could keep showing old pages.
                        printPreviewControl.InvalidatePreview();
                        printBar.Document = (System.Drawing.Printing.PrintDocument)printPreviewControl.Document;

                    } else if (((Form)mainform).ActiveMdiChild is BrowserForm)
                    {
                        // Browser windows get no inline preview, only the centered button that
                        // opens the code editor's own preview dialog.
                        btnPrint.Visible = true;
                        printPreviewControl.Visible = false;
                        printBar.Visible = false;

                    } else
                    {
                        // Any other kind of MDI child disables the whole view.
                        Enabled = false;
                        btnPrint.Visible = false;
                    }
                }
                else
                {
                    Enabled = false;
                    btnPrint.Visible = false;

                }
            }
            catch (Exception e)
            {
                // The message joins the resource description and the exception text on separate
                // lines.
                DialogResult res = TaskDialog.MessageBox(this, Application.ProductName, 
                    ImageResources.strPrinterError, ImageResources.strPrinterErrorDescription + Environment.NewLine + e.Message,
                    eTaskDialogButtons.Ok, eSysIcons.Warning);
            }
        }

        #endregion

        #region events

        private void btnSetup_Click(object sender, EventArgs e)
        {
            PageSetupForm pageSetupDialog = null;
            try
            {


                if (((Form)mainform).ActiveMdiChild is SourceEditorForm)
                {
                    // Shown modally and disposed once closed, then the preview is rebuilt so new
                    // page settings appear at once.
                    pageSetupDialog = new PageSetupForm(mainform.Editor);
                    DialogResult res = pageSetupDialog.ShowDialog();
                    pageSetupDialog.Dispose();

                    UpdateButtonStates();
                }
                else
                {
                    if (((Form)mainform).ActiveMdiChild is BrowserForm)
                    {
                        ( ( (Form)mainform ).ActiveMdiChild as BrowserForm ).CodeEditor.ShowPageSetupDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult res = TaskDialog.MessageBox(this, Application.ProductName, 
                    ImageResources.strPrinterError, ImageResources.strPrinterErrorDescription + Environment.NewLine + ex.Message,
                    eTaskDialogButtons.Ok, eSysIcons.Warning);

            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (((Form)mainform).ActiveMdiChild is SourceEditorForm)
                {

                    mainform.Editor.Print(true, true);
                }
                else
                {
                    if (((Form)mainform).ActiveMdiChild is BrowserForm)
                    {
                        ( ( (Form)mainform ).ActiveMdiChild as BrowserForm ).CodeEditor.ShowPrintDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult res = TaskDialog.MessageBox(this, Application.ProductName, 
                    ImageResources.strPrinterError, ImageResources.strPrinterErrorDescription + Environment.NewLine + ex.Message,
                    eTaskDialogButtons.Ok, eSysIcons.Warning);

            }
        }

        /// <summary>
        /// UpdateButtonStates makes this button visible only when the active child is a
        /// BrowserForm.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            ( ( (Form)mainform ).ActiveMdiChild as BrowserForm ).CodeEditor.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// On Load, get the MDI parent and save it for later usage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucPrintPreview_Load(object sender, EventArgs e)
        {
            // Stays null if the parent form is not a MainForm.
            mainform = this.ParentForm as MainForm;
        }

        private void printPreviewControl_Resize(object sender, EventArgs e)
        {
            // Centers the button over the preview area, e.g. preview Left 10, Width 400 and button
            // Width 100 give Left 10 + 150 = 160.
            btnPrint.Left = printPreviewControl.Left + (printPreviewControl.Width-btnPrint.Width)/2;
        }
		#endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The btnPrintNow click is wired to btnPrint_Click, and the btnPrint click to
        /// btnPrintPreview_Click. printBar drives zoom on printPreviewControl through
        /// PreviewControl, and both start at 0.5.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewView));
            this.panelTop = new PanelEx();
            this.lblTitle = new LabelX();
            this.lblDescription = new LabelX();
            this.btnSetup = new ButtonX();
            this.btnPrintNow = new ButtonX();
            this.printPreviewControl = new PrintPreviewControl();
            this.btnPrint = new ButtonX();
            this.printBar = new ucPrintBar();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.CanvasColor = SystemColors.Control;
            this.panelTop.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.lblDescription);
            this.panelTop.Controls.Add(this.btnSetup);
            this.panelTop.Controls.Add(this.btnPrintNow);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            this.panelTop.Style.Alignment = StringAlignment.Center;
            this.panelTop.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelTop.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelTop.Style.GradientAngle = 90;
            // 
            // lblTitle
            // 
            this.lblTitle.BackgroundStyle.Class = "";
            this.lblTitle.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TextLineAlignment = StringAlignment.Near;
            this.lblTitle.WordWrap = true;
            // 
            // lblDescription
            // 
            this.lblDescription.BackgroundStyle.Class = "";
            this.lblDescription.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TextLineAlignment = StringAlignment.Near;
            this.lblDescription.WordWrap = true;
            // 
            // btnSetup
            // 
            this.btnSetup.AccessibleRole = AccessibleRole.PushButton;
            this.btnSetup.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSetup.Image = ImageResources.printer_tool;
            resources.ApplyResources(this.btnSetup, "btnSetup");
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSetup.Click += new EventHandler(this.btnSetup_Click);
            // 
            // btnPrintNow
            // 
            this.btnPrintNow.AccessibleRole = AccessibleRole.PushButton;
            this.btnPrintNow.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnPrintNow.Image = ImageResources.printer;
            resources.ApplyResources(this.btnPrintNow, "btnPrintNow");
            this.btnPrintNow.Name = "btnPrintNow";
            this.btnPrintNow.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnPrintNow.Click += new EventHandler(this.btnPrint_Click);
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.AutoZoom = false;
            this.printPreviewControl.BackColor = Color.White;
            resources.ApplyResources(this.printPreviewControl, "printPreviewControl");
            this.printPreviewControl.ForeColor = Color.Black;
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.Zoom = 0.5;
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = AccessibleRole.PushButton;
            this.btnPrint.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnPrint.Image = ImageResources.document_view;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnPrint.Click += new EventHandler(this.btnPrintPreview_Click);
            // 
            // printBar
            // 
            this.printBar.Document = null;
            this.printBar.FormManagement = null;
            resources.ApplyResources(this.printBar, "printBar");
            this.printBar.Name = "printBar";
            this.printBar.PreviewControl = this.printPreviewControl;
            this.printBar.ShowButtonPrint = false;
            this.printBar.ShowButtonPrintOptions = false;
            this.printBar.ShowItemToolTips = false;
            this.printBar.Zoom = 0.5;
            // 
            // PrintPreviewView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.printPreviewControl);
            this.Controls.Add(this.printBar);
            this.Controls.Add(this.panelTop);
            this.Name = "PrintPreviewView";
            this.Load += new EventHandler(this.ucPrintPreview_Load);
            this.Resize += new EventHandler(this.printPreviewControl_Resize);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
