/*
 * Fills the main form's ribbon galleries from files in the application directory.
 * PopulateCharGallery reads a character list one character at a time and turns each "<ent :"
 * element into a button that shows that character. It then replays the saved special-character
 * choice by raising a click. LoadRibbonFromXml builds one button per Module node and one
 * sub-button per WayAsPreview node, each carrying a ReportRecord in its Tag and registered in
 * helpButtons. SelectItemsByTags finds buttons through helpButtons, so it only finds entries after
 * LoadRibbonFromXml has run. RebuildUserTags replaces the user-tag buttons with one button per
 * line of the UserTags setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using Tmp = branolix.Common.Helper;


namespace App.Resources
{
	public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
	{
		#region Special Character Tab

		private void PopulateCharGallery(GalleryContainer specialPanel)
		{
			// Clearing both collections first means a repeated call repopulates the gallery
			// instead of appending duplicates.
			specialPanel.SubItems.Clear();
			specialPanel.GalleryGroups.Clear();

			StreamReader sr = new StreamReader(ApplicationDirectory + global::branolix.Webarchitect.Resources.Characters.chars);
			string line = string.Empty;
			string element = string.Empty;
			bool lastIsSpace = false;
			int read;
			ButtonItem btn;

			while (!sr.EndOfStream)
			{
				read = sr.Read();

				// A '<' starts a new element buffer and drops any text gathered since the previous
				// element.
				if (read == Convert.ToInt32('<'))
					element = string.Empty;

				// '>', CR and LF never enter the buffer, and a space is added only when the
				// previous character was not a space, so runs of spaces collapse to one.
				if (read != Convert.ToInt32('>') && read != Convert.ToInt32('\x0D') && read != Convert.ToInt32('\x0A'))
				{
					if (read != Convert.ToInt32(' ') || !lastIsSpace)
						element += (char)read;
				}

				if (read == Convert.ToInt32('>'))
				{
					if (element.StartsWith("<ent :"))
					{
						// Removing 7 characters strips "<ent : ", which works because spaces were
						// collapsed above.
						line = element.Remove(0, 7);
						line = line.Trim();

						if (!line.StartsWith("Code"))
						{
							// Example: "nbsp #160; Dec# text -" gives entity "nbsp", leaves "160;
							// Dec# text -", parses decCode 160, and after removing through "Dec"
							// and trimming trailing spaces and dashes gives descr "# text".
							string entity = line.Substring(0, line.IndexOf(' '));
							line = line.Remove(0, line.IndexOf('#') + 1);
							int decCode = Convert.ToInt32(line.Substring(0, line.IndexOf(';')));
							string descr = line.Remove(0, line.IndexOf("Dec# ") + 3);
							descr = descr.TrimEnd(' ', '-');

							btn = new ButtonItem();
							btn.Text = ((char)decCode).ToString();

							// Code 160 is a non-breaking space, so the button shows an ordinary
							// space instead.
							if (btn.Text[0] == '\xA0')
								btn.Text = "\x20";

							// A newline character would show nothing on the button, so it is shown
							// as the text "(newLine)".
							btn.Text = btn.Text.Replace('\n'.ToString(), "(newLine)");
							btn.Tooltip = descr.Replace('\r'.ToString(), "") + " - Entity Code: " + entity + "";
							btn.Tag = decCode;
							btn.Description = entity;
							btn.CanCustomize = false;
							btn.MouseUp += GalleryItemClick;

							specialPanel.SubItems.Add(btn);
						}

					}

					else
					{
						element = string.Empty;
					}
				}

				// The flag follows every character read, including those outside elements.
				lastIsSpace = read == Convert.ToInt32(' ');
			}

			sr.Close();

			// Values other than 0, 1 or 2 raise no click.
			switch (branolix.Webarchitect.Properties.Settings.Default.SpecialCharSelection)
			{
				case 0:
					this.firstCharItem.RaiseClick();
					break;
				case 1:
					this.secondCharItem.RaiseClick();
					break;
				case 2:
					this.thirdCharItem.RaiseClick();
					break;
			}
		}

		private void SelectItemsByTags(string tags)
		{
			string[] arr = null;
			int i=0;

			// Empty entries, such as the one after a trailing ';', are skipped below.
			arr = tags.Split(";".ToCharArray());

			// Keys are handled from last to first, so the first key in the string reaches
			// UpdateRecentList last. Only the first button whose record Key matches is used.
			for (i = arr.Length - 1; i >= 0; i--)
			{
				if (arr[i] != string.Empty)
				{
					foreach (ButtonItem btns in helpButtons)
					{
						if ((btns.Tag as ReportRecord).Key == arr[i])
						{
							UpdateRecentList(btns);
							break;
						}
					}
				}
			}
		}

		#endregion

		#region Module Tab

		private void LoadRibbonFromXml(RibbonBar modulePanel)
		{
			var doc = new XmlDocument();
			// With no resolver, the document cannot pull in external DTDs or entities while
			// loading.
			doc.XmlResolver = null;

			if (File.Exists(Path.Combine(ApplicationDirectory, global::branolix.Webarchitect.Resources.ModuleResources.XmlFile)))
			{
				doc.Load(Path.Combine(ApplicationDirectory, global::branolix.Webarchitect.Resources.ModuleResources.XmlFile));

				// Wrap all the .Module nodes
				XmlNodeList nodeList = doc.SelectNodes("//Module");

				int i = 0;
				string moduleDescription = string.Empty;

				if (nodeList != null)
					foreach (XmlNode module in nodeList)
					{
						ButtonItem moduleBtn = new ButtonItem();

						// XPath 1.0 has no lower-case function, so translate lowercases the
						// language attribute before it is compared. Without a match, the first
						// Name is used.
						XmlNode moduleName = module.SelectSingleNode("Name[translate(@language, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz') = '" + Tmp.GetLanguage(true).ToLower() + "']");
						if (moduleName == null)
							moduleName = module.SelectSingleNode("Name");

						XmlNode imageSource = module.SelectSingleNode("Screenshot");

						if (imageSource != null)
						{
							// A screenshot that cannot be loaded leaves the module button without
							// an image.
							try
							{
								moduleBtn.Image =
									new Bitmap(Path.Combine(ApplicationDirectory,
																global::branolix.Webarchitect.Resources.ModuleResources.ImagesDir, imageSource.InnerText));
							}
							catch
							{
							}
						}

						moduleBtn.Text = "<div class='contentItemRibbonButtonText'>" + moduleName.InnerText +
										 "</div>";

						moduleBtn.ImagePosition = eImagePosition.Top;
						moduleBtn.ShowSubItems = false;
						moduleBtn.CanCustomize = false;
						moduleBtn.AutoCollapseOnClick = false;
						moduleBtn.AutoExpandOnClick = false;
						moduleBtn.Click += ModuleButtonClick;
						moduleBtn.MouseEnter += ExpandParentMenu;

						// Inserting at position i keeps module buttons in document order, ahead of
						// items already in the panel.
						int btnModuleId = modulePanel.Items.Add(moduleBtn, i);
						i++;

						XmlNodeList ways = module.SelectNodes("WayAsPreview");

						foreach (XmlNode way in ways)
						{
							ButtonItem moduleWayBtn = new ButtonItem();

							// A Shelf way adds a heading label to the module's submenu before the
							// way's own button.
							if (way.SelectSingleNode("Shelf") != null)
							{
								XmlNodeList descriptions = way.SelectNodes("LargeDescription");

								if (descriptions != null)
								{
									// A description whose language matches wins at once, and one
									// without a language attribute is kept until a later one
									// replaces it. If none qualifies, moduleDescription keeps the
									// previous way's text because it is declared outside the loop.
									foreach (XmlNode description in descriptions)
									{
										if (description.Attributes["language"] != null)
										{
											if (description.Attributes["language"].Value.ToLower() != Tmp.GetLanguage(true).ToLower())
												continue;

											moduleDescription = description.InnerText;
											break;
										}

										moduleDescription = description.InnerText;
									}

									DevComponents.DotNetBar.LabelItem labelItem = new LabelItem();

									labelItem.ForeColor = sectionLabelTemplate.ForeColor;
									labelItem.BackColor = sectionLabelTemplate.BackColor;
									labelItem.BorderSide = sectionLabelTemplate.BorderSide;
									labelItem.BorderType = sectionLabelTemplate.BorderType;
									labelItem.PaddingBottom = sectionLabelTemplate.PaddingBottom;
									labelItem.PaddingLeft = sectionLabelTemplate.PaddingLeft;
									labelItem.PaddingRight = sectionLabelTemplate.PaddingRight;
									labelItem.PaddingTop = sectionLabelTemplate.PaddingTop;

									labelItem.Text = moduleDescription;
									// "SHELF" is the Tag unless the Shelf node has an InsertType
									// attribute.
									labelItem.Tag = "SHELF";
									labelItem.CanCustomize = false;

									if (way.SelectSingleNode("Shelf").Attributes["InsertType"] != null)
										labelItem.Tag = way.SelectSingleNode("Shelf").Attributes["InsertType"].Value;

									moduleBtn.SubItems.Add(labelItem);
								} 
								else
								{
									moduleWayBtn.BeginGroup = true;
								}
							}

							string moduleWayText = string.Empty;

							XmlNodeList moduleWayTexts = way.SelectNodes("Name");

							if (moduleWayTexts != null)
							{
								foreach (XmlNode currModuleWayText in moduleWayTexts)
								{
									if (currModuleWayText.Attributes["language"] != null)
									{
										if (currModuleWayText.Attributes["language"].Value.ToLower() != Tmp.GetLanguage(true).ToLower())
											continue;

										moduleWayText = currModuleWayText.InnerText;
										break;
									}

									moduleWayText = currModuleWayText.InnerText;
								}
							}

							// Markup tags are stripped for the button text, so "<b>Table</b> "
							// becomes "Table". The tooltip below still gets the raw text.
							moduleWayBtn.Text = Regex.Replace(moduleWayText, "<[^>]*>", string.Empty).Trim();
							moduleWayBtn.ButtonStyle = eButtonStyle.ImageAndText;

							string teaserDescription = string.Empty;
							XmlNodeList smallDescriptions = way.SelectNodes("Small");

							if (smallDescriptions != null)
							{
								foreach (XmlNode smallDescription in smallDescriptions)
								{
									if (smallDescription.Attributes["language"] != null)
									{
										if (smallDescription.Attributes["language"].Value.ToLower() != Tmp.GetLanguage(true).ToLower())
											continue;

										teaserDescription = smallDescription.InnerText;
										break;
									}

									teaserDescription = smallDescription.InnerText;
								}
							}

							ReportRecord moduleObj = new ReportRecord();

							if (way.Attributes["TempID"] != null)
							{
								moduleObj.Key = way.Attributes["TempID"].Value;
							} 
							else
							{
								// A way without TempID aborts loading for every module and way
								// that follows.
								throw new Exception("Problem with tag: (Tooltip)");
							}

							if (way.Attributes["InsertType"] != null)
							{
								// Any InsertType other than "Count" or "CountSingle" maps to
								// FortyFive.
								switch (way.Attributes["InsertType"].Value)
								{
									case "Count":
										moduleObj.Category = StatusCode.Four;
										break;
									case "CountSingle":
										moduleObj.Category = StatusCode.Five;
										break;
									default:
										moduleObj.Category = StatusCode.FortyFive;
										break;
								}
							}
							else
							{
								// A missing InsertType only produces a warning, and loading
								// continues with FortyFive.
								MessageBox.Show("You muested not define the InsertType of the ModuleClass: " + moduleObj.Key);
								moduleObj.Category = StatusCode.FortyFive;
							}

							moduleObj.Label = string.Empty;
							moduleObj.Description = string.Empty;
							moduleObj.Path = string.Empty;
							moduleObj.Alias = string.Empty;
							// These defaults stay when the way has neither Identification nor
							// Image. Identification is checked first, so it takes precedence when
							// both exist.
							moduleObj.Priority = -1;

							if (way.SelectSingleNode("Identification") != null)
							{
								moduleObj.Description = way.SelectSingleNode("Identification").Attributes["Name"].Value.ToLower();
								moduleObj.Path = string.Empty;

								if (way.SelectSingleNode("Identification/Content") != null)
								{
									moduleObj.Alias = way.SelectSingleNode("Identification/Content").InnerText;
								}
								else
								{
									moduleObj.Alias = string.Empty;
								}

								// countMin must be present and numeric, otherwise the load throws.
								moduleObj.Priority = Convert.ToInt32(way.SelectSingleNode("Identification").Attributes["countMin"].Value);
							}
							else if (way.SelectSingleNode("Image") != null)
							{
								moduleObj.Description = string.Empty;
								moduleObj.Path = way.SelectSingleNode("Image").InnerText.Trim();
								moduleObj.Alias = string.Empty;
								moduleObj.Priority = -1;
							}

							if (way.SelectSingleNode("Tooltip") != null)
							{
								moduleObj.Label = way.SelectSingleNode("Tooltip").InnerText;
							}

							moduleWayBtn.Tag = moduleObj;
							moduleWayBtn.CanCustomize = false;
							moduleWayBtn.Click += InsertTagItemClick;
							moduleWayBtn.MouseUp += HelpOnRightClick;

							var imageSourceWay = way.SelectSingleNode("Screenshot");

							if (imageSourceWay != null)
							{
								string imageName = imageSourceWay.InnerText;

								// The text "<>" marks a way with no image, and a file that fails
								// to load shows the Stop image.
								if (imageName != "<>")
								{
									try
									{
										Bitmap img = new Bitmap(Path.Combine(ApplicationDirectory, global::branolix.Webarchitect.Resources.ModuleResources.ImagesDir, way.SelectSingleNode("Screenshot").InnerText), false);
										moduleWayBtn.Image = img;
									}
									catch
									{
										moduleWayBtn.Image = ImageResources.Stop;
									}
								}
							}

							// The tooltip reuses the button image, so the image has to be assigned
							// before this call.
							superTooltip.SetSuperTooltip(
							moduleWayBtn, new SuperTooltipInfo(moduleWayText, ImageResources.strHtmlOnlineHelpDescription,
								teaserDescription, moduleWayBtn.Image, ImageResources.help2,
								eTooltipColor.Office2007));

							int btnModuleWayId = moduleBtn.SubItems.Add(moduleWayBtn);
							// Registering here is what lets SelectItemsByTags find this button by
							// its record Key.
							helpButtons.Add(moduleWayBtn);
						}

					} // END foreach (XmlNode module in nodeList)
			}
			else
			{
				MessageBox.Show(this, "The XML config file" + Path.Combine(ApplicationDirectory, global::branolix.Webarchitect.Resources.ModuleResources.XmlFile), ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void RebuildUserTags(BaseItem modulePanel)
		{
			int i = 0;
			StringReader sr = null;
			string line = null;
			ButtonItem btn = null;

			// Walking backwards keeps the unvisited indices valid while items are removed.
			for (i = modulePanel.SubItems.Count - 1; i >= 0; i--)
			{
				if (modulePanel.SubItems[i].Category == branolix.Webarchitect.Resources.ApplicationDialogs.strUserTags)
					modulePanel.SubItems.Remove(modulePanel.SubItems[i]);
			}

			// The trimmed value is written back to the setting, so leading and trailing blank
			// lines are dropped permanently.
			branolix.Webarchitect.Properties.Settings.Default.UserTags = branolix.Webarchitect.Properties.Settings.Default.UserTags.Trim();

			sr = new StringReader(branolix.Webarchitect.Properties.Settings.Default.UserTags);

			using (sr)
			{
				while ((line = sr.ReadLine()) != null)
				{
					btn = new ButtonItem();
					btn.Category = branolix.Webarchitect.Resources.ApplicationDialogs.strUserTags;
					btn.CanCustomize = false;
					// Markup is off so user text containing '<' is shown literally.
					btn.EnableMarkup = false;
					btn.Text = line;
					btn.Click += InsertSurroundingItemText;
					// Inserting each line at index 0 reverses the order, so "a\nb" ends with b
					// above a. Blank lines inside the setting still produce empty buttons.
					modulePanel.SubItems.Insert(0, btn);
				}
			}
		}

		#endregion
	}
}
