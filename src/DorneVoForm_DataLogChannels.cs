/*
 * Writes the meter's data log channel assignment. Each channel combo box's selected index becomes
 * one register value, and the values are written as a block starting at register 055B hex. The
 * write happens only when the interval register at 0501 hex reads back 0; otherwise a warning is
 * shown and nothing is written. During the write the settings group is disabled and
 * Parameter.WriteCommand is set, and the finally block restores both. Result messages appear only
 * for Parameter.iLanguage values 4 to 8.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        private void btnSetDataLogSetting_Click(object sender, EventArgs e)
        {
            // Without a meter connection the click does nothing and shows no message.
            if (!Parameter.Meter_Connection) return;
            ushort[] data = new ushort[1];
            ushort[] reData = null;
            // For this read, data[0] is the number of registers asked for, not a value. Function
            // code 3 is the Modbus holding-register read, so reData[0] is the interval held at
            // 0501 hex, the register the interval button writes.
            data[0] = 1;
            reData = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("0501", 16), data);
            // Any nonzero interval blocks the write, and the warning asks for 0:00 first. For an
            // iLanguage outside 4 to 8 the refusal shows nothing at all.
            if (reData[0] != 0)
            {
                if (Parameter.iLanguage == 4)
                    MessageBox.Show("Please set datalog's interval to 0:00 first!", "Warming", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 5)
                    MessageBox.Show("請先設定 Data Log 的間隔值為 0:00!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 6)
                    MessageBox.Show("请先设定 Data Log 的间隔值为 0:00!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 7)
                    MessageBox.Show("最初にデータログの間隔を0:00に設定してください", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 8)
                    MessageBox.Show("โปรดตั้งค่าช่วงเวลาของ Data Log ให้เป็น 0:00 ก่อน", "การเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The colour is reset first so that the red from an earlier failed write (set in
                // the catch below) does not carry into this attempt.
                grpDataStoreSetting.BackColor = Color.WhiteSmoke;
                Parameter.WriteCommand = true;
                grpDataStoreSetting.Enabled = false;

                int Num = 0;
                // Model 12 sends four channel slots and every other model sends seventeen. Slot
                // order follows the combo boxes: cboDSS01 goes to 055B hex, cboDSS02 to 055C hex,
                // and so on. Each value is the selected list index, which SaveDataLog later uses
                // as the channel code.
                if (Parameter.MeterModel == 12)
                {
                    data = new ushort[4];
                    data[Num++] = Convert.ToUInt16(cboDSS01_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS02_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS03_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS04_value.SelectedIndex);
                }
                else
                {
                    data = new ushort[17];
                    data[Num++] = Convert.ToUInt16(cboDSS01_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS02_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS03_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS04_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS05_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS06_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS07_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS08_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS09_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS10_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS11_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS12_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS13_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS14_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS15_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS16_value.SelectedIndex);
                    data[Num++] = Convert.ToUInt16(cboDSS17_value.SelectedIndex);
                }
                try
                {
                    // Function code 16 is the Modbus write of multiple registers. SaveDataLog
                    // reads this block back from 055B hex, stops at the first zero and builds its
                    // CSV columns in this order, so picking the first list entry (index 0) ends
                    // the channel list there.
                    API.nModbus(Parameter.Meter_Station, 16, Convert.ToUInt16("055B", 16), data);
                    Parameter.LastStatus = "Set Data Log Store Setting Success!";
                    if (Parameter.iLanguage == 4){
                        MessageBox.Show("Set Data Log Store Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 5){
                        MessageBox.Show("設定Data Log成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 6){
                        MessageBox.Show("设定Data Log成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 7){
                        MessageBox.Show("データログを正常に設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 8){
                        MessageBox.Show("ตั้งค่า Data Log สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the write is logged with its message and turns the group
                    // red. The next click resets the colour.
                    API.Log("Set Data Log Store Setting fail. " + ex.Message);
                    grpDataStoreSetting.BackColor = Color.Red;
                    if (Parameter.iLanguage == 4){
                        MessageBox.Show("Set Data Log Store fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 5){
                        MessageBox.Show("設定Data Log失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 6){
                        MessageBox.Show("设定Data Log失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 7){
                        MessageBox.Show("データログの設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 8){
                        MessageBox.Show("การตั้งค่าบันทึกข้อมูลล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Runs whether the write succeeded or threw, re-enabling the group and
                    // clearing the WriteCommand flag set before the values were gathered.
                    Parameter.WriteCommand = false;
                    grpDataStoreSetting.Enabled = true;
                }
            }
        }
    }
}
