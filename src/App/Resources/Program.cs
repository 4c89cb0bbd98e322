using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;

namespace App.Resources
{
    internal static partial class Program
    {
        /// <summary>Highest offset any StringTable.ReadString(N) call of the program reads.</summary>
        internal const int HighestStringOffset = 272750;

        [STAThread]
        internal static void Main(string[] args)
        {
            AppDomain.CurrentDomain.ResourceResolve += ServeBlankStringTable;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception that escapes a command's handler is reported, and the program goes on.
            Application.ThreadException += (sender, e) => MainForm.ReportMessage(string.Empty, e.Exception);
            Run(args);
        }

        static partial void Run(string[] args);

        /// <summary>
        /// The hidden string table is not part of the source: a manifest resource the assembly
        /// lacks is served as a blank table, a 4-byte header whose inverted flag byte sets no flag
        /// (no encryption, no compression), then zero bytes, so every hidden string reads as empty.
        /// </summary>
        internal static Assembly ServeBlankStringTable(object sender, ResolveEventArgs e)
        {
            var table = new byte[4 + HighestStringOffset + 8];
            table[0] = 0xFF;
            // A resource can only be added to an assembly that is saved, so the table's holder is
            // written to a temporary folder and loaded from there.
            string folder = Path.Combine(Path.GetTempPath(), "App-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("BlankTable"), AssemblyBuilderAccess.Save, folder);
            builder.DefineDynamicModule("BlankTable.dll", "BlankTable.dll").DefineManifestResource(e.Name, new MemoryStream(table), ResourceAttributes.Public);
            builder.Save("BlankTable.dll");
            return Assembly.LoadFile(Path.Combine(folder, "BlankTable.dll"));
        }
    }
}
