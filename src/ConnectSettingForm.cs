using System;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;

namespace DorneVo
{
    /// <summary>
    /// The connection dialog: shown at start-up and from the communication menu, one instance that
    /// is hidden, never disposed. Connect applies the link settings to Parameter, tests the link,
    /// reads the meter's model and hides the dialog; a failure keeps it open.
    /// </summary>
    public partial class ConnectSettingForm : Form
    {
        public ConnectSettingForm()
        {
            InitializeComponent();
        }

        // Reopened after a connection, the dialog first disconnects the meter.
        private void ConnectSettingForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            cboPortName.Items.Clear();
            cboPortName.Items.AddRange(SerialPort.GetPortNames());
            if (!Parameter.FirstConnection)
            {
                Parameter.PressDisconnection = true;
                Parameter.Meter_Connection = false;
                Parameter.myserialport.Close();
            }
        }

        private void rdoCOM_CheckedChanged(object sender, EventArgs e)
        {
            grpCOM.Enabled = rdoCOM.Checked;
            grpTCP.Enabled = !rdoCOM.Checked;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (Parameter.myserialport.IsOpen) Parameter.myserialport.Close();
            Parameter.ConnectModeCOM = rdoCOM.Checked;
            Parameter.Meter_Station = Convert.ToByte(nudStation.Value);
            try
            {
                if (Parameter.ConnectModeCOM)
                {
                    Parameter.myserialport.PortName = cboPortName.Text;
                    Parameter.myserialport.BaudRate = Convert.ToInt32(cboBaudRate.Text);
                    Parameter.myserialport.DataBits = Convert.ToInt32(cboDataBits.Text);
                    Parameter.myserialport.Parity = cboParity.SelectedIndex == 1 ? Parity.Even : cboParity.SelectedIndex == 2 ? Parity.Odd : Parity.None;
                    Parameter.myserialport.StopBits = cboStopBits.SelectedIndex == 1 ? StopBits.Two : StopBits.One;
                    Parameter.SerialModeRTU = rdoRTU.Checked;
                    API.SerialPort_ConnectTest();
                }
                else
                {
                    Parameter.Meter_IPAddress = IPAddress.Parse(txtIPAddress.Text.Trim()).ToString();
                    API.Network_ConnectTest();
                }
            }
            catch (Exception ex)
            {
                API.Log("Connection fail! " + ex.Message);
                if (Parameter.iLanguage == 4)
                    MessageBox.Show("Connection fail! " + ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (Parameter.iLanguage == 5)
                    MessageBox.Show("連線失敗! " + ex.Message, "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (Parameter.iLanguage == 6)
                    MessageBox.Show("连线失败! " + ex.Message, "资讯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (Parameter.iLanguage == 7)
                    MessageBox.Show("接続に失敗しました! " + ex.Message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (Parameter.iLanguage == 8)
                    MessageBox.Show("การเชื่อมต่อล้มเหลว! " + ex.Message, "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Parameter.PressDisconnection = false;
            Parameter.C520W_ReadHoldingRegistersFailedCount = 0;
            Parameter.C520W_ConnectFailedCount = 0;
            Parameter.ReadHoldingRegisters_failed = false;
            // LoadMeterInformation shows its own message for a wrong meter ID.
            if (!API.LoadMeterInformation())
                return;
            Parameter.Meter_Connection = true;
            Parameter.FirstConnection = false;
            DorneVoForm.First_Choice_Meter = false;
            DialogResult = DialogResult.OK;
            Hide();
        }
    }
}
