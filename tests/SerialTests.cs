using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DorneVo.Tests
{
    // The connection over a serial line: a pseudo-terminal pair from socat plays the line, the
    // meter stand-in answers on one end and the program's SerialPort opens the other (the test run
    // preloads stubs/ptyserial so that Mono's SerialPort opens a pseudo-terminal).
    [Collection("Meter")]
    public class SerialTests : IDisposable
    {
        private readonly MeterFixture meter;
        /// <summary>
        /// A copy of all 65536 registers, since the tests write the mode register 23 among others.
        /// </summary>
        private readonly ushort[] saved = new ushort[65536];
        private readonly Process socat;
        private readonly string port = "/tmp/dornevo-com-" + Guid.NewGuid().ToString("N");

        public SerialTests(MeterFixture fixture)
        {
            meter = fixture;
            meter.Meter.Bank.CopyTo(saved, 0);
            string meterEnd = port.Replace("-com-", "-meter-");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + meterEnd + " pty,raw,echo=0,link=" + port) { UseShellExecute = false });
            // Polls up to 50 times at 100 ms, about five seconds, for both links; the loop ends
            // without failing if they never appear.
            for (int i = 0; i < 50 && !(File.Exists(meterEnd) && File.Exists(port)); i++) Thread.Sleep(100);
            meter.Meter.ServeSerial(meterEnd);
        }

        public void Dispose()
        {
            saved.CopyTo(meter.Meter.Bank, 0);
            // The window goes back to its TCP connection before socat is killed and the line is
            // gone.
            Ui.Reconnect();
            socat.Kill();
            File.Delete(port);
            File.Delete(port.Replace("-com-", "-meter-"));
        }

        /// <summary>
        /// Clears the box first so that WaitFor sees the fresh value from the Information page; if
        /// none arrives in 20 seconds the empty text is returned and the caller's assert fails on
        /// it.
        /// </summary>
        private static string Van()
        {
            TextBox van = (TextBox)Ui.Find("txtVan_value");
            Ui.Run(() => van.Text = "");
            Ui.Run(() => ((Button)Ui.Find("btnInfomation")).PerformClick());
            Ui.WaitFor(() => van.Text != "");
            return Ui.Run(() => van.Text);
        }

        [Fact]
        public void RtuAndAsciiConnectionsFillTheInformationPage()
        {
            DorneVoForm window = Ui.Window;
            // RTU first, then ASCII, on the same port, each through a fresh pass of the connection
            // dialog.
            foreach (bool rtu in new[] { true, false })
            {
                Ui.ConnectCom(port, rtu, () => ((ToolStripMenuItem)Ui.Find("communacationToolStripMenuItem")).PerformClick());
                Assert.True(Parameter.ConnectModeCOM && Parameter.Meter_Connection);
                Assert.Equal(rtu, Parameter.SerialModeRTU);
                Assert.Equal("230.100", Van());
            }
        }

        [Fact]
        public void CommunicationSetOverComSwitchesTheModeAndReconnects()
        {
            DorneVoForm window = Ui.Window;
            Ui.ConnectCom(port, true, () => ((ToolStripMenuItem)Ui.Find("communacationToolStripMenuItem")).PerformClick());
            Ui.Run(() => ((Button)Ui.Find("btnSystemSetting")).PerformClick());
            // Mode index 1 is ASCII: Set writes 1 to register 23, and the program leaves RTU yet
            // stays connected and keeps reading.
            Ui.Run(() => ((ComboBox)Ui.Find("cboMode_value")).SelectedIndex = 1);
            Ui.Run(() => ((Button)Ui.Find("btnCommuncationSet")).PerformClick());
            Assert.Equal(1, meter.Meter.Bank[23]);
            Assert.False(Parameter.SerialModeRTU);
            Assert.True(Parameter.Meter_Connection);
            Assert.Equal("230.100", Van());
        }

        [Fact]
        public void DataLogRecordsComeAsRtuFramesAndAnExceptionReplyEndsTheLog()
        {
            DorneVoForm window = Ui.Window;
            Ui.ConnectCom(port, false, () => ((ToolStripMenuItem)Ui.Find("communacationToolStripMenuItem")).PerformClick());
            // Function 0xFE goes as an RTU frame with API's CRC even in ASCII mode.
            ushort[] records = API.nModbus(1, 0xFE, 0x0800, new ushort[] { 1 });
            // ArraySegment compares just the first three words of the returned record.
            Assert.Equal(new ushort[] { 0x1805, 0x0F0A, 0x0000 }, new ArraySegment<ushort>(records, 0, 3));
            // Reading at 0x0803 brings back the meter's exception reply, which API.nModbus returns
            // as these three words.
            Assert.Equal(new ushort[] { 1, 0x7E, 2 }, API.nModbus(1, 0xFE, 0x0803, new ushort[] { 1 }));
        }
    }
}
