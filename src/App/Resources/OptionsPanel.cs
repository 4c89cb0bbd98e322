using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using branolix.Common.Gui;

namespace App.Resources {
	public class OptionsPanel: UserControl {

		// Public Fields
		// NONE


		// Private Fields
		private Priority _transformType; // type of transform to perform
		private bool _internal;


		// Constructor(s)
		public OptionsPanel() {
			_internal = true;
			InitializeComponent();

			// Set the GUI font:
			FormFont.SetGuiFont(this);

			// Make TabbedPanel.
			tabPanel.SelectedTab = xxxrotateTab;

			// Make Rotation ComboBox.
			_transformType = Priority.Zero;
			foreach(DevComponents.Editors.ComboItem item in comboRotation.Items)
				comboHoriz.Items.Add(new DevComponents.Editors.ComboItem(item.Text));
			comboRotation.SelectedIndex = comboHoriz.SelectedIndex = 2;

			// Make Blur ComboBox
			comboBlur.SelectedIndex = 0;
			_internal = false;
		}


		// Public Methods
		public void SetMode(Priority type) {
			try {
				_transformType = type;

				switch(type) {
				case Priority.Zero:
					tabPanel.SelectedTab = xxxrotateTab;
					this.ActiveControl = numRotationDegrees;
					this.MinimumSize = new Size(0, 30);
					break;
				case Priority.One:
					tabPanel.SelectedTab = xxxopacityTab;
					this.ActiveControl = numOpacity;
					this.MinimumSize = new Size(0, 30);
					break;
				case Priority.Two:
					tabPanel.SelectedTab = xxxcontrastTab;
					this.ActiveControl = numContrast;
					this.MinimumSize = new Size(0, 30);
					break;
				case Priority.Three:
					tabPanel.SelectedTab = xxxoffsetTab;
					this.ActiveControl = numOffsetWidth;
					this.MinimumSize = new Size(0, 30);
					break;
				case Priority.Four:
					tabPanel.SelectedTab = xxxperspectiveTab;
					this.ActiveControl = numPerspectiveDegree;
					this.MinimumSize = new Size(0, 30);
					break;
				case Priority.Five:
					tabPanel.SelectedTab = xxxblurTab;
					radioBlurAll.Checked = true;
					this.ActiveControl = comboBlur;
					this.MinimumSize = new Size(0, 80);
					break;
				}
			}
			catch(Exception x) {
				ErrorReporter.ReportDisposeError(x, this, type);
				throw;
			}
		}


		// Public Properties
		public string Expression {
			get {
				try {
					switch(_transformType) {
					case Priority.Zero:
						return numRotationDegrees.Text + comboRotation.SelectedItem.ToString();

					case Priority.One:
						int transparency = numOpacity.Value;
						return transparency.ToString();

					case Priority.Two:
						double contrast = numContrast.Value;
						return contrast.ToString();

					case Priority.Three:
						int offsetWidth = numOffsetWidth.Value;
						return offsetWidth.ToString() + ".2.100";

					case Priority.Four:
						int perspectiveDegree = numPerspectiveDegree.Value;
						return perspectiveDegree.ToString();

					case Priority.Five:
						if(radioBlurAll.Checked) {
							if(comboBlur.SelectedItem != null)
								return comboBlur.SelectedItem.ToString();
							else
								return String.Empty;
						}
						else if(radioBlurVertical.Checked) {
							int percent = numBlurVertical.Value;
							return percent.ToString() + "%." + numBlurLines.Value.ToString() + ".50";
						}
						else if(radioBlurHorizontal.Checked) {
							string horizUnit = comboHoriz.SelectedItem != null ? comboHoriz.SelectedItem.ToString() : comboHoriz.Text;
							string blurHorizontal = numHoriz1.Value.ToString() + horizUnit
													+ "1-" + numHoriz2.Value.ToString() + horizUnit;
							return blurHorizontal;
						}
						else
							return String.Empty;

					default:
						return String.Empty;
					}
				}
				catch(Exception x) {
					ErrorReporter.ReportPropertyError(x, this);
					throw;
				}
			}
			set {
				try {
				}
				catch(Exception x) {
					ErrorReporter.ReportDisposeError(x, this, value);
					throw;
				}
			}
		}


		// Private Methods
		private void OnBlurAllChanged(object sender, EventArgs e) {
			try {
				if(!_internal)
					radioBlurAll.Checked = true;
			}
			catch(Exception x) {
				ErrorReporter.ReportDialogError(x, this, sender, e);
				throw;
			}
		}

		private void OnBlurHorizontalChanged(object sender, EventArgs e) {
			try {
				if(!_internal)
					radioBlurHorizontal.Checked = true;
			}
			catch(Exception x) {
				ErrorReporter.ReportDialogError(x, this, sender, e);
				throw;
			}
		}

		private void OnBlurVerticalChanged(object sender, EventArgs e) {
			try {
				if(!_internal)
					radioBlurVertical.Checked = true;
			}
			catch(Exception x) {
				ErrorReporter.ReportDialogError(x, this, sender, e);
				throw;
			}
		}

		/// <summary> Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				if(disposing) {
					if(components != null)
						components.Dispose();
				}

				base.Dispose(disposing);
			}
			catch(Exception x) {
				ErrorReporter.ReportDisposeError(x, this, disposing);
				throw;
			}
		}

		#region Designer Code
		/// <summary> Required method for Designer support.  Do not edit the contents of this method.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = null;
			try {
			resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPanel));
			this.tabPanel = new branolix.Common.Gui.TabbedPanel.TabbedPanel();
			this.xxxrotateTab = new branolix.Common.Gui.TabbedPanelTab();
			this.numRotationDegrees = new DevComponents.Editors.IntegerInput();
			this.comboRotation = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem9 = new DevComponents.Editors.ComboItem();
			this.comboItem27 = new DevComponents.Editors.ComboItem();
			this.comboItem30 = new DevComponents.Editors.ComboItem();
			this.comboItem33 = new DevComponents.Editors.ComboItem();
			this.comboItem18 = new DevComponents.Editors.ComboItem();
			this.comboItem15 = new DevComponents.Editors.ComboItem();
			this.comboItem21 = new DevComponents.Editors.ComboItem();
			this.comboItem12 = new DevComponents.Editors.ComboItem();
			this.comboItem24 = new DevComponents.Editors.ComboItem();
			this.xxxopacityTab = new branolix.Common.Gui.TabbedPanelTab();
			this.numOpacity = new DevComponents.Editors.IntegerInput();
			this.xxxcontrastTab = new branolix.Common.Gui.TabbedPanelTab();
			this.numContrast = new DevComponents.Editors.DoubleInput();
			this.xxxoffsetTab = new branolix.Common.Gui.TabbedPanelTab();
			this.label1 = new DevComponents.DotNetBar.LabelX();
			this.numOffsetWidth = new DevComponents.Editors.IntegerInput();
			this.xxxperspectiveTab = new branolix.Common.Gui.TabbedPanelTab();
			this.label2 = new DevComponents.DotNetBar.LabelX();
			this.numPerspectiveDegree = new DevComponents.Editors.IntegerInput();
			this.xxxblurTab = new branolix.Common.Gui.TabbedPanelTab();
			this.numBlurLines = new DevComponents.Editors.IntegerInput();
			this.numBlurVertical = new DevComponents.Editors.IntegerInput();
			this.label42 = new DevComponents.DotNetBar.LabelX();
			this.label41 = new DevComponents.DotNetBar.LabelX();
			this.comboHoriz = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.numHoriz2 = new DevComponents.Editors.IntegerInput();
			this.numHoriz1 = new DevComponents.Editors.IntegerInput();
			this.radioBlurHorizontal = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.radioBlurVertical = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.radioBlurAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.comboBlur = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem1 = new DevComponents.Editors.ComboItem();
			this.comboItem2 = new DevComponents.Editors.ComboItem();
			this.comboItem3 = new DevComponents.Editors.ComboItem();
			this.comboItem4 = new DevComponents.Editors.ComboItem();
			this.comboItem5 = new DevComponents.Editors.ComboItem();
			this.comboItem6 = new DevComponents.Editors.ComboItem();
			this.comboItem7 = new DevComponents.Editors.ComboItem();
			this.comboItem8 = new DevComponents.Editors.ComboItem();
			this.comboItem17 = new DevComponents.Editors.ComboItem();
			this.tabPanel.SuspendLayout();
			this.xxxrotateTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRotationDegrees)).BeginInit();
			this.xxxopacityTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOpacity)).BeginInit();
			this.xxxcontrastTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numContrast)).BeginInit();
			this.xxxoffsetTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOffsetWidth)).BeginInit();
			this.xxxperspectiveTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPerspectiveDegree)).BeginInit();
			this.xxxblurTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numBlurLines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBlurVertical)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHoriz2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHoriz1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabPanel
			// 
			this.tabPanel.Controls.Add(this.xxxrotateTab);
			this.tabPanel.Controls.Add(this.xxxopacityTab);
			this.tabPanel.Controls.Add(this.xxxcontrastTab);
			this.tabPanel.Controls.Add(this.xxxoffsetTab);
			this.tabPanel.Controls.Add(this.xxxperspectiveTab);
			this.tabPanel.Controls.Add(this.xxxblurTab);
			resources.ApplyResources(this.tabPanel, "tabPanel");
			this.tabPanel.Name = "tabPanel";
			this.tabPanel.SelectedTab = this.xxxrotateTab;
			// 
			// xxxrotateTab
			// 
			this.xxxrotateTab.Controls.Add(this.numRotationDegrees);
			this.xxxrotateTab.Controls.Add(this.comboRotation);
			this.xxxrotateTab.Name = "xxxrotateTab";
			resources.ApplyResources(this.xxxrotateTab, "xxxrotateTab");
			// 
			// numRotationDegrees
			// 
			this.numRotationDegrees.AllowEmptyState = false;
			this.numRotationDegrees.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numRotationDegrees.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numRotationDegrees.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.numRotationDegrees, "numRotationDegrees");
			this.numRotationDegrees.Name = "numRotationDegrees";
			this.numRotationDegrees.ShowUpDown = true;
			// 
			// comboRotation
			// 
			this.comboRotation.DisplayMember = "Text";
			this.comboRotation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRotation.FormattingEnabled = true;
			resources.ApplyResources(this.comboRotation, "comboRotation");
			this.comboRotation.Items.AddRange(new object[] {
            this.comboItem9,
            this.comboItem27,
            this.comboItem30,
            this.comboItem33,
            this.comboItem18,
            this.comboItem15,
            this.comboItem21,
            this.comboItem12,
            this.comboItem24});
			this.comboRotation.Name = "comboRotation";
			this.comboRotation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// comboItem9
			// 
			resources.ApplyResources(this.comboItem9, "comboItem9");
			// 
			// comboItem27
			// 
			resources.ApplyResources(this.comboItem27, "comboItem27");
			// 
			// comboItem30
			// 
			resources.ApplyResources(this.comboItem30, "comboItem30");
			// 
			// comboItem33
			// 
			resources.ApplyResources(this.comboItem33, "comboItem33");
			// 
			// comboItem18
			// 
			resources.ApplyResources(this.comboItem18, "comboItem18");
			// 
			// comboItem15
			// 
			resources.ApplyResources(this.comboItem15, "comboItem15");
			// 
			// comboItem21
			// 
			resources.ApplyResources(this.comboItem21, "comboItem21");
			// 
			// comboItem12
			// 
			resources.ApplyResources(this.comboItem12, "comboItem12");
			// 
			// comboItem24
			// 
			resources.ApplyResources(this.comboItem24, "comboItem24");
			// 
			// xxxopacityTab
			// 
			this.xxxopacityTab.Controls.Add(this.numOpacity);
			this.xxxopacityTab.Name = "xxxopacityTab";
			resources.ApplyResources(this.xxxopacityTab, "xxxopacityTab");
			// 
			// numOpacity
			// 
			this.numOpacity.AllowEmptyState = false;
			this.numOpacity.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numOpacity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numOpacity.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.numOpacity, "numOpacity");
			this.numOpacity.Name = "numOpacity";
			this.numOpacity.ShowUpDown = true;
			// 
			// xxxcontrastTab
			// 
			this.xxxcontrastTab.Controls.Add(this.numContrast);
			this.xxxcontrastTab.Name = "xxxcontrastTab";
			resources.ApplyResources(this.xxxcontrastTab, "xxxcontrastTab");
			// 
			// numContrast
			// 
			this.numContrast.AllowEmptyState = false;
			this.numContrast.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numContrast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numContrast.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.numContrast.Increment = 1D;
			resources.ApplyResources(this.numContrast, "numContrast");
			this.numContrast.Name = "numContrast";
			this.numContrast.ShowUpDown = true;
			// 
			// xxxoffsetTab
			// 
			this.xxxoffsetTab.Controls.Add(this.label1);
			this.xxxoffsetTab.Controls.Add(this.numOffsetWidth);
			this.xxxoffsetTab.Name = "xxxoffsetTab";
			resources.ApplyResources(this.xxxoffsetTab, "xxxoffsetTab");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackgroundStyle.Class = "";
			this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label1.Name = "label1";
			// 
			// numOffsetWidth
			// 
			this.numOffsetWidth.AllowEmptyState = false;
			this.numOffsetWidth.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numOffsetWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numOffsetWidth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.numOffsetWidth, "numOffsetWidth");
			this.numOffsetWidth.Name = "numOffsetWidth";
			this.numOffsetWidth.ShowUpDown = true;
			// 
			// xxxperspectiveTab
			// 
			this.xxxperspectiveTab.Controls.Add(this.label2);
			this.xxxperspectiveTab.Controls.Add(this.numPerspectiveDegree);
			this.xxxperspectiveTab.Name = "xxxperspectiveTab";
			resources.ApplyResources(this.xxxperspectiveTab, "xxxperspectiveTab");
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackgroundStyle.Class = "";
			this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label2.Name = "label2";
			// 
			// numPerspectiveDegree
			// 
			this.numPerspectiveDegree.AllowEmptyState = false;
			this.numPerspectiveDegree.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numPerspectiveDegree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numPerspectiveDegree.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.numPerspectiveDegree, "numPerspectiveDegree");
			this.numPerspectiveDegree.MaxValue = 360;
			this.numPerspectiveDegree.MinValue = 0;
			this.numPerspectiveDegree.Name = "numPerspectiveDegree";
			this.numPerspectiveDegree.ShowUpDown = true;
			// 
			// xxxblurTab
			// 
			this.xxxblurTab.Controls.Add(this.numBlurLines);
			this.xxxblurTab.Controls.Add(this.numBlurVertical);
			this.xxxblurTab.Controls.Add(this.label42);
			this.xxxblurTab.Controls.Add(this.label41);
			this.xxxblurTab.Controls.Add(this.comboHoriz);
			this.xxxblurTab.Controls.Add(this.numHoriz2);
			this.xxxblurTab.Controls.Add(this.numHoriz1);
			this.xxxblurTab.Controls.Add(this.radioBlurHorizontal);
			this.xxxblurTab.Controls.Add(this.radioBlurVertical);
			this.xxxblurTab.Controls.Add(this.radioBlurAll);
			this.xxxblurTab.Controls.Add(this.comboBlur);
			this.xxxblurTab.Name = "xxxblurTab";
			resources.ApplyResources(this.xxxblurTab, "xxxblurTab");
			// 
			// numBlurLines
			// 
			this.numBlurLines.AllowEmptyState = false;
			this.numBlurLines.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numBlurLines.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numBlurLines.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.numBlurLines, "numBlurLines");
			this.numBlurLines.MaxValue = 100;
			this.numBlurLines.MinValue = -100;
			this.numBlurLines.Name = "numBlurLines";
			this.numBlurLines.ShowUpDown = true;
			this.numBlurLines.ValueChanged += new System.EventHandler(this.OnBlurVerticalChanged);
			// 
			// numBlurVertical
			// 
			this.numBlurVertical.AllowEmptyState = false;
			this.numBlurVertical.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numBlurVertical.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numBlurVertical.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.numBlurVertical, "numBlurVertical");
			this.numBlurVertical.MaxValue = 100;
			this.numBlurVertical.MinValue = -100;
			this.numBlurVertical.Name = "numBlurVertical";
			this.numBlurVertical.ShowUpDown = true;
			this.numBlurVertical.ValueChanged += new System.EventHandler(this.OnBlurVerticalChanged);
			// 
			// label42
			// 
			resources.ApplyResources(this.label42, "label42");
			this.label42.BackgroundStyle.Class = "";
			this.label42.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label42.Name = "label42";
			// 
			// label41
			// 
			resources.ApplyResources(this.label41, "label41");
			this.label41.BackgroundStyle.Class = "";
			this.label41.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label41.Name = "label41";
			// 
			// comboHoriz
			// 
			this.comboHoriz.DisplayMember = "Text";
			this.comboHoriz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboHoriz.FormattingEnabled = true;
			resources.ApplyResources(this.comboHoriz, "comboHoriz");
			this.comboHoriz.Name = "comboHoriz";
			this.comboHoriz.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// numHoriz2
			// 
			this.numHoriz2.AllowEmptyState = false;
			this.numHoriz2.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numHoriz2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numHoriz2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.numHoriz2, "numHoriz2");
			this.numHoriz2.Name = "numHoriz2";
			this.numHoriz2.ShowUpDown = true;
			this.numHoriz2.ValueChanged += new System.EventHandler(this.OnBlurHorizontalChanged);
			// 
			// numHoriz1
			// 
			this.numHoriz1.AllowEmptyState = false;
			this.numHoriz1.BackgroundStyle.Class = "DateTimeInputBackground";
			this.numHoriz1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.numHoriz1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.numHoriz1, "numHoriz1");
			this.numHoriz1.Name = "numHoriz1";
			this.numHoriz1.ShowUpDown = true;
			this.numHoriz1.ValueChanged += new System.EventHandler(this.OnBlurHorizontalChanged);
			// 
			// radioBlurHorizontal
			// 
			resources.ApplyResources(this.radioBlurHorizontal, "radioBlurHorizontal");
			this.radioBlurHorizontal.BackgroundStyle.Class = "";
			this.radioBlurHorizontal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioBlurHorizontal.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioBlurHorizontal.Name = "radioBlurHorizontal";
			this.radioBlurHorizontal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// radioBlurVertical
			// 
			resources.ApplyResources(this.radioBlurVertical, "radioBlurVertical");
			this.radioBlurVertical.BackgroundStyle.Class = "";
			this.radioBlurVertical.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioBlurVertical.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioBlurVertical.Name = "radioBlurVertical";
			this.radioBlurVertical.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// radioBlurAll
			// 
			resources.ApplyResources(this.radioBlurAll, "radioBlurAll");
			this.radioBlurAll.BackgroundStyle.Class = "";
			this.radioBlurAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioBlurAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioBlurAll.Checked = true;
			this.radioBlurAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.radioBlurAll.CheckValue = resources.GetString("radioBlurAll.CheckValue");
			this.radioBlurAll.Name = "radioBlurAll";
			this.radioBlurAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// comboBlur
			// 
			this.comboBlur.DisplayMember = "Text";
			this.comboBlur.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBlur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBlur.FormattingEnabled = true;
			resources.ApplyResources(this.comboBlur, "comboBlur");
			this.comboBlur.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem17});
			this.comboBlur.Name = "comboBlur";
			this.comboBlur.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBlur.SelectedIndexChanged += new System.EventHandler(this.OnBlurAllChanged);
			// 
			// comboItem1
			// 
			this.comboItem1.Image = ImageResources.layout_northwest1;
			resources.ApplyResources(this.comboItem1, "comboItem1");
			// 
			// comboItem2
			// 
			this.comboItem2.Image = ImageResources.layout_west;
			resources.ApplyResources(this.comboItem2, "comboItem2");
			// 
			// comboItem3
			// 
			this.comboItem3.Image = ImageResources.layout_southwest;
			resources.ApplyResources(this.comboItem3, "comboItem3");
			// 
			// comboItem4
			// 
			this.comboItem4.Image = ImageResources.layout_northeast1;
			resources.ApplyResources(this.comboItem4, "comboItem4");
			// 
			// comboItem5
			// 
			this.comboItem5.Image = ImageResources.layout_east;
			resources.ApplyResources(this.comboItem5, "comboItem5");
			// 
			// comboItem6
			// 
			this.comboItem6.Image = ImageResources.layout_southeast;
			resources.ApplyResources(this.comboItem6, "comboItem6");
			// 
			// comboItem7
			// 
			this.comboItem7.Image = ImageResources.layout_north1;
			resources.ApplyResources(this.comboItem7, "comboItem7");
			// 
			// comboItem8
			// 
			this.comboItem8.Image = ImageResources.layout_center1;
			resources.ApplyResources(this.comboItem8, "comboItem8");
			// 
			// comboItem17
			// 
			this.comboItem17.Image = ImageResources.layout_south;
			resources.ApplyResources(this.comboItem17, "comboItem17");
			// 
			// TransformControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabPanel);
			this.Name = "TransformControl";
			this.tabPanel.ResumeLayout(false);
			this.xxxrotateTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numRotationDegrees)).EndInit();
			this.xxxopacityTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numOpacity)).EndInit();
			this.xxxcontrastTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numContrast)).EndInit();
			this.xxxoffsetTab.ResumeLayout(false);
			this.xxxoffsetTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOffsetWidth)).EndInit();
			this.xxxperspectiveTab.ResumeLayout(false);
			this.xxxperspectiveTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPerspectiveDegree)).EndInit();
			this.xxxblurTab.ResumeLayout(false);
			this.xxxblurTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numBlurLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBlurVertical)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHoriz2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHoriz1)).EndInit();
			this.ResumeLayout(false);
			}
			catch(Exception x) {
				ErrorReporter.ReportDisposeError(x, this, resources);
				throw;
			}
		}

		private System.ComponentModel.IContainer components = null;
		private branolix.Common.Gui.TabbedPanel.TabbedPanel tabPanel;
		private branolix.Common.Gui.TabbedPanelTab xxxrotateTab;
		private DevComponents.Editors.IntegerInput numRotationDegrees;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboRotation;
		private DevComponents.Editors.ComboItem comboItem9;
		private DevComponents.Editors.ComboItem comboItem27;
		private DevComponents.Editors.ComboItem comboItem30;
		private DevComponents.Editors.ComboItem comboItem33;
		private DevComponents.Editors.ComboItem comboItem18;
		private DevComponents.Editors.ComboItem comboItem15;
		private DevComponents.Editors.ComboItem comboItem21;
		private DevComponents.Editors.ComboItem comboItem12;
		private DevComponents.Editors.ComboItem comboItem24;
		private DevComponents.Editors.IntegerInput numOpacity;
		private branolix.Common.Gui.TabbedPanelTab xxxopacityTab;
		private branolix.Common.Gui.TabbedPanelTab xxxcontrastTab;
		private DevComponents.Editors.DoubleInput numContrast;
		private branolix.Common.Gui.TabbedPanelTab xxxoffsetTab;
		private branolix.Common.Gui.TabbedPanelTab xxxperspectiveTab;
		private branolix.Common.Gui.TabbedPanelTab xxxblurTab;
		private DevComponents.DotNetBar.LabelX label1;
		private DevComponents.Editors.IntegerInput numOffsetWidth;
		private DevComponents.DotNetBar.LabelX label2;
		private DevComponents.Editors.IntegerInput numPerspectiveDegree;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBlur;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.Editors.ComboItem comboItem3;
		private DevComponents.Editors.ComboItem comboItem4;
		private DevComponents.Editors.ComboItem comboItem5;
		private DevComponents.Editors.ComboItem comboItem6;
		private DevComponents.Editors.ComboItem comboItem7;
		private DevComponents.Editors.ComboItem comboItem8;
		private DevComponents.Editors.ComboItem comboItem17;
		private DevComponents.DotNetBar.Controls.CheckBoxX radioBlurHorizontal;
		private DevComponents.DotNetBar.Controls.CheckBoxX radioBlurVertical;
		private DevComponents.DotNetBar.Controls.CheckBoxX radioBlurAll;
		private DevComponents.Editors.IntegerInput numHoriz1;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboHoriz;
		private DevComponents.Editors.IntegerInput numHoriz2;
		private DevComponents.Editors.IntegerInput numBlurLines;
		private DevComponents.Editors.IntegerInput numBlurVertical;
		private DevComponents.DotNetBar.LabelX label42;
		private DevComponents.DotNetBar.LabelX label41;
		#endregion
	}
}
