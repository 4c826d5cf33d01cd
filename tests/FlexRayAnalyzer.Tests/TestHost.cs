using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FlexrRayAnalyzer.Tests
{
    /// <summary>
    /// One UI thread with a message loop for the whole test run; the program's forms are created
    /// and driven on it, as in the program.
    /// </summary>
    static class Ui
    {
        static readonly Form marshal = Start();

        static Form Start()
        {
            Form form = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() => { form = new Form(); var h = form.Handle; ready.Set(); Application.Run(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return form;
        }

        public static T Run<T>(Func<T> f) { return (T)marshal.Invoke(f); }
        public static void Run(Action a) { marshal.Invoke(a); }

        /// <summary>Starts an action that opens a modal window; Wait on the result ends it.</summary>
        public static IAsyncResult Begin(Action a) { return marshal.BeginInvoke(a); }
        public static void End(IAsyncResult r) { if (!r.AsyncWaitHandle.WaitOne(30000)) throw new TimeoutException("UI action did not end"); marshal.EndInvoke(r); }

        public static void WaitFor(Func<bool> condition, string what, int ms = 30000)
        {
            var sw = Stopwatch.StartNew();
            while (!Run(condition))
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("Timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for an open window (a dialog or message box) whose text or type fits.</summary>
        public static Form WaitForWindow(Func<Form, bool> match, string what, int ms = 30000)
        {
            Form found = null;
            WaitFor(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != marshal && f.Visible && match(f))) != null, what, ms);
            return found;
        }

        /// <summary>Closes the next message box with the given button and returns its caption and text.</summary>
        public static string AnswerMessageBox(string button = "OK")
        {
            var box = WaitForWindow(f => f.GetType().Name == "MessageBoxForm", "a message box");
            return Run(() =>
            {
                string text = box.Text + "\n" + string.Join("\n", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(box)));
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return text;
            });
        }

        /// <summary>Answers the next open or save file dialog with the given path.</summary>
        public static void AnswerFileDialog(string path)
        {
            var dialog = WaitForWindow(f => f.GetType().Name == "DialogForm", "a file dialog");
            Run(() =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>All text shown by a window and its controls.</summary>
        public static string TextOf(Control c)
        {
            return Run(() => c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(TextOf)));
        }

        public static void Raise(object control, string onMethod, EventArgs e = null)
        {
            var m = control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e == null ? typeof(EventArgs) : e.GetType() }, null);
            Run(() => m.Invoke(control, new object[] { e ?? EventArgs.Empty }));
        }
    }

    /// <summary>
    /// The program's main window, created as Program.Main creates it, with access to its parts.
    /// Dispose stops the threads and timers the window leaves behind, so tests don't pile them up.
    /// The windows are hidden, not disposed: disposing a ComboBox whose text box has no handle yet
    /// makes Mono create one on the way out, and libgdiplus then crashed in GdipDeleteGraphics.
    /// </summary>
    sealed class App : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly EnteringForm Form;

        public App()
        {
            Form = Ui.Run(() => { var f = new EnteringForm(); f.Show(); return f; });
        }

        public T Get<T>(string field) { return (T)typeof(EnteringForm).GetField(field, All).GetValue(Form); }
        public void Set(string field, object value) { typeof(EnteringForm).GetField(field, All).SetValue(Form, value); }
        public object Call(string method, params object[] args) { return Ui.Run(() => typeof(EnteringForm).GetMethod(method, All).Invoke(Form, args)); }
        public string State { get { var sm = Get<object>("stateMachine"); return sm.GetType().GetProperty("State").GetValue(sm).ToString(); } }

        /// <summary>Clicks a menu item the way a user does (nothing happens while it is disabled).</summary>
        public void Menu(string item) { var m = Get<ToolStripMenuItem>(item); Ui.Run(() => m.PerformClick()); }
        public IAsyncResult MenuBegin(string item) { var m = Get<ToolStripMenuItem>(item); return Ui.Begin(() => m.PerformClick()); }

        /// <summary>Raises a control's event through its On... method, so the designer's wiring runs.</summary>
        public void Raise(string control, string onMethod, EventArgs e = null) { Ui.Raise(Get<object>(control), onMethod, e); }
        public void Click(string button) { Raise(button, "OnClick"); }
        public IAsyncResult ClickBegin(string button)
        {
            var b = Get<Control>(button);
            var m = typeof(Control).GetMethod("OnClick", All);
            return Ui.Begin(() => m.Invoke(b, new object[] { EventArgs.Empty }));
        }

        /// <summary>Types into a control: Enter, the new text, then Leave and Validated.</summary>
        public void Type(string control, string text)
        {
            var c = Get<Control>(control);
            Ui.Raise(c, "OnEnter");
            Ui.Run(() => { c.Text = text; });
            Ui.Raise(c, "OnLeave");
            Ui.Raise(c, "OnValidated");
        }

        /// <summary>Types text whose validation shows a message box; returns the box's text after answering it.</summary>
        public string TypeAnswered(string control, string text)
        {
            var c = Get<Control>(control);
            Ui.Raise(c, "OnEnter");
            Ui.Run(() => { c.Text = text; });
            var r = Ui.Begin(() => Ui.Raise(c, "OnValidated"));
            string box = Ui.AnswerMessageBox();
            Ui.End(r);
            return box;
        }

        /// <summary>Fills in "Config Target IP" as a user does and closes it with the given button.</summary>
        public void Target(string ip, int port, string button = "buttonOK")
        {
            var r = MenuBegin("configTargetIPToolStripMenuItem");
            var dialog = Ui.WaitForWindow(f => f is IPAddressForm, "the target dialog");
            Ui.Run(() =>
            {
                dialog.Controls.Find("textBoxIP", true)[0].Text = ip;
                dialog.Controls.Find("textBoxPort", true)[0].Text = port.ToString();
                ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
            });
            Ui.End(r);
        }

        /// <summary>Points the program at the board stand-in, connects and waits until it is paired.</summary>
        public void Connect()
        {
            StandIns.Board();
            Target("127.0.0.1", StandIns.BoardPort);
            Menu("connectToolStripMenuItem");
            var status = Get<ToolStripStatusLabel>("toolStripStatusLabelMCUStatus");
            var configure = Get<ToolStripMenuItem>("mcuConfigureFlexrayControllerToolStripMenuItem");
            Ui.WaitFor(() => status.Text == "Online" && configure.Enabled, "pairing with the board stand-in");
        }

        public void Dispose()
        {
            Stop(Get<Thread>("MonitoringThread"));
            Get<System.Threading.Timer>("eightTimer").Dispose();
            Get<System.Threading.Timer>("nineTimer").Dispose();
            var client = Get<Client>("clientTCP");
            if (client != null)
            {
                foreach (var part in new[] { "_receiver", "_sender" })
                {
                    var o = typeof(Client).GetField(part, All).GetValue(client);
                    Stop((Thread)o.GetType().GetField("_thread", All).GetValue(o));
                }
                client.Dispose();
            }
            Ui.Run(() => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Owner == null && f.Name != "" && f != Form).ToList()) if (!(f is Tutorial) && !(f is GeneralInformation)) f.Hide(); Form.Hide(); });
        }

        static void Stop(Thread t) { if (t != null && t.IsAlive) { t.Abort(); t.Join(5000); } }
    }

    /// <summary>The stand-ins from stubs/, started once for the test run on their own ports.</summary>
    static class StandIns
    {
        public static readonly int SqlPort = Port("FLEXRAY_TEST_SQL_PORT", 14391);
        public static readonly int BoardPort = Port("FLEXRAY_TEST_BOARD_PORT", 40091);

        static int Port(string variable, int port)
        {
            string value = Environment.GetEnvironmentVariable(variable);
            return string.IsNullOrEmpty(value) ? port : int.Parse(value);
        }
        public static readonly List<string> BoardLog = new List<string>();
        static Process sql, board;

        public static string Root
        {
            get
            {
                var d = new DirectoryInfo(Path.GetDirectoryName(typeof(StandIns).Assembly.Location));
                while (!Directory.Exists(Path.Combine(d.FullName, "stubs"))) d = d.Parent;
                return d.FullName;
            }
        }

        public static void Database()
        {
            lock (BoardLog)
            {
                if (sql == null) sql = Start("SqlServerStandIn", "--port " + SqlPort, null);
            }
            Properties.Settings.Default["FlexRayDBConnectionString"] = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=FlexRayDB;User ID=flexray;Password=flexray;Encrypt=False";
        }

        public static void Board()
        {
            lock (BoardLog)
            {
                if (board == null) board = Start("BoardStandIn", BoardPort + " 2", BoardLog);
            }
        }

        /// <summary>Lines the board stand-in logged ("RX ..." received, "TX ..." sent) after mark.</summary>
        public static List<string> BoardLines(int mark) { lock (BoardLog) return BoardLog.Skip(mark).ToList(); }
        public static int BoardMark { get { lock (BoardLog) return BoardLog.Count; } }

        static Process Start(string name, string args, List<string> log)
        {
            string dll = Path.Combine(Root, "stubs", name, "bin", "Debug", "net10.0", name + ".dll");
            var p = new Process { StartInfo = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
            var ready = new ManualResetEvent(false);
            p.OutputDataReceived += (s, e) => { if (e.Data == null) return; if (e.Data.Contains("listening")) ready.Set(); if (log != null) lock (BoardLog) log.Add(e.Data); };
            p.ErrorDataReceived += (s, e) => { };
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { p.Kill(); } catch { } };
            if (!ready.WaitOne(60000)) throw new TimeoutException(name + " did not start");
            return p;
        }
    }
}
