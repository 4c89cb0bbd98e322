using System;
using System.Linq;
using System.Windows.Forms;

namespace App.Tests
{
    /// <summary>Drives dialogs under Xvfb as a user would.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Once a shown dialog with the button is open, runs prepare on it and presses the button, as a
        /// user would.
        /// </summary>
        internal static System.Windows.Forms.Timer PressWhenShown(string buttonText, Action<Form> prepare = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    Button button = FindAll<Button>(form).FirstOrDefault(b => b.Text == buttonText && b.Enabled);
                    if (button == null)
                        continue;
                    timer.Stop();
                    prepare?.Invoke(form);
                    button.PerformClick();
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Places a shipped data file beside the running program, where its reader looks; notes it in placed, to be removed.</summary>
        internal static void Ship(System.Collections.Generic.List<string> placed, string name)
        {
            string target = System.IO.Path.Combine(App.Resources.MainForm.ApplicationDirectory, name);
            if (System.IO.File.Exists(target))
                return;
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), target);
            placed.Add(target);
        }

        internal static T[] FindAll<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(FindAll<T>(c))).ToArray();
        }
    }
}
