namespace App.Resources
{
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    /// <summary>
    /// PanelEx that keeps its scroll position when a child control
    /// receives focus.
    /// </summary>
    public class ScrollablePanel : PanelEx
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Initializes a new instance of the ScrollablePanel class.
        /// </summary>
        public ScrollablePanel()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Called by the .NET framework to scroll the contents of a container
        /// control to the activeControl.
        /// </summary>
        /// <param name="activeControl">
        /// A System.Windows.Forms.Control that represents the control to scroll to.
        /// </param>
        /// <returns>
        /// A new System.Drawing.Point that represents the upper-left corner of
        /// the System.Windows.Forms.ScrollableControl.DisplayRectangle in client coordinates.
        /// </returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            try
            {
                // Return the current position so that focusing a child
                // control does not scroll the panel.
                Rectangle contentBounds = this.DisplayRectangle;
                // DisplayRectangle.Location is the current scroll offset, for example (0, -120)
                // after scrolling down 120 pixels, so returning it leaves the offset unchanged.
                return contentBounds.Location;
            }
            catch(System.Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, activeControl);
                throw;
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed components are released only on an explicit Dispose; the finalizer path
                // passes false.
                if(disposing)
                {
                    // The field stays null if Dispose runs before InitializeComponent has assigned
                    // it.
                    if(this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                // The base class is released after the components and inside the try, so its
                // failures are reported too.
                base.Dispose(disposing);
            }
            catch(System.Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, disposing);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        
        private void InitializeComponent()
        {
            try
            {
                this.components = new System.ComponentModel.Container();
            }
            catch(System.Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }
    }
}
