/*
 * Writes the data log interval to the single register 0501 hex using function code 6, the Modbus
 * single-register write. In MeterMode 1 the value is the interval combo box's index; in any other
 * mode it is the picker's minutes and seconds packed into one word. The outcome is judged by
 * Parameter.SetDataLogIntervalError, which this method only reads and resets to false, so that
 * flag has to be set before the check that follows the write. For the whole attempt the group is
 * disabled and WriteCommand and PressDataLogInterval are held true; the finally block restores all
 * three.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        private void btnDataLogIntervalSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;
            // Stays true through the write and any message box, and is cleared only in the finally
            // block.
            Parameter.PressDataLogInterval = true;
            // Clears the red left by an earlier failure before this attempt.
            grpDataLogInterval.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            grpDataLogInterval.Enabled = false;
            ushort[] data = new ushort[1];
            try
            {
                ushort addr = Convert.ToUInt16("0501", 16);
                if (Parameter.MeterMode == 1)//總電模式
                {
                    // The combo index is sent as is. In MeterMode 1, SaveDataLog reads this
                    // register back: it treats 0 as logging not enabled, maps 1 to 5 to a number
                    // of records per day, and rejects anything else.
                    data[0] = Convert.ToUInt16(cbBDataLogInterval.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, addr, data);
                }
                else
                {
                    // Minute and second each become two hex digits, and the four digits are then
                    // parsed as hex. This puts minutes in the high byte and seconds in the low
                    // byte: 12 min 30 s gives "0C" + "1E" = 0x0C1E = 3102.
                    data[0] = Convert.ToUInt16(Convert.ToString(dtpDataLogInterval_value.Value.Minute, 16).PadLeft(2, '0') +
                        Convert.ToString(dtpDataLogInterval_value.Value.Second, 16).PadLeft(2, '0'), 16);
                    API.nModbus(Parameter.Meter_Station, 6, addr, data);
                }

                // A normal return from nModbus is not enough for success; only the error flag
                // decides which message appears.
                if (!Parameter.SetDataLogIntervalError)
                {
                    Parameter.LastStatus = "Set Data Log Interval Success!";
                    if (Parameter.iLanguage == 4){
                        MessageBox.Show("Set Data Log Interval Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 5){
                        MessageBox.Show("設定儲存間隔成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 6){
                        MessageBox.Show("设定储存间隔成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 7){
                        MessageBox.Show("保存間隔を正常に設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        MessageBox.Show("ตั้งค่าช่วงเวลาการเก็บข้อมูลสำเร็จแล้ว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    API.Log("Set Data Log Interval fail.");
                    grpDataLogInterval.BackColor = Color.Red;
                    // Model 12 gets a general failure text, and other models get a text stating
                    // the accepted range of 5 seconds to 60 minutes. In both branches the Japanese
                    // and Thai texts are the same general failure.
                    if (Parameter.MeterModel == 12)
                    {
                        if (Parameter.iLanguage == 4){
                            MessageBox.Show("The storage interval setting is failed", "saving error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 5){
                            MessageBox.Show("儲存區間設定失敗", "設定錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 6){
                            MessageBox.Show("储存区间设定失敗", "设定错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 7){
                            MessageBox.Show("保存間隔の設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 8)
                        {
                            MessageBox.Show("ไม่สามารถกำหนดช่วงเวลาในการจัดเก็บ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        if (Parameter.iLanguage == 4){
                            MessageBox.Show("The storage interval setting is over the settable range, and the settable range is: 5 seconds to 60 minutes.", "saving error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 5){
                            MessageBox.Show("儲存區間設定超過可設定範圍，可設定範圍：5秒 ~ 60分", "設定錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 6){
                            MessageBox.Show("储存区间设定超过可设定范围，可设定范围：5秒 ~ 60分", "设定错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 7){
                            MessageBox.Show("保存間隔の設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 8)
                        {
                            MessageBox.Show("ไม่สามารถกำหนดช่วงเวลาในการจัดเก็บ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                        
                    // Cleared here so that the next attempt is not judged by this failure.
                    Parameter.SetDataLogIntervalError = false;
                }
            }
            catch (Exception ex)
            {
                // A write that fails, or an interval that can't be converted, is reported like a
                // refused one.
                API.Log("Set Data Log Interval fail. " + ex.Message);
                grpDataLogInterval.BackColor = Color.Red;
                Parameter.SetDataLogIntervalError = false;
                if (Parameter.iLanguage == 4){
                    MessageBox.Show("The storage interval setting is failed", "saving error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5){
                    MessageBox.Show("儲存區間設定失敗", "設定錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6){
                    MessageBox.Show("储存区间设定失敗", "设定错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7){
                    MessageBox.Show("保存間隔の設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ไม่สามารถกำหนดช่วงเวลาในการจัดเก็บ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs after success, refusal or exception alike, so the group is enabled again
                // and both flags drop back to false.
                Parameter.WriteCommand = false;
                grpDataLogInterval.Enabled = true;
                Parameter.PressDataLogInterval = false;
            }
        }
    }
}
