/*
 * Event handlers for a meter settings form that read and write meter registers through
 * API.nModbus, using the meter address in Parameter.Meter_Station. Choosing a power system shows
 * one matching transformer-number combo box. Changing the data log interval recalculates two label
 * values. Choosing an alarm type reads that alarm's register block and fills the enable, pickup,
 * dropout and delay fields. The auto phase sequence button writes one register while
 * Parameter.WriteCommand is raised. Static Parameter fields such as MeterModel, Meter_Connection
 * and iLanguage decide which branch runs and which language the message boxes use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        #region CheckedChanged event

        /// <summary>
        /// Exactly one of the four transformer-number combo boxes ends up enabled and visible, and
        /// that box is reset to its first entry. Text other than the four listed values changes
        /// nothing, so the previous box stays shown. Setting SelectedIndex to 0 needs the chosen
        /// box to hold at least one item; on an empty list WinForms throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void cboPowerSystem_value_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (this.cboPowerSystem_value.Text == "3P4W")
            {
                cboTransformerNumber3P4W_value.Enabled = true;
                cboTransformerNumber3P4W_value.Visible = true;
                cboTransformerNumber1P3W_value.Enabled = false;
                cboTransformerNumber1P3W_value.Visible = false;
                cboTransformerNumber1P2W_value.Enabled = false;
                cboTransformerNumber1P2W_value.Visible = false;
                cboTransformerNumber3P3W_value.Enabled = false;
                cboTransformerNumber3P3W_value.Visible = false;
                cboTransformerNumber3P4W_value.SelectedIndex = 0;
            }
            else if (cboPowerSystem_value.Text == "1P3W")
            {
                cboTransformerNumber3P4W_value.Enabled = false;
                cboTransformerNumber3P4W_value.Visible = false;
                cboTransformerNumber1P3W_value.Enabled = true;
                cboTransformerNumber1P3W_value.Visible = true;
                cboTransformerNumber1P2W_value.Enabled = false;
                cboTransformerNumber1P2W_value.Visible = false;
                cboTransformerNumber3P3W_value.Enabled = false;
                cboTransformerNumber3P3W_value.Visible = false;
                cboTransformerNumber1P3W_value.SelectedIndex = 0;
            }
            else if (cboPowerSystem_value.Text == "1P2W")
            {
                cboTransformerNumber3P4W_value.Enabled = false;
                cboTransformerNumber3P4W_value.Visible = false;
                cboTransformerNumber1P3W_value.Enabled = false;
                cboTransformerNumber1P3W_value.Visible = false;
                cboTransformerNumber1P2W_value.Enabled = true;
                cboTransformerNumber1P2W_value.Visible = true;
                cboTransformerNumber3P3W_value.Enabled = false;
                cboTransformerNumber3P3W_value.Visible = false;
                cboTransformerNumber1P2W_value.SelectedIndex = 0;
            }
            else if (cboPowerSystem_value.Text == "3P3W")
            {
                cboTransformerNumber3P4W_value.Enabled = false;
                cboTransformerNumber3P4W_value.Visible = false;
                cboTransformerNumber1P3W_value.Enabled = false;
                cboTransformerNumber1P3W_value.Visible = false;
                cboTransformerNumber1P2W_value.Enabled = false;
                cboTransformerNumber1P2W_value.Visible = false;
                cboTransformerNumber3P3W_value.Enabled = true;
                cboTransformerNumber3P3W_value.Visible = true;
                cboTransformerNumber3P3W_value.SelectedIndex = 0;
            }
        }
        // Register 18 goes to the transformer list of the chosen power system; 1P3W and 1P2W
        // have a fixed code.
        private void LoadTransformerNumber(ushort value)
        {
            // The ushort is used directly as an index, so it must be below the chosen box's item
            // count or WinForms throws ArgumentOutOfRangeException. For 3P3W the value goes to the
            // 3P3W list as well, and any other power system text leaves every box untouched.
            if (cboPowerSystem_value.Text == "3P4W") cboTransformerNumber3P4W_value.SelectedIndex = value;
            else if (cboPowerSystem_value.Text == "3P3W") cboTransformerNumber3P3W_value.SelectedIndex = value;
        }
        //change log Interval out of range
        private void dtpDataLogInterval_value_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // Only MeterModel 12 uses this branch, which allows at most one hour. The other models
            // use the three interval bands below.
            if (Parameter.MeterModel == 12)
            {
                int minutesInterval;
                // The picker text is read as "HH:MM" and turned into total minutes, e.g. "01:30"
                // gives 1*60+30 = 90. Text without a colon or with non-numeric parts throws from
                // Split indexing or Convert.ToInt32.
                minutesInterval = System.Convert.ToInt32(dtpDataLogInterval_value.Text.Split(':')[0]) * 60 + System.Convert.ToInt32(dtpDataLogInterval_value.Text.Split(':')[1]);
                //Disable
                if (minutesInterval == 0)
                {
                    lblDataLogMNP_value.Text = "0";
                    lblDataLogMRD_value.Text = "0";
                }
                else
                {
                    lblDataLogMNP_value.Text = "4";
                    lblDataLogMRD_value.Text = "7";
                }
                // The clamp runs after the labels are set, so for "01:30" the labels first show 4
                // and 7 and then the text is reset to "01:00", the largest interval this model
                // accepts.
                if (minutesInterval > 60)
                {
                    dtpDataLogInterval_value.Text = "01:00";
                }
            }
            else
            {
                int minutesInterval;
                minutesInterval = System.Convert.ToInt32(dtpDataLogInterval_value.Text.Split(':')[0]) * 60 + System.Convert.ToInt32(dtpDataLogInterval_value.Text.Split(':')[1]);
                // The bands are 0–59, 60–299 and 300 or more minutes. For example, "04:59" is 299
                // minutes and gives 17 and 31, while "05:00" is 300 minutes and gives 17 and 62.
                // The non-short-circuit & gives the same result as && here because both operands
                // are plain comparisons.
                if (minutesInterval <= 59)
                {
                    lblDataLogMNP_value.Text = "6";
                    lblDataLogMRD_value.Text = "7";
                }
                else if (minutesInterval >= 60 & minutesInterval <= 299)
                {
                    lblDataLogMNP_value.Text = "17";
                    lblDataLogMRD_value.Text = "31";
                }
                else if (minutesInterval >= 300)
                {
                    lblDataLogMNP_value.Text = "17";
                    lblDataLogMRD_value.Text = "62";
                }
            }
        }
        private void cboAlarmType1_value_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            //Modbus Alarm's address
            int iIndex;
            iIndex = cboAlarmType1_value.SelectedIndex;
            // Index 0 reads nothing from the meter and leaves every alarm field as it was.
            if (cboAlarmType1_value.SelectedIndex == 0)
            {
            }
            else
            {
                // The default start "1F" and length 7 apply to any index the switch does not list,
                // including -1 when nothing is selected. In that case the unit labels keep their
                // previous text. Each listed case sets the same unit on both the pickup and
                // dropout labels.
                string strStart = "1F";
                // A one-element array carries the register count to the read call. Only cases 28
                // and 29 shrink it to a single register.
                ushort[] AlarmLength=new ushort[] { 7 };
                switch (cboAlarmType1_value.SelectedIndex)
	            {
                    case 1:
                        strStart = "1F"; lblPickup_unit.Text="A";lblDropout_unit.Text="A"; break;
                    case 2:
                        strStart = "26"; lblPickup_unit.Text="A";lblDropout_unit.Text="A"; break;
                    case 3:
                        strStart = "2D"; lblPickup_unit.Text="A";lblDropout_unit.Text="A"; break;
                    case 4:
                        strStart = "34"; lblPickup_unit.Text="V";lblDropout_unit.Text="V"; break;
                    case 5:
                        strStart = "3B"; lblPickup_unit.Text="V";lblDropout_unit.Text="V"; break;
                    case 6:
                        strStart = "42"; lblPickup_unit.Text="V";lblDropout_unit.Text="V"; break;
                    case 7:
                        strStart = "49"; lblPickup_unit.Text="V";lblDropout_unit.Text="V"; break;
                    case 8:
                        strStart = "50"; lblPickup_unit.Text="%";lblDropout_unit.Text="%"; break;
                    case 9:
                        strStart = "57"; lblPickup_unit.Text="%";lblDropout_unit.Text="%"; break;
                    case 10:
                        strStart = "5E"; lblPickup_unit.Text="kW";lblDropout_unit.Text="kW"; break;
                    case 11:
                        strStart = "65"; lblPickup_unit.Text="kVAR";lblDropout_unit.Text="kVAR"; break;
                    case 12:
                        strStart = "6C"; lblPickup_unit.Text="kVA";lblDropout_unit.Text="kVA"; break;
                    case 13:
                        strStart = "73"; lblPickup_unit.Text="";lblDropout_unit.Text=""; break;
                    case 14:
                        strStart = "7A"; lblPickup_unit.Text="";lblDropout_unit.Text=""; break;
                    case 15:
                        strStart = "81"; lblPickup_unit.Text="";lblDropout_unit.Text=""; break;
                    case 16:
                        strStart = "88"; lblPickup_unit.Text="";lblDropout_unit.Text=""; break;
                    case 17:
                        strStart = "8F"; lblPickup_unit.Text="A";lblDropout_unit.Text="A"; break;
                    case 18:
                        strStart = "96"; lblPickup_unit.Text="kW";lblDropout_unit.Text="kW"; break;
                    case 19:
                        strStart = "9D"; lblPickup_unit.Text="kVAR";lblDropout_unit.Text="kVAR"; break;
                    case 20:
                        strStart = "A4"; lblPickup_unit.Text="kVA";lblDropout_unit.Text="kVA"; break;
                    case 21:
                        strStart = "AB"; lblPickup_unit.Text="Hz";lblDropout_unit.Text="Hz"; break;
                    case 22:
                        strStart = "B2"; lblPickup_unit.Text="Hz";lblDropout_unit.Text="Hz"; break;
                    case 23:
                        strStart = "B9"; lblPickup_unit.Text="%";lblDropout_unit.Text="%"; break;
                    case 24:
                        strStart = "C0"; lblPickup_unit.Text="%";lblDropout_unit.Text="%"; break;
                    case 25:
                        strStart = "C7"; lblPickup_unit.Text="";lblDropout_unit.Text=""; break;
                    case 26:
                        strStart = "CE"; lblPickup_unit.Text="kW/m^2";lblDropout_unit.Text="kW/m^2"; break;
                    case 27:
                        strStart = "D5"; lblPickup_unit.Text="kWh/m^2";lblDropout_unit.Text="kWh/m^2"; break;
                    case 28:
                        // Cases 28 and 29 sit at adjacent addresses, 0xDC and 0xDD, because each
                        // of them spans one register and not seven.
                        strStart = "DC"; lblPickup_unit.Text="";lblDropout_unit.Text=""; AlarmLength[0]=1; break;
                    case 29:
                        strStart = "DD"; lblPickup_unit.Text = ""; lblDropout_unit.Text = ""; AlarmLength[0] = 1; break;
                }
                // Reads AlarmLength[0] holding registers (function code 3) starting at the hex
                // address in strStart. Each alarm block is 7 registers wide, so consecutive starts
                // differ by 7, e.g. 0x1F + 7 = 0x26. Cases 28 and 29 read only one register.
                ushort[] AlarmValue = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(strStart, 16), AlarmLength);
                // The one-register alarms have no thresholds or delays, so their single value only
                // decides the enable checkbox.
                if ((this.cboAlarmType1_value.SelectedIndex == 28) || (this.cboAlarmType1_value.SelectedIndex == 29))
                {
                    if (AlarmValue[0] == 0)
                    {
                        this.chkAlarmEnable_value.Checked = false;
                    }
                    else
                    {
                        this.chkAlarmEnable_value.Checked = true;
                    }
                }
                else
                {
                    // In the 7-register block, register 0 is the enable flag and any nonzero value
                    // counts as enabled.
                    if (AlarmValue[0] == 0)
                    {
                        this.chkAlarmEnable_value.Checked = false;
                    }
                    else
                    {
                        this.chkAlarmEnable_value.Checked = true;
                    }
                    // The block is laid out as enable, pickup (registers 1–2), upper delay (3),
                    // dropout (4–5) and lower delay (6). Each float pair is passed to
                    // API.UShort2Float with the higher-indexed register first. NumericUpDown.Value
                    // throws ArgumentOutOfRangeException when a value falls outside the control's
                    // Minimum and Maximum. Convert.ToDecimal throws OverflowException for NaN,
                    // infinity or values too large for decimal.
                    this.nudPickup_value.Value = Convert.ToDecimal(API.UShort2Float(AlarmValue[2], AlarmValue[1]));
                    // Both time delays are raw register values copied straight into the controls
                    // with no scaling.
                    this.nudUpperTimeDelay_value.Value = AlarmValue[3];
                    this.nudDropout_value.Value = Convert.ToDecimal(API.UShort2Float(AlarmValue[5], AlarmValue[4]));
                    this.nudLowerTimeDelay_value.Value = AlarmValue[6];
                }
            }
        }
        private void chkPasswordEnable_value_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The password box is enabled exactly while the checkbox is checked.
            if (chkPasswordEnable_value.Checked)
            {
                txtPassword_value.Enabled = true;
            }
            else
            {
                txtPassword_value.Enabled = false;
            }
        }
        #endregion
        #region clickEvent

        private void buttonAutoPhaseSequece_Click(object sender, EventArgs e)
        {
            // Without a meter connection the click returns silently, with no message and no colour
            // change.
            if (!Parameter.Meter_Connection)
                return;

            // This clears a red background left by an earlier failed write before a new attempt
            // starts.
            groupBoxAutoPhaseSequence.BackColor = Color.WhiteSmoke;
            // WriteCommand is raised for the whole write and cleared in the finally block, whether
            // the write succeeds or throws.
            Parameter.WriteCommand = true;
            // Disabling the group blocks repeat clicks while the write is in progress. The finally
            // block turns it back on.
            groupBoxAutoPhaseSequence.Enabled = false;
            ushort[] DemandSet = new ushort[1];
            // A checked box writes 1 and an unchecked box writes 0.
            if (checkBoxAutoPhaseSequence.Checked)
                DemandSet[0] = Convert.ToUInt16("1");
            else
                DemandSet[0] = Convert.ToUInt16("0");

            try
            {
                // Modbus function code 6 writes a single holding register, here at address 0xE2
                // (226), with the one value in DemandSet.
                API.nModbus(Parameter.Meter_Station, 6, Convert.ToUInt16("00E2", 16), DemandSet);  // function code 6
                // LastStatus is only updated on success. The failure path logs the error but
                // leaves LastStatus unchanged.
                Parameter.LastStatus = "Set Auto Phase Sequence Success!";
                // iLanguage values 4 to 8 each pick one message text. Any other value sets the
                // status but shows no message box.
                if (Parameter.iLanguage == 4)
                    MessageBox.Show("Set Auto Phase Sequence Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else if (Parameter.iLanguage == 5)
                    MessageBox.Show("設定自動相序成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else if (Parameter.iLanguage == 6)
                    MessageBox.Show("设定自动相序成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else if (Parameter.iLanguage == 7)
                    MessageBox.Show("自動フェーズシーケンス成功を設定", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else if (Parameter.iLanguage == 8)
                    MessageBox.Show("ตั้งค่าความสำเร็จของลำดับเฟสอัตโนมัติ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The exception message is appended to the log text. The red background stays
                // until the next click resets it.
                API.Log(("Setting automatic phase sequence failed ") + ex.Message);
                this.groupBoxAutoPhaseSequence.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                    MessageBox.Show("Setting automatic phase sequence failed!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (Parameter.iLanguage == 5)
                    MessageBox.Show("設定自動相序失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (Parameter.iLanguage == 6)
                    MessageBox.Show("设定自动相序失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (Parameter.iLanguage == 7)
                    MessageBox.Show("自動フェーズシーケンスの設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (Parameter.iLanguage == 8)
                    MessageBox.Show("การตั้งค่าลำดับเฟสอัตโนมัติล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // This runs on both success and failure, so the flag never stays raised and the
                // group never stays disabled after the handler ends.
                Parameter.WriteCommand = false;
                this.groupBoxAutoPhaseSequence.Enabled = true;
            }
        }
        #endregion clickEvent

        #region Dispose
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose call releases the components container, and only when one
            // exists. base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion disposing
    }
}
