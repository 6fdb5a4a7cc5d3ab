/*
 * Helpers for the WinForms tests. Kit runs a test body on its own STA thread and reads, writes and
 * calls private members by name. Dialogs uses a UI timer to find open modal forms and close them
 * with chosen answers. TripUnit starts TripUnit.exe under mono with an edited copy of a state
 * file, and waits until its TCP port accepts connections. Tests create Dialogs and TripUnit inside
 * Kit.Sta, so the timer belongs to the thread whose message loop runs during ShowDialog and
 * Kit.Pump. Disposing both afterwards stops the timer and kills the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AC_PRO_MP.Tests
{
    /// <summary>
    /// Runs the program's own code on a UI thread and reaches its private members.
    /// </summary>
    static class Kit
    {
        /// <summary>
        /// These flags cover private, public, instance and static members, so Get, Set and Call can
        /// reach the form's designer fields and event handlers.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static readonly string Root = FindRoot();

        /// <summary>
        /// Walks up from the test binary's folder until one holds AC_PRO_MP.slnx, and the stubs
        /// paths are built from that root. If no folder holds it, dir becomes null past the drive
        /// root and the loop throws.
        /// </summary>
        private static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "AC_PRO_MP.slnx")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        /// <summary>
        /// WinForms forms need an STA thread, so action runs on a new one and the caller waits for
        /// it. An exception is caught on that thread and rethrown here with its original stack
        /// trace, so xUnit reports the real failure.
        /// </summary>
        public static void Sta(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Matches only on name and argument count and takes the first such method.
            MethodInfo info = target.GetType().GetMethods(All).First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Invoke wraps the method's exception in TargetInvocationException, so the inner
                // one is rethrown as-is. The throw after it never runs, but the language needs
                // every path to end in a return or a throw.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Get<T>(object target, string field)
        {
            // GetField gives null for an unknown name, so a misspelt field name fails with a
            // NullReferenceException.
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, All).SetValue(target, value);
        }

        /// <summary>
        /// The text of a control or tool strip item of the form.
        /// </summary>
        public static string Text(Form form, string field)
        {
            object item = Get<object>(form, field);
            // Designer fields hold either a Control or a ToolStripItem such as a status label. The
            // two share no base with Text, so each is cast separately.
            return (item is Control) ? ((Control)item).Text : ((ToolStripItem)item).Text;
        }

        public static string[] Texts(Form form, params string[] fields)
        {
            return fields.Select(f => Text(form, f)).ToArray();
        }

        /// <summary>
        /// The main window as Program creates it, shown, with its start-up connection attempt done.
        /// </summary>
        public static frmMPAPP Open()
        {
            frmMPAPP form = new frmMPAPP();
            form.Show();
            // Runs the message loop for half a second so that Load and the events queued by Show
            // are handled. This waits for elapsed time only, not for a particular event.
            Pump(500);
            return form;
        }

        /// <summary>
        /// Handles queued window messages every 10 ms until ms have passed, so timers, including
        /// the one in Dialogs, fire on this thread while a test waits.
        /// </summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// Answers the modal dialogs the program opens while a test waits in them: message boxes
    /// with the answer given for their text (OK or Yes by default), other dialogs by handlers.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks through the message loop of the thread that created it. That loop
        /// keeps running inside a modal ShowDialog, so Tick still fires while the program is
        /// blocked there.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Stops a form that was already answered from being answered again on later ticks while it
        /// is still closing.
        /// </summary>
        private readonly List<Form> _done = new List<Form>();
        private readonly List<Func<Form, bool>> _handlers = new List<Func<Form, bool>>();

        /// <summary>
        /// Holds the text of every message box seen, in the order the boxes appeared.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        public Func<string, DialogResult> Answer = text => DialogResult.None;

        public Dialogs()
        {
            _timer.Interval = 50;
            _timer.Tick += delegate { Tick(); };
            _timer.Start();
        }

        public Dialogs On<T>(Action<T> answer) where T : Form
        {
            // Handlers are tried in the order they were added, and the first one whose type
            // matches takes the form.
            _handlers.Add(f =>
            {
                if (!(f is T))
                {
                    return false;
                }
                answer((T)f);
                return true;
            });
            return this;
        }

        /// <summary>
        /// Answers each text prompt (a password, an address, a name) with what text gives when
        /// it opens, and OK.
        /// </summary>
        public Dialogs Prompt(Func<string> text)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return On<FormTextBox>(f => { Type(f, text()); f.DialogResult = DialogResult.OK; });
        }

        /// <summary>
        /// Presses the button once the dialog is up, so its Click handler runs as on a user's press.
        /// </summary>
        public static void Press(Form dialog, string button)
        {
            // BeginInvoke queues the click on the dialog's message loop instead of running it
            // inside Tick, so the click runs after the handler has returned and the form is marked
            // done.
            dialog.BeginInvoke((MethodInvoker)Kit.Get<Button>(dialog, button).PerformClick);
        }

        /// <summary>
        /// Fills the first texts.Length text boxes in the depth-first order that All yields them.
        /// </summary>
        public static void Type(Form form, params string[] texts)
        {
            TextBox[] boxes = All<TextBox>(form).ToArray();
            for (int i = 0; i < texts.Length; i++)
            {
                boxes[i].Text = texts[i];
            }
        }

        /// <summary>
        /// Yields matches depth first: each control, then everything inside it, before moving on to
        /// its next sibling.
        /// </summary>
        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                {
                    yield return (T)c;
                }
                foreach (T inner in All<T>(c))
                {
                    yield return inner;
                }
            }
        }

        private void Tick()
        {
            // OpenForms is copied first because answering a form can close it and change the
            // collection.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || !form.Visible || _done.Contains(form))
                {
                    continue;
                }
                // A modal form with a private msgbox_text field is treated as a message box, and
                // its text and buttons are read by reflection.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    string message = (string)text.GetValue(form);
                    Messages.Add(message);
                    MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    DialogResult answer = Answer(message);
                    if (answer == DialogResult.None)
                    {
                        // For example, a YesNo box with no chosen answer gets Yes, and every other
                        // button set gets OK.
                        answer = (buttons == MessageBoxButtons.YesNo) ? DialogResult.Yes : DialogResult.OK;
                    }
                    _done.Add(form);
                    form.DialogResult = answer;
                }
                else if (_handlers.Any(h => h(form)))
                {
                    _done.Add(form);
                }
            }
        }

        public void Dispose()
        {
            // Stopping the timer ends the ticks once the test's using block closes.
            _timer.Stop();
            _timer.Dispose();
        }
    }

    /// <summary>
    /// The trip-unit stand-in as a child process on 127.0.0.1, port TRIPUNIT_PORT (default 57349,
    /// the port the network connection uses), loaded from a copy of stubs/TripUnit/state.xml
    /// that a test may edit first.
    /// </summary>
    sealed class TripUnit : IDisposable
    {
        private readonly Process _process;
        private readonly StringBuilder _output = new StringBuilder();

        public TripUnit(Action<XElement> edit = null)
        {
            // The state is loaded from the repository and edit may change its root element. The
            // result is saved to a fresh temporary file, whose path is passed to TripUnit.exe.
            XDocument state = XDocument.Load(Path.Combine(Kit.Root, "stubs", "TripUnit", "state.xml"));
            if (edit != null)
            {
                edit(state.Root);
            }
            string file = Path.GetTempFileName();
            state.Save(file);
            ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"",
                Path.Combine(Kit.Root, "stubs", "TripUnit", "bin", "Debug", "net48", "TripUnit.exe"), file));
            // Redirected output needs UseShellExecute off. Each printed line is appended under a
            // lock, so Output never reads a half-written buffer.
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            _process = Process.Start(info);
            _process.OutputDataReceived += (s, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.BeginOutputReadLine();
            // Probes the port up to 100 times, 100 ms apart (about 10 s), and returns at the first
            // connection that succeeds; the probe connection is closed at once.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("The trip-unit stand-in did not start");
        }

        public static int Port
        {
            // Parsed on every read, so a value in TRIPUNIT_PORT that is not a number throws
            // FormatException.
            get { return int.Parse(Environment.GetEnvironmentVariable("TRIPUNIT_PORT") ?? "57349"); }
        }

        public string Output
        {
            get { lock (_output) { return _output.ToString(); } }
        }

        /// <summary>
        /// The printed lines that contain text, once there are count of them or 5 s have passed:
        /// the stand-in prints a line after answering, and its output arrives on another thread.
        /// </summary>
        public string[] Lines(string text, int count = 1)
        {
            string[] lines = new string[0];
            // Tries up to 50 times and pumps messages for 100 ms between tries. It returns the
            // last matches even when there are fewer than count.
            for (int i = 0; i < 50; i++)
            {
                lines = Output.Split('\n').Where(l => l.Contains(text)).Select(l => l.Trim()).ToArray();
                if (lines.Length >= count)
                {
                    break;
                }
                Kit.Pump(100);
            }
            return lines;
        }

        public void Dispose()
        {
            // Waits for the process to exit before the next test starts another one.
            _process.Kill();
            _process.WaitForExit();
        }
    }
}
