using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DorneVo.Tests
{
    [Collection("Meter")]
    public class MainWindowTests
    {
        private readonly Form dialog = DorneVoForm.Connection_Setup;

        public MainWindowTests(MeterFixture fixture)
        {
        }

        // Pumps the window's messages until done is true or 20 s have passed.
        private static void RunUntil(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Plays the user while a modal dialog runs: once the dialog shows, types the address and
        // presses Connect; every message box that comes up is counted and closed.
        private System.Windows.Forms.Timer User(string address, Action afterConnect)
        {
            bool connected = false;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };
            user.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    messages++;
                    box.Close();
                    return;
                }
                if (!dialog.Visible || connected) return;
                connected = true;
                ((RadioButton)dialog.Controls.Find("rdoTCP", true)[0]).Checked = true;
                dialog.Controls.Find("txtIPAddress", true)[0].Text = address;
                // Clicked from the message loop, not inside this tick, so that the ticks go on
                // while a message box is open.
                dialog.BeginInvoke((Action)(() =>
                {
                    ((Button)dialog.Controls.Find("btnConnect", true)[0]).PerformClick();
                    afterConnect();
                }));
            };
            user.Start();
            return user;
        }

        private int messages;

        [Fact]
        public void ConnectingOverTcpFillsTheInformationPage()
        {
            DorneVoForm window = new DorneVoForm();
            System.Windows.Forms.Timer user = User("127.0.0.1", () => { });
            // Load shows the connection dialog and, once it connects, starts the Information page.
            window.Show();
            TextBox van = (TextBox)window.Controls.Find("txtVan_value", true)[0];
            RunUntil(() => van.Text != "");
            user.Stop();

            Assert.Equal(0, messages);
            Assert.False(dialog.Visible);
            Assert.True(Parameter.Meter_Connection);
            Assert.Equal(7, Parameter.MeterModel);
            Assert.Equal("230.100", van.Text);
            Assert.Equal("5.020", window.Controls.Find("txtIa_value", true)[0].Text);
            Assert.Equal("0.950", window.Controls.Find("txtPFtotal_value", true)[0].Text);
            window.Hide();
            window.Dispose();
        }

        [Fact]
        public void ConnectingToNothingKeepsTheDialogOpen()
        {
            bool openAfterFailure = false;
            // Nothing listens on this loopback address, so the connection is refused.
            System.Windows.Forms.Timer user = User("127.0.0.2", () =>
            {
                openAfterFailure = dialog.Visible;
                dialog.Close();
            });
            dialog.ShowDialog();
            user.Stop();

            Assert.Equal(1, messages);
            Assert.True(openAfterFailure);
            Assert.False(Parameter.Meter_Connection);
        }
    }
}
