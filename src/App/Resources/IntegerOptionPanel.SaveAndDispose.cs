/*
 * Copies the integer input into the selected item's Height on a change event, sets the model state
 * and refreshes command states, and releases components on disposal; both paths report failures
 * and then rethrow.
 */
using System;

namespace App.Resources
{
  public partial class IntegerOptionPanel : EditorFormBase
  {
    private void SaveValue(object sender, EventArgs e)
    {
      try {
        // While suppressNameCheck is set, or the input is empty, Height, the model state and the
        // command states are all left unchanged.
        if (!suppressNameCheck) {
          if (!integerInput.IsEmpty) {
            (selectedItem as WindowSettings).Height = integerInput.Value;
            model.State = App.Resources.Anchor.Two;
            navigationHost.UpdateCommandStates(this);
          }
        }
      } catch (Exception ex) {
        ErrorReporter.ReportDialogError(ex, this, sender, e);
        throw;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      try {
        if (disposing && (components != null)) {
          components.Dispose();
        }
        // Runs whether or not components exists.
        base.Dispose(disposing);
      } catch (Exception e) {
        ErrorReporter.ReportDisposeError(e, this, disposing);
        throw;
      }
    }
  }
}
