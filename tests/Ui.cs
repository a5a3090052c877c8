using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DorneVo.Tests
{
    // Runs the program's windows on one thread of their own, as Program.Main does, and plays the
    // user: every message box is noted and answered with its first button (OK, or Yes), a file
    // dialog chooses FileName; the connection dialog is answered on request. With SayNo set, a
    // question is answered No.
    public static class Ui
    {
        private static Form host;
        public static readonly List<string> Messages = new List<string>();
        // The file that the next file dialog chooses.
        public static string FileName;
        public static bool SayNo;
        private static DorneVoForm window;

        // Started on first use, not from a static constructor, which the UI thread would wait for.
        private static Form Host
        {
            get
            {
                lock (Messages)
                    if (host == null) Start();
                return host;
            }
        }

        private static void Start()
        {
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                // Mono's WinForms context posts to the thread that first used it, which here need not
                // be this one; the window's thread posts to itself.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                host = new Form();
                IntPtr handle = host.Handle;
                SynchronizationContext.SetSynchronizationContext(new HostContext());
                // The connection dialog is created with the window's class, on this thread.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DorneVoForm).TypeHandle);
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
                    {
                        // A file dialog gets FileName typed in and its Open or Save button pressed.
                        FileDialog files = (FileDialog)box.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files)).Text = FileName;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(files, new object[] { null, EventArgs.Empty });
                    }
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        // The first button: OK, or Yes to a question; the second is No.
                        ((Button[])box.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box))[SayNo ? 1 : 0].PerformClick();
                    }
                };
                closer.Start();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
        }

        private class HostContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                host.BeginInvoke(d, state);
            }
        }

        public static T Run<T>(Func<T> action)
        {
            return (T)Host.Invoke(action);
        }

        public static void Run(Action action)
        {
            Host.Invoke(action);
        }

        // Polls the window until done is true; false after the given seconds.
        public static bool WaitFor(Func<bool> done, int seconds = 20)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < until)
            {
                if (Run(done)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        // Runs open, which shows the connection dialog modally; once the dialog shows, types the
        // address and presses Connect, then runs afterConnect.
        public static void Connect(string address, Action open, Action afterConnect = null)
        {
            Connect(dialog =>
            {
                ((RadioButton)dialog.Controls.Find("rdoTCP", true)[0]).Checked = true;
                dialog.Controls.Find("txtIPAddress", true)[0].Text = address;
            }, open, afterConnect);
        }

        // The same over a serial line: port name and RTU or ASCII.
        public static void ConnectCom(string port, bool rtu, Action open)
        {
            Connect(dialog =>
            {
                ((RadioButton)dialog.Controls.Find("rdoCOM", true)[0]).Checked = true;
                dialog.Controls.Find("cboPortName", true)[0].Text = port;
                ((RadioButton)dialog.Controls.Find(rtu ? "rdoRTU" : "rdoASCII", true)[0]).Checked = true;
            }, open, null);
        }

        private static void Connect(Action<Form> fill, Action open, Action afterConnect)
        {
            Run(() =>
            {
                Form dialog = DorneVoForm.Connection_Setup;
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };
                user.Tick += (s, e) =>
                {
                    if (!dialog.Visible) return;
                    user.Stop();
                    fill(dialog);
                    ((Button)dialog.Controls.Find("btnConnect", true)[0]).PerformClick();
                    if (afterConnect != null) afterConnect();
                };
                user.Start();
                open();
            });
        }

        // The started program connected to the meter stand-in; reconnected through the
        // communication menu when a test left it disconnected.
        public static DorneVoForm Window
        {
            get
            {
                if (window == null)
                {
                    // The program's own start gives its folder a trailing separator; the test
                    // host's does not.
                    Parameter.root = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
                    Run(() => window = new DorneVoForm());
                    Connect("127.0.0.1", () => window.Show());
                }
                else if (!Parameter.Meter_Connection || Parameter.PressDisconnection)
                    Reconnect();
                Assert.True(Parameter.Meter_Connection);
                return window;
            }
        }

        // Ends the program's window without its closing question, which nobody would answer once
        // the run ends; its page threads then read nothing.
        public static void Close()
        {
            if (window == null) return;
            Parameter.PressDisconnection = true;
            Run(() => window.Dispose());
        }

        // Connects again through the communication menu, as a user does after changing the meter.
        public static void Reconnect()
        {
            Connect("127.0.0.1", () => ((ToolStripMenuItem)Find("communacationToolStripMenuItem")).PerformClick());
        }

        // Reopens the connection dialog from the communication menu and closes it unanswered.
        public static void Disconnect()
        {
            Run(() =>
            {
                Form dialog = DorneVoForm.Connection_Setup;
                dialog.VisibleChanged += CloseWhenShown;
                ((ToolStripMenuItem)Find("communacationToolStripMenuItem")).PerformClick();
                dialog.VisibleChanged -= CloseWhenShown;
            });
        }

        private static void CloseWhenShown(object sender, EventArgs e)
        {
            Form dialog = (Form)sender;
            if (dialog.Visible) dialog.BeginInvoke((Action)dialog.Close);
        }

        public static object Find(string name, DorneVoForm form = null)
        {
            FieldInfo field = typeof(DorneVoForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return field.GetValue(form ?? window);
        }

        public static void Menu(string item, DorneVoForm form = null)
        {
            Run(() => ((ToolStripMenuItem)Find(item, form)).PerformClick());
        }

        // Opens a page from its button and waits for its thread to fill the grid's first value.
        public static DataGridView Open(string button, string grid, int valueColumn)
        {
            DorneVoForm form = Window;
            DataGridView view = (DataGridView)Find(grid);
            Run(() => ((Button)Find(button)).PerformClick());
            Assert.True(WaitFor(() => view.Visible && view.Rows.Count > 0 && view[valueColumn, 0].Value != null));
            return view;
        }
    }
}
