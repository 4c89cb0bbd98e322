/*
 * Event handlers for the preview panel: size inputs that resize the preview, hiding the mouse
 * cursor inside the active browser engine's document, a timer-driven cursor tracker that feeds two
 * rulers, and small toolbar, setting, color and context-menu actions. The tracker stores the
 * screen position in cursorLocation and then invalidates both ruler panels, so their paint
 * handlers read the new position when they redraw. The tracker also raises CursorMoved for outside
 * listeners. The isDragging flag is shared only between the tracker's inside and outside branches,
 * so leaving the panel is reported once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using branolix.Webarchitect;

namespace App.Resources {
  public partial class PreviewPanel : UserControl {
    #region private: Event-Methoden

    /// <summary>
    /// Übernimmt die eingegebene Breite und passt die Vorschaugröße an.
    /// </summary>
    private void OnWidthInputChanged(object sender, EventArgs e) {
      // Non-numeric input or a number above 32767 makes Convert.ToInt16 throw, and the empty catch
      // then drops the input. Zero and negative values pass without resizing.
      try {
        if (Convert.ToInt16(searchTextBox.TextBox.Text) > 0) {
          // If no height is known yet, 600 is used and written into the height box, so a first
          // width such as 1024 resizes to 1024 x 600.
          if (lastHeight == 0) {
            lastHeight = 600;
            urlTextBox.TextBox.Text = lastHeight.ToString();
          }
          ResizeContent(Convert.ToInt16(searchTextBox.TextBox.Text), lastHeight);
        }
      } catch { }
    }

    /// <summary>
    /// Übernimmt die eingegebene Höhe und passt die Vorschaugröße an.
    /// </summary>
    private void OnHeightInputChanged(object sender, EventArgs e) {
      try {
        if (Convert.ToInt16(urlTextBox.TextBox.Text) > 0) {
          // Mirrors the width handler: a missing width defaults to 800, so a first height of 480
          // resizes to 800 x 480.
          if (lastWidth == 0) {
            lastWidth = 800;
            searchTextBox.TextBox.Text = lastWidth.ToString();
          }

          ResizeContent(lastWidth, Convert.ToInt16(urlTextBox.TextBox.Text));
        }
      } catch { }
    }

    /// <summary>
    /// Blendet den Mauszeiger im Dokument der aktiven Browser-Engine aus oder ein.
    /// </summary>
    private void UpdateDocumentCursor(object sender, EventArgs e) {
      // printButton.Checked chooses between hiding and showing the cursor. Each engine needs its
      // own DOM access, and any other engine value does nothing.
      switch (activeEngine) {
        case PreviewBrowserEngine.InternetExplorer:
          if (ieBrowser.Document != null) {
            // For Internet Explorer the cursor style is set on the body's parent element through
            // the MSHTML interface. If the cast fails or there is no document, nothing happens.
            mshtml.IHTMLDocument2 HTMLDoc2 = ieBrowser.Document.DomDocument as mshtml.IHTMLDocument2;

            if (HTMLDoc2 != null) {
              if (printButton.Checked) {
                if (HTMLDoc2.body.parentElement != null) {
                  HTMLDoc2.body.parentElement.style.cursor = "none";
                }
              } else {
                if (HTMLDoc2.body.parentElement != null) {
                  HTMLDoc2.body.parentElement.style.cursor = "default";
                }
              }
            }
          }
          break;
        case PreviewBrowserEngine.MozillaGecko:
          if (geckoBrowser.Document != null) {
            Gecko.GeckoElement BodyTag = geckoBrowser.Document.Body;

            if (BodyTag != null) {
              if (printButton.Checked) {
                // Gecko has no style object here, so the raw style attribute is edited. For
                // example, "color:red" becomes "color:red;cursor: none;".
                string Style = BodyTag.GetAttribute("style");
                if (string.IsNullOrEmpty(Style)) {
                  Style = "";
                } else {
                  Style += ";";
                }

                Style += "cursor: none;";
                BodyTag.SetAttribute("style", Style);
              } else {
                string Style = BodyTag.GetAttribute("style");
                if (string.IsNullOrEmpty(Style)) {
                  Style = string.Empty;
                }

                // Replace removes every exact "cursor: none;" occurrence, including any added by
                // repeated hide calls. Any ";" separator added earlier stays, so
                // "color:red;cursor: none;" becomes "color:red;".
                Style = Style.Replace("cursor: none;", string.Empty);
                BodyTag.SetAttribute("style", Style);
              }
            }
          }
          break;
      }
    }

    /// <summary>
    /// Zeigt bei Bedarf einen Hinweis an und stellt die Vorschau des aktiven Dokuments dar.
    /// </summary>
    private void ShowWarningIfNeeded(object sender, EventArgs e) {
      // The warning box appears only for Internet Explorer, and only while applyOptionItem is
      // checked. The preview is refreshed in every case.
      if (applyOptionItem.Checked) {
        switch (activeEngine) {
          case PreviewBrowserEngine.InternetExplorer:
            DialogResult InfoResult = MessageBox.Show(this, StringTable.ReadString(262800), ImageResources.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            break;
          case PreviewBrowserEngine.MozillaGecko:
            break;
        }
      }

      ShowPreview(activeDocument);
    }

    /// <summary>
    /// FormClosing-Event des Steuerelements.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e) {
    }

    /// <summary>
    /// Initialisiert beim Laden das Hauptfenster.
    /// </summary>
    private void OnLoadInitialize(object sender, EventArgs e) {
      mainForm.RestoreDockedBarLayout();
    }

    /// <summary>
    /// Tick-Event des Timers, der die aktuelle Cursorposition einholt.
    /// </summary>
    private void TrackCursorPosition(object sender, EventArgs e) {
      if ((this.Visible == true)) {
        // The bounds test includes the right and bottom edges, because both comparisons use <=
        // against the control's screen origin plus its size.
        if (Control.MousePosition.X >= this.PointToScreen(Point.Empty).X && Control.MousePosition.Y >= this.PointToScreen(Point.Empty).Y && Control.MousePosition.X <= this.PointToScreen(Point.Empty).X + this.Width && Control.MousePosition.Y <= this.PointToScreen(Point.Empty).Y + this.Height) {
          // If the mouse has not moved since the last tick, no repaint and no event are raised.
          if ((Control.MousePosition.X == cursorLocation.X) && (Control.MousePosition.Y == cursorLocation.Y)) {
            //auf nochmal prüfen der Cursorposition verzichten, weil Mauscursor sich nicht bewegt hat
          } else {
            cursorLocation = Control.MousePosition;

            addressPanel.Invalidate();
            leftPanel.Invalidate();

            isDragging = false;

            // The event's X is relative to leftPanel and its Y relative to addressPanel, so each
            // value matches the ruler it belongs to.
            OnCursorMoved(new MouseEventArgs(MouseButtons.None, 0, leftPanel.PointToClient(cursorLocation).X, addressPanel.PointToClient(cursorLocation).Y, 0));
          }
        } else {
          // isDragging makes the outside branch run only once per exit. Setting cursorLocation to
          // (-1, -1) means the next position inside always counts as a change.
          if (isDragging == false) {
            isDragging = true;
            cursorLocation = new Point(-1, -1);

            addressPanel.Invalidate();
            leftPanel.Invalidate();

            // Listeners receive (-1, -1) to mean that the cursor has left the preview.
            OnCursorMoved(new MouseEventArgs(MouseButtons.None, 0, -1, -1, 0));
          }
        }
      }
    }

    /// <summary>
    /// Wird ausgelöst, wenn sich die Cursorposition über der Vorschau geändert hat.
    /// </summary>
    public event PointerEventHandler CursorMoved;

    /// <summary>
    /// Löst das CursorMoved-Event aus.
    /// </summary>
    protected virtual void OnCursorMoved(MouseEventArgs e) {
      // With no subscribers CursorMoved is null, so the check avoids invoking an empty delegate.
      if (CursorMoved != null) {
        CursorMoved(this, e);
      }
    }

    /// <summary>
    /// Zeichnet das horizontale Lineal samt Markierung der Cursorposition.
    /// </summary>
    private void DrawHorizontalRuler(object sender, PaintEventArgs e) {
      // Ticks are shifted right by previewWidth. With contextOpenItem checked and previewWidth 20,
      // the mark for I = 50 is a long 8-pixel tick at x = 70 labelled "50".
      int Distance = previewWidth;
      for (int I = 0; I < leftPanel.Width; I++) {
        if (contextOpenItem.Checked) {
          // The tests run from 50 to 10 to 2, so a multiple of 50 gets the longest tick and a
          // label, other multiples of 10 a medium tick, and other even values a short one.
          if (I % 50 == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(I + Distance, leftPanel.Height - 8), new Point(I + Distance, leftPanel.Height));
            e.Graphics.DrawString(Convert.ToString(I), smallFont, Brushes.Black, new PointF(I + Distance, 2));
          } else if (I % 10 == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(I + Distance, leftPanel.Height - 5), new Point(I + Distance, leftPanel.Height));
          } else if (I % 2 == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(I + Distance, leftPanel.Height - 3), new Point(I + Distance, leftPanel.Height));
          }
        } else if (contextSaveItem.Checked) {
          // One labelled tick is drawn every pixelsPerCm pixels, and its label is the whole
          // quotient I / pixelsPerCm.
          if (I % pixelsPerCm == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(I + Distance, leftPanel.Height - 8), new Point(I + Distance, leftPanel.Height));
            e.Graphics.DrawString(Convert.ToString(I / pixelsPerCm), smallFont, Brushes.Black, new PointF(I + Distance, 2));
          }
        } else if (contextPrintItem.Checked) {
          // The same as the previous branch, but using screenDpi as the step.
          if (I % screenDpi == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(I + Distance, leftPanel.Height - 8), new Point(I + Distance, leftPanel.Height));
            e.Graphics.DrawString(Convert.ToString(I / screenDpi), smallFont, Brushes.Black, new PointF(I + Distance, 2));
          }
        }
      }
      // The red marker is drawn only when the cursor's X in leftPanel client coordinates is not
      // negative. Its label is measured from the tick origin, so m = 120 with previewWidth 20
      // shows "100".
      int m = leftPanel.PointToClient(cursorLocation).X;
      if (m >= 0) {
        e.Graphics.DrawLine(Pens.Red, new Point(m, 0), new Point(m, addressPanel.Height));
        if (contextOpenItem.Checked) {
          e.Graphics.DrawString(Convert.ToString(m - Distance), smallFont, Brushes.Red, new PointF(m, 2));
        }
      }
    }

    /// <summary>
    /// Zeichnet das vertikale Lineal samt Markierung der Cursorposition.
    /// </summary>
    private void DrawVerticalRuler(object sender, PaintEventArgs e) {
      // The same scheme as the horizontal ruler, turned vertical, with ticks shifted down by
      // previewHeight.
      int Distance = previewHeight;
      for (int I = 0; I < addressPanel.Height; I++) {
        if (contextOpenItem.Checked) {
          if (I % 50 == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(addressPanel.Width - 8, I + Distance), new Point(addressPanel.Width, I + Distance));
            e.Graphics.DrawString(Convert.ToString(I), smallFont, Brushes.Black, new PointF(0, I + 2 + Distance));
          } else if (I % 10 == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(addressPanel.Width - 5, I + Distance), new Point(addressPanel.Width, I + Distance));
          } else if (I % 2 == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(addressPanel.Width - 3, I + Distance), new Point(addressPanel.Width, I + Distance));
          }
        } else if (contextSaveItem.Checked) {
          if (I % pixelsPerCm == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(addressPanel.Width - 8, I + Distance), new Point(addressPanel.Width, I + Distance));
            e.Graphics.DrawString(Convert.ToString(I / pixelsPerCm), smallFont, Brushes.Black, new PointF(0, I + Distance + 2));
          }
        } else if (contextPrintItem.Checked) {
          if (I % screenDpi == 0) {
            e.Graphics.DrawLine(Pens.Black, new Point(addressPanel.Width - 8, I + Distance), new Point(addressPanel.Width, I + Distance));
            e.Graphics.DrawString(Convert.ToString(I / screenDpi), smallFont, Brushes.Black, new PointF(0, I + Distance + 2));
          }
        }
      }
      // The cursor's Y is taken relative to leftPanel and reduced by leftPanel's height, so m is 0
      // at leftPanel's bottom edge.
      int m = leftPanel.PointToClient(cursorLocation).Y - leftPanel.Height;
      if (m >= 0) {
        e.Graphics.DrawLine(Pens.Red, new Point(0, m), new Point(leftPanel.Width, m));
        if (contextOpenItem.Checked) {
          e.Graphics.DrawString(Convert.ToString(m - Distance), smallFont, Brushes.Red, new PointF(0, m + 2));
        }
      }
    }

    /// <summary>
    /// Setzt den Änderungsstatus zurück.
    /// </summary>
    private void ResetChangeState(object sender, EventArgs e) {
      focusPending = false;
      // Besides clearing focusPending, this asks the main form to run its "ClearCrossline"
      // command.
      mainForm.ExecuteCommand("ClearCrossline");
    }

    /// <summary>
    /// Legt fest, dass die CSS-Vorschau nicht aus der Datei gelesen wird.
    /// </summary>
    private void OnEmbeddedCssToggled(object sender, EventArgs e) {
      // This setting is also written by OnCssFileToggled, so whichever handler fires last decides
      // its value.
      branolix.Webarchitect.Properties.Settings.Default.UseCssPreviewSourceFromFile = !cssPreviewItem.Checked;
    }

    /// <summary>
    /// Legt fest, dass die CSS-Vorschau aus der Datei gelesen wird.
    /// </summary>
    private void OnCssFileToggled(object sender, EventArgs e) {
      branolix.Webarchitect.Properties.Settings.Default.UseCssPreviewSourceFromFile = geckoEngineItem2.Checked;
    }

    /// <summary>
    /// Hebt die zugehörigen Elemente in der Vorschau hervor.
    /// </summary>
    private void OnToolbarItem1Clicked(object sender, EventArgs e) {
      // Each of the four toolbar handlers passes a different string-table entry to
      // HighlightElements.
      HighlightElements(StringTable.ReadString(30470));
    }

    /// <summary>
    /// Hebt die zugehörigen Elemente in der Vorschau hervor.
    /// </summary>
    private void OnToolbarItem2Clicked(object sender, EventArgs e) {
      HighlightElements(StringTable.ReadString(10480));
    }

    /// <summary>
    /// Hebt die zugehörigen Elemente in der Vorschau hervor.
    /// </summary>
    private void OnToolbarItem3Clicked(object sender, EventArgs e) {
      HighlightElements(StringTable.ReadString(198303));
    }

    /// <summary>
    /// Hebt die zugehörigen Elemente in der Vorschau hervor.
    /// </summary>
    private void OnToolbarItem4Clicked(object sender, EventArgs e) {
      HighlightElements(StringTable.ReadString(36574));
    }

    /// <summary>
    /// Öffnet statt der Farbauswahl des Steuerelements den Standard-Farbdialog.
    /// </summary>
    private void OnColorPickerOpening(object sender, CancelObjectValueEventArgs e) {
      ((System.ComponentModel.CancelEventArgs)(e)).Cancel = true;

      // The standard dialog starts with the picker's current color, and the picker changes only
      // when the user confirms with OK.
      ColorDialog dlgColor = new ColorDialog();
      dlgColor.Color = (sender as ColorPickerDropDown).SelectedColor;

      if (dlgColor.ShowDialog(this) == DialogResult.OK) {
        (sender as ColorPickerDropDown).SelectedColor = dlgColor.Color;
      }
    }

    /// <summary>
    /// Zeigt das Kontextmenü an der Mausposition an.
    /// </summary>
    private void ShowPopupAtMouse(object sender, MouseEventArgs e) {
      // The popup is suppressed when the license configuration equals 1. The click location is
      // converted from previewPanel client coordinates to screen coordinates.
      if (branolix.LicenseManager.LicenseManager.Instance.Configuration != 1) {
        contextCopyItem.Popup(this.previewPanel.PointToScreen(e.Location));
      }
    }

    /// <summary>
    /// Setzt den Titeltext der Vorschau zurück.
    /// </summary>
    private void ResetTitleText(object sender, EventArgs e) {
      // The title text is overwritten with the fixed text "Ok".
      previewPanel.Text = "Ok";
    }

    #endregion
  }
}
