/*
 * Start wires three background threads to the launched process. Two threads read standard output
 * and standard error one character at a time. The third joins both readers and then waits for
 * exit, so Completed or Cancelled is queued only after every line event has been queued. Every
 * event goes through dispatcher.BeginInvoke, so handlers run asynchronously on the dispatcher's
 * thread. Cancel sets a flag that those dispatched delegates read when they run.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Zalnetra.ShellProcess
{
    /// <summary>
    /// Runs a console program in the background and raises its output lines, its exit and
    /// its cancellation on the thread of the given window. A line ends at \n or at \r (as
    /// ffmpeg's progress lines do), and the exit comes only after all output is read.
    /// </summary>
    internal class CommandProcess
    {
        private ISynchronizeInvoke dispatcher;
        private Process process;
        /// <summary>
        /// Cancel sets this flag, and it is read only inside delegates that run on the dispatcher's
        /// thread.
        /// </summary>
        private bool cancelled;

        /// <summary>
        /// Start reads these four settings only once, so set them before calling it.
        /// </summary>
        public string FileName = "";
        public string Arguments = "";
        public string WorkingDirectory = "";
        public bool ShowWindow;

        public event ShellEventHandler OutputReceived;
        public event ShellEventHandler ErrorReceived;
        public event EventHandler Completed;
        public event EventHandler Cancelled;

        public CommandProcess(ISynchronizeInvoke dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public void Start()
        {
            process = new Process();
            process.StartInfo.FileName = FileName;
            process.StartInfo.Arguments = Arguments;
            process.StartInfo.WorkingDirectory = WorkingDirectory;
            // Redirecting the three streams below is allowed only without the shell.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = !ShowWindow;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardInput = true;
            process.Start();
            // The delegates look up the event when each line is raised, not now. Handlers attached
            // after Start therefore still receive later lines.
            Thread output = Read(process.StandardOutput, delegate { return OutputReceived; });
            Thread error = Read(process.StandardError, delegate { return ErrorReceived; });
            Thread waiter = new Thread(delegate ()
            {
                // Joining both readers first ensures every line has been handed to the dispatcher
                // before the final event. WaitForExit then covers a process that closed its
                // streams before exiting.
                output.Join();
                error.Join();
                process.WaitForExit();
                Raise(delegate { if (cancelled) { if (Cancelled != null) Cancelled(this, EventArgs.Empty); } else if (Completed != null) Completed(this, EventArgs.Empty); });
            });
            waiter.IsBackground = true;
            waiter.Start();
        }

        public void Cancel()
        {
            // The flag is set before Kill, so the final event, which runs after the killed process
            // ends, reports Cancelled instead of Completed.
            cancelled = true;
            try
            {
                process.Kill();
            }
            catch (InvalidOperationException)
            {
                // It has already exited.
            }
        }

        /// <summary>
        /// This works only after Start, because standard input is redirected there.
        /// </summary>
        public void WriteInput(string text)
        {
            process.StandardInput.WriteLine(text);
            process.StandardInput.Flush();
        }

        private Thread Read(StreamReader reader, Func<ShellEventHandler> handler)
        {
            Thread thread = new Thread(delegate ()
            {
                StringBuilder line = new StringBuilder();
                int c;
                while ((c = reader.Read()) != -1)
                {
                    // Both \r and \n end a line, and empty lines are dropped. So "a\r\nb" raises
                    // "a" and then "b", with no empty line between them.
                    if (c == '\r' || c == '\n')
                    {
                        if (line.Length > 0)
                        {
                            RaiseLine(handler, line.ToString());
                            line.Length = 0;
                        }
                    }
                    else
                    {
                        line.Append((char)c);
                    }
                }
                // Text after the last line break is raised when the stream ends, so a final line
                // without a newline is not lost.
                if (line.Length > 0)
                {
                    RaiseLine(handler, line.ToString());
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        private void RaiseLine(Func<ShellEventHandler> handler, string line)
        {
            // The handler and the cancelled flag are checked when this runs on the dispatcher's
            // thread, not when the line was read. Lines queued before Cancel but not yet delivered
            // are dropped.
            Raise(delegate { ShellEventHandler lineHandler = handler(); if (lineHandler != null && !cancelled) lineHandler(this, new ShellEventArgs(line)); });
        }

        private void Raise(MethodInvokerLike action)
        {
            // BeginInvoke returns without waiting, so the reader and waiter threads never block on
            // the dispatcher's thread.
            dispatcher.BeginInvoke(action, null);
        }

        private delegate void MethodInvokerLike();
    }
}
