using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalnetra.Tests
{
    // Drives the programs' windows in this process: the stand-in site as the web, the
    // program's run-time folders in the start folder, a fresh user folder for each test.
    internal static class Ui
    {
        /// <summary>
        /// The site, the process's main arguments and XDG_CONFIG_HOME are shared by the whole
        /// process, which is why the tests run one at a time.
        /// </summary>
        private static StandInSite.Site site;

        [DllImport("__Internal")]
        private static extern void mono_runtime_set_main_args(int argc, string[] argv);

        public static string Root
        {
            // Four folders up from the test's output folder is where program folders such as
            // "001_Zalnetra" sit.
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..")); }
        }

        // Starts a program as if from its build output: its exe becomes the process's
        // first argument (so Application.StartupPath is the program's start folder), the
        // test gets its own user folder and the web is the stand-in site.
        public static string Install(string program, string exe)
        {
            if (site == null)
            {
                site = new StandInSite.Site(0);
                // The site is started once per process. Every WebRequest then goes through it, so
                // real host names reach it.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", site.Port);
            }
            string folder = Path.IsPathRooted(program) ? program : Path.Combine(Root, program, "bin", "Debug");
            // The exe is the only argument, as argv[0].
            mono_runtime_set_main_args(1, new[] { Path.Combine(folder, exe) });
            string user = AddToItunesTests.NewFolder();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(user, ".config"));
            return user;
        }

        // A server on this machine that answers each request with the given headers and then
        // the given number of bytes, a thousand each tenth of a second, and closes.
        public static string Serve(string headers, int bytes)
        {
            // Port 0 lets the system choose a free port, which is returned in the address.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A background thread doesn't keep the process alive, and it serves connections one at
            // a time, forever.
            new Thread(delegate ()
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        try
                        {
                            NetworkStream stream = client.GetStream();
                            StreamReader reader = new StreamReader(stream);
                            // The request's header lines are discarded up to the blank line, or
                            // the end of the stream, before anything is sent.
                            while (!string.IsNullOrEmpty(reader.ReadLine()))
                            {
                            }
                            // headers is header lines without a trailing CRLF. A blank line ends
                            // the head.
                            byte[] head = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\n" + headers + "\r\nConnection: close\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            for (int sent = 0; sent < bytes; sent += 1000)
                            {
                                // The last chunk is shortened, e.g. 2,500 bytes go as 1,000, 1,000
                                // and 500.
                                stream.Write(new byte[Math.Min(1000, bytes - sent)], 0, Math.Min(1000, bytes - sent));
                                Thread.Sleep(100);
                            }
                        }
                        catch (IOException)
                        {
                            // The client went away.
                        }
                    }
                }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
        }

        public static T Get<T>(object owner, string name)
        {
            // If no field has that name, GetField returns null and this throws
            // NullReferenceException; a field of another type throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // Exceptions from the called method arrive wrapped in TargetInvocationException.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        // The title of the last dialog handled.
        public static string Answered;

        // Runs each step on the next modal dialog that opens.
        public static void OnDialogs(params Action<Form>[] steps)
        {
            int next = 0;
            Form handled = null;
            Answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The timer ticks inside the dialog's own message loop. handled keeps a
                    // closing dialog from being answered twice.
                    if (form.Modal && form.Visible && form != handled)
                    {
                        handled = form;
                        Answered = form.Text;
                        // next is advanced, and the timer stopped after the last step, before the
                        // step runs, so a dialog opened during a step gets the next step and later
                        // dialogs get none. At least one step is expected.
                        if (++next == steps.Length)
                        {
                            timer.Stop();
                        }
                        steps[next - 1](form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        // Answers the next modal dialogs, each with its button of that text (a folder dialog with
        // the first folder of its tree chosen).
        public static void AnswerDialog(params string[] buttons)
        {
            OnDialogs(buttons.Select(button => (Action<Form>)(form => Press(form, button))).ToArray());
        }

        public static void Press(Form form, string button)
        {
            TreeView tree = Find<TreeView>(form);
            if (tree != null && tree.Nodes.Count > 0)
            {
                // A folder dialog needs a folder chosen before OK.
                tree.SelectedNode = tree.Nodes[0];
            }
            Find(form, button).PerformClick();
        }

        // Chooses a file in an open-file dialog.
        public static Action<Form> ChooseFile(string path)
        {
            return form =>
            {
                // The file-name box is the editable combo box.
                foreach (ComboBox name in FindAll<ComboBox>(form).Where(box => box.DropDownStyle == ComboBoxStyle.DropDown))
                {
                    name.Text = path;
                }
                Press(form, "Open");
            };
        }

        private static System.Collections.Generic.IEnumerable<T> FindAll<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                {
                    yield return (T)control;
                }
                foreach (T found in FindAll<T>(control))
                {
                    yield return found;
                }
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            return FindAll<T>(parent).FirstOrDefault();
        }

        private static Button Find(Control parent, string text)
        {
            // The '&' mnemonic markers are ignored, so "&OK" matches "OK". A missing button makes
            // the caller's click throw.
            return FindAll<Button>(parent).FirstOrDefault(button => button.Text.Replace("&", "") == text);
        }

        // Runs the window's messages until the condition holds.
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Messages are pumped here, so the form's events, timers and browser run while
            // waiting. The deadline is checked only while the condition fails.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
