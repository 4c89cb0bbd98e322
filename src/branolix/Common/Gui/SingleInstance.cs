using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;

namespace branolix.Common.Gui
{
    /// <summary>
    /// Keeps a program to one running copy per user. The first copy owns a named mutex and
    /// listens on a named pipe; a later copy hands its arguments over that pipe to the first,
    /// whose window gets them in SecondInstanceStarted on its own thread, and is then to end.
    /// </summary>
    public class SingleInstance
    {
        private readonly ISingleInstanceForm form;
        private readonly string name;
        private readonly Mutex mutex;
        private readonly SynchronizationContext context;
        private NamedPipeServerStream server;
        private readonly object sync = new object();
        private volatile bool closed;

        /// <summary>True for the copy that runs; false for a later start.</summary>
        public bool First { get; private set; }

        public SingleInstance(ISingleInstanceForm form, string[] args)
        {
            this.form = form;
            name = "SingleInstance." + Application.ProductName + "." + Environment.UserName;
            bool created;
            mutex = new Mutex(true, name, out created);
            // Mono keeps named mutexes within one process, so a copy running in another process
            // is also recognised by its pipe answering.
            First = created && !Send(args, 100);
            if (!created)
                Send(args, 5000);
            if (First)
            {
                context = SynchronizationContext.Current as WindowsFormsSynchronizationContext ?? new WindowsFormsSynchronizationContext();
                new Thread(Listen) { IsBackground = true, Name = name }.Start();
            }
            else
                mutex.Dispose();
        }

        /// <summary>Ends the listening and frees the name for the next start (first copy only).</summary>
        public void ReleaseMutex()
        {
            if (!First || closed)
                return;
            NamedPipeServerStream current;
            // Under the lock, so that the listener opens no pipe after this one is closed.
            lock (sync)
            {
                closed = true;
                current = server;
            }
            mutex.ReleaseMutex();
            mutex.Dispose();
            if (current != null)
                current.Dispose();
        }

        private bool Send(string[] args, int timeout)
        {
            try
            {
                using (NamedPipeClientStream client = new NamedPipeClientStream(".", name, PipeDirection.Out))
                {
                    client.Connect(timeout);
                    BinaryWriter writer = new BinaryWriter(client);
                    writer.Write(args.Length);
                    foreach (string arg in args)
                        writer.Write(arg);
                    writer.Flush();
                }
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        private void Listen()
        {
            while (!closed)
            {
                try
                {
                    lock (sync)
                    {
                        if (closed)
                            return;
                        server = new NamedPipeServerStream(name, PipeDirection.In, 1);
                    }
                    using (server)
                    {
                        server.WaitForConnection();
                        BinaryReader reader = new BinaryReader(server);
                        string[] args = new string[reader.ReadInt32()];
                        for (int i = 0; i < args.Length; i++)
                            args[i] = reader.ReadString();
                        context.Post(delegate { form.SecondInstanceStarted(args); }, null);
                    }
                }
                catch (Exception)
                {
                    // A broken hand-over: wait for the next start; or the end of listening.
                    if (!closed)
                        Thread.Sleep(200);
                }
            }
        }
    }
}
