using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DorneVo.Tests
{
    [Collection("Meter")]
    public class MainWindowTests
    {
        private readonly MeterFixture meter;

        public MainWindowTests(MeterFixture fixture)
        {
            meter = fixture;
        }

        [Fact]
        public void ConnectingOverTcpFillsTheInformationPage()
        {
            DorneVoForm window = Ui.Window;
            Ui.Run(() => ((Button)Ui.Find("btnInfomation")).PerformClick());
            TextBox van = (TextBox)Ui.Find("txtVan_value");
            // The values arrive after the page is opened, so the test waits until the voltage box
            // is filled before checking it.
            Assert.True(Ui.WaitFor(() => van.Text != ""));

            // A successful connection closes the connection dialog.
            Assert.False(Ui.Run(() => DorneVoForm.Connection_Setup.Visible));
            // Model 7 comes from register 6 of the fixture's bank, which is the register the
            // second connect test clears.
            Assert.Equal(7, Parameter.MeterModel);
            Assert.Equal("230.100", van.Text);
            Assert.Equal("5.020", Ui.Run(() => ((TextBox)Ui.Find("txtIa_value")).Text));
            Assert.Equal("0.950", Ui.Run(() => ((TextBox)Ui.Find("txtPFtotal_value")).Text));
        }

        [Fact]
        public void ConnectingToNothingKeepsTheDialogOpen()
        {
            // The dialog is read on the UI thread, because the form belongs to that thread.
            Form dialog = Ui.Run(() => DorneVoForm.Connection_Setup);
            bool openAfterFailure = false;
            int messages = Ui.Messages.Count;
            // Nothing listens on this loopback address, so the connection is refused.
            Ui.Connect("127.0.0.2", () => dialog.ShowDialog(), () =>
            {
                // The dialog's visibility is recorded before it is closed, so a failed connection
                // can be told apart from a dialog that closed itself.
                openAfterFailure = dialog.Visible;
                dialog.Close();
            });

            Assert.True(openAfterFailure);
            // The first new message is checked, which is the one the failed attempt produced.
            Assert.StartsWith("Connection fail!", Ui.Messages[messages]);
            Assert.False(Parameter.Meter_Connection);

            // A meter that names no model is refused too.
            openAfterFailure = false;
            // A zero in register 6 makes the meter report no model. The connection itself
            // succeeds, but the ID check rejects it.
            meter.Meter.Bank[6] = 0;
            try
            {
                Ui.Connect("127.0.0.1", () => dialog.ShowDialog(), () =>
                {
                    openAfterFailure = dialog.Visible;
                    dialog.Close();
                });
            }
            finally
            {
                // Model 7 is restored even if the connect throws, because later tests expect it.
                meter.Meter.Bank[6] = 7;
            }
            Assert.True(openAfterFailure);
            Assert.Equal("Meter's ID is wrong", Ui.Messages[Ui.Messages.Count - 1]);
        }

        [Fact]
        public void TheStartTakesItsLanguageFromTheCulture()
        {
            DorneVoForm window = Ui.Window;
            // The culture of the UI thread is saved, since Load changes it on that thread.
            CultureInfo culture = Ui.Run(() => Thread.CurrentThread.CurrentCulture);
            try
            {
                Assert.Equal("資料處理(一般)", Load(window, "zh-TW"));
                Assert.Equal(5, Parameter.iLanguage);
                Assert.Equal("Process Data (Normal)", Load(window, "en-US"));
                Assert.Equal(4, Parameter.iLanguage);
            }
            finally
            {
                Ui.Run(() => Thread.CurrentThread.CurrentCulture = culture);
            }
        }

        // Runs the window's Load handler in the given culture, its connection dialog answered as at
        // the start, and gives the Process Data (Normal) menu's text.
        private static string Load(DorneVoForm window, string culture)
        {
            // The handler fills the group names anew in its language.
            Parameter.htGroupParameter.Clear();
            Ui.Connect("127.0.0.1", () =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                // DorneVoForm_Load is private, so it is found and invoked by reflection with the
                // window as sender.
                typeof(DorneVoForm).GetMethod("DorneVoForm_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { window, EventArgs.Empty });
            });
            return Ui.Run(() => ((ToolStripMenuItem)Ui.Find("ProcessNormalToolStripMenuItem")).Text);
        }

        [Fact]
        public void TheCommunicationMenuReopensTheDialogWhichDisconnects()
        {
            DorneVoForm window = Ui.Window;
            // After the disconnect, the connection flag must be false.
            Ui.Disconnect();
            Assert.False(Parameter.Meter_Connection);
        }

        [Fact]
        public void ClosingAsksFirstAndNoKeepsTheWindowOpen()
        {
            DorneVoForm window = Ui.Window;
            int messages = Ui.Messages.Count;
            // While SayNo is set, the close confirmation is answered No, which cancels the close.
            Ui.SayNo = true;
            try
            {
                Ui.Run(() => window.Close());
            }
            finally
            {
                Ui.SayNo = false;
            }
            Assert.Equal("Are you sure to close the DorneVo?", Ui.Messages[messages]);
            // The window must stay shown and not disposed after the No answer.
            Assert.True(Ui.Run(() => window.Visible && !window.IsDisposed));
        }
    }
}
