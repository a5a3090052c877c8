using System.Windows.Forms;
using Xunit;

namespace DorneVo.Tests
{
    [Collection("Meter")]
    public class MainWindowTests
    {
        public MainWindowTests(MeterFixture fixture)
        {
        }

        [Fact]
        public void ConnectingOverTcpFillsTheInformationPage()
        {
            DorneVoForm window = Ui.Window;
            Ui.Run(() => ((Button)Ui.Find("btnInfomation")).PerformClick());
            TextBox van = (TextBox)Ui.Find("txtVan_value");
            Assert.True(Ui.WaitFor(() => van.Text != ""));

            Assert.False(Ui.Run(() => DorneVoForm.Connection_Setup.Visible));
            Assert.Equal(7, Parameter.MeterModel);
            Assert.Equal("230.100", van.Text);
            Assert.Equal("5.020", Ui.Run(() => ((TextBox)Ui.Find("txtIa_value")).Text));
            Assert.Equal("0.950", Ui.Run(() => ((TextBox)Ui.Find("txtPFtotal_value")).Text));
        }

        [Fact]
        public void ConnectingToNothingKeepsTheDialogOpen()
        {
            Form dialog = Ui.Run(() => DorneVoForm.Connection_Setup);
            bool openAfterFailure = false;
            int messages = Ui.Messages.Count;
            // Nothing listens on this loopback address, so the connection is refused.
            Ui.Connect("127.0.0.2", () => dialog.ShowDialog(), () =>
            {
                openAfterFailure = dialog.Visible;
                dialog.Close();
            });

            Assert.True(openAfterFailure);
            Assert.StartsWith("Connection fail!", Ui.Messages[messages]);
            Assert.False(Parameter.Meter_Connection);
        }
    }
}
