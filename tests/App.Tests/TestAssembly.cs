// WinForms under Mono runs one message loop at a time reliably: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    internal static class TestHost
    {
        /// <summary>
        /// A second copy of the program (SingleInstance finds the first by its pipe in the temp folder)
        /// ends its process. The test host's main windows keep their pipes in a folder of its own, so
        /// that a copy running elsewhere on the machine, or in another test run, does not end the run.
        /// The blank string table is subscribed first, as Program.Main does, whatever test runs first.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void OwnPipeFolder()
        {
            BlankStringTable.Hook();
            // An exception that escapes a message handler (a paint, a timer's tick) is handled as Program.Main
            // has the program handle it: it is reported and the program goes on. Unhandled, Mono calls
            // Application.Exit, which closes every open form of the running test and leaves a quit message
            // that ends the next modal loop at once.
            System.Windows.Forms.Application.ThreadException += (sender, e) => System.Console.Error.WriteLine(e.Exception);
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "App.Tests-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            System.AppDomain.CurrentDomain.DomainUnload += delegate { System.IO.Directory.Delete(folder, true); };
            typeof(System.IO.Pipes.PipeStream).GetField("s_pipePrefix", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .SetValue(null, System.IO.Path.Combine(folder, "CoreFxPipe_"));
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a module initializer (C# 9); net48 does not hold the attribute.</summary>
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
