using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace App.Tests
{
    /// <summary>Drives dialogs under Xvfb as a user would.</summary>
    internal static class Ui
    {
        /// <summary>The folder of the built tests, where the program's data files are copied.</summary>
        internal static readonly string TestFolder = System.IO.Path.GetDirectoryName(typeof(Ui).Assembly.Location);

        /// <summary>The form of TaskDialog's message and command boxes.</summary>
        internal static readonly Type Box = typeof(branolix.Common.Gui.TaskDialog).GetNestedType("TaskDialogForm", System.Reflection.BindingFlags.NonPublic);

        /// <summary>
        /// A test's answers to its own dialogs; the test disposes it when it ends. Each answer waits (thirty
        /// seconds at most) for a form of its type that was not shown when the answer was set, and acts on
        /// it once. Dispose stops every timer and answer, and rethrows what an answer threw.
        /// </summary>
        internal sealed class Dialogs : IDisposable
        {
            private const int Bound = 30000;
            private readonly List<Timer> timers = new List<Timer>();
            private readonly List<EventHandler> idles = new List<EventHandler>();
            private Exception failed;

            /// <summary>
            /// A quit message that an earlier test left (a main window calls Application.Exit when it closes)
            /// would end this test's first modal loop at once: it is taken here. A modal form still open
            /// thirty seconds after it showed, answered or not, is cancelled and fails the test, which
            /// would otherwise wait for it for ever.
            /// </summary>
            internal Dialogs()
            {
                Application.DoEvents();
                // Wakes the message loop, so that its Idle event, where the answers act, comes often.
                Start(50);
                Dictionary<Form, Stopwatch> open = new Dictionary<Form, Stopwatch>();
                Start(1000).Tick += delegate
                {
                    foreach (Form form in OpenForms().Where(f => f.Visible && f.Modal))
                    {
                        if (!open.ContainsKey(form))
                            open[form] = Stopwatch.StartNew();
                        else if (open[form].ElapsedMilliseconds > Bound)
                        {
                            failed = failed ?? new TimeoutException(form.GetType().Name + " stayed open: " + string.Join(" | ", FindAll<Control>(form).Select(c => c.Text)));
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
            }

            /// <summary>Once a new form of type T shows, runs act on it.</summary>
            internal void WhenShown<T>(Action<T> act) where T : Form => WhenShown(typeof(T), form => act((T)form));

            /// <summary>Once a new form of the type shows, runs act on it.</summary>
            internal void WhenShown(Type type, Action<Form> act) => Answer(type, null, act, false);

            /// <summary>Once a new form of type T shows with an enabled button of the text (access key aside), runs prepare on it and presses the button.</summary>
            internal void Press<T>(string button, Action<T> prepare = null) where T : Form => Press(typeof(T), button, form => prepare?.Invoke((T)form));

            /// <summary>Once a new form of the type shows with an enabled button of the text (access key aside), runs prepare on it and presses the button.</summary>
            internal void Press(Type type, string button, Action<Form> prepare = null) => Answer(type, button, form =>
            {
                prepare?.Invoke(form);
                Button(form, button)?.PerformClick();
            }, false);

            /// <summary>Runs act on every form of the type that shows until the test ends.</summary>
            internal void EachShown(Type type, Action<Form> act) => Answer(type, null, act, true);

            private static Button Button(Form form, string text)
            {
                return FindAll<Button>(form).FirstOrDefault(b => b.Enabled && b.Text.Replace("&", "") == text.Replace("&", ""));
            }

            /// <summary>
            /// Acts when the message loop that shows the form is idle, as a user can act only then: Mono
            /// raises Application.Idle in a running loop but not in Application.DoEvents, which a dialog's
            /// Load handler may call while ShowDialog has not yet started its loop (answered there, the
            /// dialog could close before its loop began).
            /// </summary>
            private void Answer(Type type, string button, Action<Form> act, bool each)
            {
                HashSet<Form> seen = new HashSet<Form>(OpenForms().Where(f => f.Visible));
                Stopwatch waiting = Stopwatch.StartNew();
                EventHandler idle = null;
                idle = delegate
                {
                    Form form = OpenForms().FirstOrDefault(f => type.IsInstanceOfType(f) && f.Visible && !seen.Contains(f) && (button == null || Button(f, button) != null));
                    if (form == null)
                    {
                        if (!each && waiting.ElapsedMilliseconds > Bound)
                            Application.Idle -= idle;
                        return;
                    }
                    seen.Add(form);
                    if (!each)
                        Application.Idle -= idle;
                    try
                    {
                        act(form);
                    }
                    catch (Exception e)
                    {
                        failed = failed ?? e;
                        form.DialogResult = DialogResult.Cancel;
                    }
                };
                idles.Add(idle);
                Application.Idle += idle;
            }

            /// <summary>The open forms, copied under the lock with which a form that another thread shows is added.</summary>
            private static Form[] OpenForms()
            {
                lock (Application.OpenForms)
                    return Application.OpenForms.Cast<Form>().ToArray();
            }

            private Timer Start(int interval)
            {
                Timer timer = new Timer { Interval = interval };
                timers.Add(timer);
                timer.Start();
                return timer;
            }

            public void Dispose()
            {
                timers.ForEach(t => t.Dispose());
                timers.Clear();
                idles.ForEach(idle => Application.Idle -= idle);
                idles.Clear();
                if (failed != null)
                    ExceptionDispatchInfo.Capture(failed).Throw();
            }
        }

        /// <summary>Places a shipped data file beside the running program, where its reader looks; notes it in placed, to be removed.</summary>
        internal static void Ship(System.Collections.Generic.List<string> placed, string name)
        {
            string target = System.IO.Path.Combine(App.Resources.MainForm.ApplicationDirectory, name);
            if (System.IO.File.Exists(target))
                return;
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
            System.IO.File.Copy(System.IO.Path.Combine(Ui.TestFolder, name), target);
            placed.Add(target);
        }

        /// <summary>Places every data file the program ships (app) beside the running program, as it is installed; notes each in placed.</summary>
        internal static void ShipAll(System.Collections.Generic.List<string> placed)
        {
            string app = System.IO.Path.GetFullPath(System.IO.Path.Combine(Ui.TestFolder, "../../../../../app"));
            foreach (string file in System.IO.Directory.GetFiles(app, "*", System.IO.SearchOption.AllDirectories).Where(f => !f.EndsWith(".dll")))
                Ship(placed, file.Substring(app.Length + 1));
        }

        /// <summary>Starts the main window as Program.Main does (the blank string table, the program's data files beside it) and shows it, so that both Load handlers run.</summary>
        internal static App.Resources.MainForm Start(System.Collections.Generic.List<string> placed)
        {
            BlankStringTable.Hook();
            ShipAll(placed);
            App.Resources.MainForm form = new App.Resources.MainForm(new string[0]);
            form.Show();
            for (Stopwatch clock = Stopwatch.StartNew(); clock.ElapsedMilliseconds < 300; System.Threading.Thread.Sleep(10))
                Application.DoEvents();
            return form;
        }

        internal static T[] FindAll<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(FindAll<T>(c))).ToArray();
        }
    }
}
