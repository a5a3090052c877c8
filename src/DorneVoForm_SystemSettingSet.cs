/*
 * Writes meter settings from the form's setting groups to the connected meter through API.nModbus,
 * with one Click handler per group: communication, date and time, transformer ratio, system and
 * demand. Each handler returns at once unless Parameter.Meter_Connection is set. It raises the
 * shared Parameter.WriteCommand flag, disables its group box and performs the writes. It then
 * records Parameter.LastStatus and shows a localized dialog. On any exception it logs the message
 * and paints the group red, and its finally block re-enables the group and clears WriteCommand.
 * Where Parameter.MeterMode is 1, settings go out one register at a time with function code 6;
 * otherwise they are packed into one function-code-16 block write.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Sends the serial settings and station number, then changes the local serial port to
        /// match, because the meter starts answering with the new settings once they are written.
        /// </summary>
        private void btnCommuncationSet_Click(object sender, EventArgs e)
        {
            // Returning here happens before WriteCommand is raised or the group is disabled, so
            // neither the flags nor the UI change when no meter is connected.
            if (!Parameter.Meter_Connection) return;

            // Clears any red left by an earlier failed attempt, so the colour shows only the
            // result of this attempt.
            grpCommunication.BackColor = Color.WhiteSmoke;

            // Stays true from here until the finally block below, so other code that reads this
            // shared flag sees a write in progress for the whole sequence.
            Parameter.WriteCommand = true;
            grpCommunication.Enabled = false;


            // This one-element buffer is reused for every single-register write in the MeterMode 1
            // branch and is replaced by a longer array in the block-write branch.
            UInt16[] iTemp = new UInt16[1];

            try
            {
                // One register per call: after each write that changes the link, the local port is
                // reconfigured and reopened, so the next request is sent with settings the meter
                // now expects.
                if (Parameter.MeterMode == 1)
                {
                    // The combo's index, not its text, is what the meter receives. An index of -1
                    // (nothing selected) makes Convert.ToUInt16 throw OverflowException, which
                    // ends in the catch block.
                    iTemp[0] = Convert.ToUInt16(cboBaudRate_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 22, iTemp);
                    // The local port takes the combo's displayed text as the baud number, while
                    // the meter receives the index. The two stay in step only if the list order
                    // matches the meter's own table.
                    Parameter.myserialport.BaudRate = Convert.ToInt32(cboBaudRate_value.Text);

                    // Meter_Connection is false while the port is closed and reopened, so any
                    // check of the flag, like the ones at the top of these handlers, sees the link
                    // as down during the switch.
                    Parameter.Meter_Connection = false;
                    Parameter.myserialport.Close();
                    Thread.Sleep(50);
                    // The port is reopened only when ConnectModeCOM is set; the connection flag is
                    // set back to true either way.
                    if (Parameter.ConnectModeCOM) API.SerialPort_ConnectTest();
                    Parameter.Meter_Connection = true;

                    iTemp[0] = Convert.ToUInt16(cboMode_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 23, iTemp);

                    // A mode text other than RTU or ASCII, in any letter case, leaves
                    // SerialModeRTU at its previous value.
                    if (cboMode_value.Text.ToUpper() == "RTU")
                        Parameter.SerialModeRTU = true;
                    else if (cboMode_value.Text.ToUpper() == "ASCII")
                        Parameter.SerialModeRTU = false;

                    Parameter.Meter_Connection = false;
                    Parameter.myserialport.Close();
                    Thread.Sleep(50);
                    if (Parameter.ConnectModeCOM) API.SerialPort_ConnectTest();
                    Parameter.Meter_Connection = true;

                    iTemp[0] = Convert.ToUInt16(cboDataBit_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 24, iTemp);
                    // DataBits is taken from the combo text, the same way as the baud rate above.
                    Parameter.myserialport.DataBits = Convert.ToInt32(cboDataBit_value.Text);

                    Parameter.Meter_Connection = false;
                    Parameter.myserialport.Close();
                    Thread.Sleep(50);
                    if (Parameter.ConnectModeCOM) API.SerialPort_ConnectTest();
                    Parameter.Meter_Connection = true;

                    iTemp[0] = Convert.ToUInt16(cboParity_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 25, iTemp);
                    // Indexes 0, 1 and 2 map to None, Even and Odd. Any other index leaves the
                    // port's parity unchanged, although the index has already been written to the
                    // meter.
                    if (cboParity_value.SelectedIndex == 0)
                        Parameter.myserialport.Parity = System.IO.Ports.Parity.None;
                    else if (cboParity_value.SelectedIndex == 1)
                        Parameter.myserialport.Parity = System.IO.Ports.Parity.Even;
                    else if (cboParity_value.SelectedIndex == 2)
                        Parameter.myserialport.Parity = System.IO.Ports.Parity.Odd;

                    Parameter.Meter_Connection = false;
                    Parameter.myserialport.Close();
                    Thread.Sleep(50);
                    if (Parameter.ConnectModeCOM) API.SerialPort_ConnectTest();
                    Parameter.Meter_Connection = true;

                    iTemp[0] = Convert.ToUInt16(cboStopBit_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 26, iTemp);
                    // Only indexes 0 and 1 (One and Two stop bits) change the port. Other indexes
                    // leave it as it was.
                    if (cboStopBit_value.SelectedIndex == 0)
                        Parameter.myserialport.StopBits = System.IO.Ports.StopBits.One;
                    else if (cboStopBit_value.SelectedIndex == 1)
                        Parameter.myserialport.StopBits = System.IO.Ports.StopBits.Two;

                    Parameter.Meter_Connection = false;
                    Parameter.myserialport.Close();
                    Thread.Sleep(50);
                    if (Parameter.ConnectModeCOM) API.SerialPort_ConnectTest();
                    Parameter.Meter_Connection = true;

                    // This write is still addressed to the old station number. Only after it
                    // succeeds does Meter_Station take the new value, so every later request
                    // reaches the meter at its new address.
                    iTemp[0] = Convert.ToUInt16(nudStation_value.Value);
                    API.nModbus(Parameter.Meter_Station, 6, 27, iTemp);
                    // Convert.ToByte throws OverflowException for station values above 255, after
                    // the meter has already accepted register 27.
                    Parameter.Meter_Station = Convert.ToByte(nudStation_value.Value);
                    // For model 5 below version 10007 the third address box mirrors the station
                    // number.
                    if (Parameter.MeterModel == 5)
                    {
                        if (Parameter.MeterVersion < 10007)
                        {
                            txtIP3_value.Text = Parameter.Meter_Station.ToString();
                        }
                    }
                }
                else
                {
                    // Each setting becomes four hex digits and each group of four is parsed back
                    // into a ushort, so the values reach the meter unchanged, in order. For
                    // example, indexes 3,0,1,0,0 and station 1 give "0003000000010000" +
                    // "00000001", which becomes [3,0,1,0,0,1].
                    String stemp = Convert.ToString(cboBaudRate_value.SelectedIndex, 16).PadLeft(4, '0');
                    stemp += Convert.ToString(cboMode_value.SelectedIndex, 16).PadLeft(4, '0');
                    stemp += Convert.ToString(cboDataBit_value.SelectedIndex, 16).PadLeft(4, '0');
                    stemp += Convert.ToString(cboParity_value.SelectedIndex, 16).PadLeft(4, '0');
                    stemp += Convert.ToString(cboStopBit_value.SelectedIndex, 16).PadLeft(4, '0');
                    stemp += Convert.ToString(Convert.ToUInt16(nudStation_value.Value), 16).PadLeft(4, '0');

                    // Six settings of four characters give 24 characters, so six words, all
                    // written by one block call starting at register 22.
                    iTemp = new ushort[stemp.Length / 4];
                    for (int i = 0; i < stemp.Length; i += 4)
                    {
                        iTemp[i / 4] = Convert.ToUInt16(stemp.Substring(i, 4), 16);
                    }

                    // The whole block is written while the port still uses the old settings. The
                    // local port is then changed once instead of after each register.
                    API.nModbus(Parameter.Meter_Station, 16, 22, iTemp);

                    // The port is closed before its settings change and reopened only after all of
                    // them and the station number are updated.
                    Parameter.Meter_Connection = false;
                    Parameter.myserialport.Close();

                    Parameter.myserialport.BaudRate = Convert.ToInt32(cboBaudRate_value.Text);

                    if (cboMode_value.Text.ToUpper() == "RTU")
                        Parameter.SerialModeRTU = true;
                    else if (cboMode_value.Text.ToUpper() == "ASCII")
                        Parameter.SerialModeRTU = false;

                    Parameter.myserialport.DataBits = Convert.ToInt32(cboDataBit_value.Text);

                    if (cboParity_value.SelectedIndex == 0)
                        Parameter.myserialport.Parity = System.IO.Ports.Parity.None;
                    else if (cboParity_value.SelectedIndex == 1)
                        Parameter.myserialport.Parity = System.IO.Ports.Parity.Even;
                    else if (cboParity_value.SelectedIndex == 2)
                        Parameter.myserialport.Parity = System.IO.Ports.Parity.Odd;

                    if (cboStopBit_value.SelectedIndex == 0)
                        Parameter.myserialport.StopBits = System.IO.Ports.StopBits.One;
                    else if (cboStopBit_value.SelectedIndex == 1)
                        Parameter.myserialport.StopBits = System.IO.Ports.StopBits.Two;

                    Parameter.Meter_Station = Convert.ToByte(nudStation_value.Value);
                    if (Parameter.MeterModel == 5)
                    {
                        if (Parameter.MeterVersion < 10007)
                        {
                            txtIP3_value.Text = Parameter.Meter_Station.ToString();
                        }
                    }
                    // As in the single-register branch, the port is reopened only when
                    // ConnectModeCOM is set, but the connection flag is set to true regardless.
                    if (Parameter.ConnectModeCOM) API.SerialPort_ConnectTest();
                    Parameter.Meter_Connection = true;
                }

                // The fourth address box mirrors the new station number on both branches.
                txtIP4_value.Text = nudStation_value.Value.ToString();

                // LastStatus is set for every language value, but a dialog appears only for
                // iLanguage 4 to 8; any other value shows nothing.
                Parameter.LastStatus = "Set Communcation Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Communcation Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定通訊成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定通讯成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("コミュニケーションの成功を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("กำหนดความสำเร็จในการสื่อสาร", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Registers written before the failure keep their new values, and nothing is
                // rolled back. In the MeterMode 1 branch the local port may already be partly
                // switched.
                API.Log("Set Communcation fail. " + ex.Message);
                grpCommunication.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Communcation fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定通訊失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定通讯失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("通信障害を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าความล้มเหลวในการสื่อสาร", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs on success and on failure alike, so the group is always usable again and
                // WriteCommand never stays set after the handler ends.
                grpCommunication.Enabled = true;
                Parameter.WriteCommand = false;
            }
        }

        /// <summary>
        /// Writes a clock value to the meter as four words, each holding two byte-sized fields.
        /// </summary>
        private void btnDateTimeSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;

            grpDateTime.BackColor = Color.WhiteSmoke;

            Parameter.WriteCommand = true;
            grpDateTime.Enabled = false;

            UInt16[] iTemp = new UInt16[1];

            try
            {
                // The PC's current time is sent unless the manual option is checked, in which case
                // the picker's value is used.
                DateTime dtTemp = DateTime.Now;
                if (rdoDateTimeManual_value.Checked)
                    dtTemp = dtpTPDateTime_value.Value;

                if (Parameter.MeterMode == 1)
                {
                    // The year offset from 2000 goes in the high byte and the month in the low
                    // byte, because two two-digit hex strings joined and parsed as hex form one
                    // 16-bit word. Month 3 with offset 24 gives "18"+"03", which is 0x1803.
                    String strTemp = Convert.ToString(dtTemp.Year - 2000, 16).PadLeft(2, '0') + Convert.ToString(dtTemp.Month, 16).PadLeft(2, '0');

                    iTemp[0] = Convert.ToUInt16(strTemp, 16);
                    API.nModbus(Parameter.Meter_Station, 6, 1, iTemp);

                    // DayOfWeek runs from Sunday = 0, so adding 1 gives 1 to 7. Day 15 on a Monday
                    // gives "0f"+"02", which is 0x0F02.
                    strTemp = Convert.ToString(dtTemp.Day, 16).PadLeft(2, '0') + Convert.ToString(1 + (int)dtTemp.DayOfWeek, 16).PadLeft(2, '0');
                    iTemp[0] = Convert.ToUInt16(strTemp, 16);

                    API.nModbus(Parameter.Meter_Station, 6, 2, iTemp);

                    // Hour 14, minute 30 gives "0e"+"1e", which is 0x0E1E.
                    strTemp = Convert.ToString(dtTemp.Hour, 16).PadLeft(2, '0') + Convert.ToString(dtTemp.Minute, 16).PadLeft(2, '0');

                    iTemp[0] = Convert.ToUInt16(strTemp, 16);
                    API.nModbus(Parameter.Meter_Station, 6, 3, iTemp);

                    // Seconds are padded to four digits, so they fill the low byte and the high
                    // byte is zero. 45 seconds gives "002d", which is 0x002D.
                    strTemp = Convert.ToString(dtTemp.Second, 16).PadLeft(4, '0');

                    iTemp[0] = Convert.ToUInt16(strTemp, 16);
                    API.nModbus(Parameter.Meter_Station, 6, 4, iTemp);
                }
                else
                {
                    // The same four words are built as one 16-character string and split back into
                    // words, in the same order as the single writes.
                    String strTemp = Convert.ToString(dtTemp.Year - 2000, 16).PadLeft(2, '0') +
                                     Convert.ToString(dtTemp.Month, 16).PadLeft(2, '0');
                    strTemp += Convert.ToString(dtTemp.Day, 16).PadLeft(2, '0') +
                               Convert.ToString(1 + (int)dtTemp.DayOfWeek, 16).PadLeft(2, '0');
                    strTemp += Convert.ToString(dtTemp.Hour, 16).PadLeft(2, '0') +
                               Convert.ToString(dtTemp.Minute, 16).PadLeft(2, '0');
                    strTemp += Convert.ToString(dtTemp.Second, 16).PadLeft(4, '0');

                    // 16 characters divided by 4 give four words, written by one block call
                    // starting at register 1.
                    iTemp = new ushort[strTemp.Length / 4];
                    for (int i = 0; i < strTemp.Length; i += 4)
                    {
                        iTemp[i / 4] = Convert.ToUInt16(strTemp.Substring(i, 4), 16);
                    }

                    API.nModbus(Parameter.Meter_Station, 16, 1, iTemp);
                }

                Parameter.LastStatus = "Set Date Time Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Date Time Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定日期時間成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定日期时间成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("日付と時刻の設定に成功しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งวันที่และเวลาสำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                API.Log("Set Date Time fail. " + ex.Message);
                grpDateTime.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Date Time fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定日期時間失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定日期时间失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("日付と時刻の設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ไม่สามารถตั้งวันที่และเวลา", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                Parameter.WriteCommand = false;
                grpDateTime.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the two CT values and the two PT values to registers 14 to 17.
        /// </summary>
        private void btnTransformerSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;

            grpTransformerRatio.BackColor = Color.WhiteSmoke;

            Parameter.WriteCommand = true;
            grpTransformerRatio.Enabled = false;

            UInt16[] iTemp = new UInt16[1];

            try
            {
                if (Parameter.MeterMode == 1)
                {
                    // NumericUpDown.Value is a decimal. Convert.ToUInt16 rounds any fraction to
                    // the nearest integer (halves to even) and throws OverflowException outside 0
                    // to 65535.
                    iTemp[0] = Convert.ToUInt16(nudCT1_value.Value);
                    API.nModbus(Parameter.Meter_Station, 6, 14, iTemp);

                    // For CT2 the combo index is sent rather than a number typed by the user.
                    iTemp[0] = Convert.ToUInt16(cboCT2_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 15, iTemp);

                    iTemp[0] = Convert.ToUInt16(nudPT1_value.Value);
                    API.nModbus(Parameter.Meter_Station, 6, 16, iTemp);

                    iTemp[0] = Convert.ToUInt16(nudPT2_value.Value);
                    API.nModbus(Parameter.Meter_Station, 6, 17, iTemp);
                }
                else
                {
                    // Four values of four hex digits make four words, written in one block call
                    // starting at register 14.
                    String stemp = Convert.ToString(Convert.ToUInt16(nudCT1_value.Value), 16).PadLeft(4, '0');
                    stemp += Convert.ToString(Convert.ToUInt16(cboCT2_value.SelectedIndex), 16).PadLeft(4, '0');
                    stemp += Convert.ToString(Convert.ToUInt16(nudPT1_value.Value), 16).PadLeft(4, '0');
                    stemp += Convert.ToString(Convert.ToUInt16(nudPT2_value.Value), 16).PadLeft(4, '0');

                    iTemp = new ushort[stemp.Length / 4];
                    for (int i = 0; i < stemp.Length; i += 4)
                    {
                        iTemp[i / 4] = Convert.ToUInt16(stemp.Substring(i, 4), 16);
                    }

                    API.nModbus(Parameter.Meter_Station, 16, 14, iTemp);
                }

                Parameter.LastStatus = "Set Transformer Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Transformer Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定變比器成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定变比器成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("比率コンバータを正常に設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าตัวแปลงสัญญาณสำเร็จแล้ว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                API.Log("Set Transformer fail. " + ex.Message);
                grpTransformerRatio.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Transformer fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定變比器失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定变比器失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("比コンバータの設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การตั้งค่าตัวแปลงอัตราส่วนล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                Parameter.WriteCommand = false;
                grpTransformerRatio.Enabled = true;
            }
        }

        /// <summary>
        /// Sends power-system settings on every model and display settings only on some models,
        /// always with single-register writes whatever MeterMode is.
        /// </summary>
        private void btnSystemSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;

            grpSystemSet.BackColor = Color.WhiteSmoke;

            Parameter.WriteCommand = true;
            grpSystemSet.Enabled = false;

            UInt16[] iTemp = new UInt16[1];

            try
            {
                // Phase rotation is written only for models 1, 3 and 7.
                if (Parameter.MeterModel == 1 || Parameter.MeterModel == 3 || Parameter.MeterModel == 7)
                {
                    iTemp[0] = Convert.ToUInt16(cboRotation_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 12, iTemp);
                }

                iTemp[0] = Convert.ToUInt16(cboPowerSystem_value.SelectedIndex);
                API.nModbus(Parameter.Meter_Station, 6, 13, iTemp);

                // Register 18 takes the transformer-count index for 3P4W or 3P3W, or the fixed
                // value 3 for 1P3W and 6 for 1P2W. If the text matches none of these, iTemp still
                // holds the power-system index from the previous write, and that value is sent.
                if (cboPowerSystem_value.Text == "3P4W")
                {
                    iTemp[0] = Convert.ToUInt16(cboTransformerNumber3P4W_value.SelectedIndex);
                }
                else if (cboPowerSystem_value.Text == "1P3W")
                {
                    iTemp[0] = 3;
                }
                else if (cboPowerSystem_value.Text == "1P2W")
                {
                    iTemp[0] = 6;
                }
                else if (cboPowerSystem_value.Text == "3P3W")
                {
                    iTemp[0] = Convert.ToUInt16(cboTransformerNumber3P3W_value.SelectedIndex);
                }
                API.nModbus(Parameter.Meter_Station, 6, 18, iTemp);

                // Language, timeout and backlight are written only for models 1 and 7.
                if (Parameter.MeterModel == 1 || Parameter.MeterModel == 7)
                {
                    iTemp[0] = Convert.ToUInt16(cboLanguage_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 19, iTemp);

                    // Non-numeric or out-of-range timeout text throws here. Registers 12, 13, 18
                    // and 19 have already been written by then.
                    iTemp[0] = Convert.ToUInt16(txtTimeout_value.Text);
                    API.nModbus(Parameter.Meter_Station, 6, 20, iTemp);

                    iTemp[0] = Convert.ToUInt16(cboBacklight_value.SelectedIndex);
                    API.nModbus(Parameter.Meter_Station, 6, 21, iTemp);
                }

                Parameter.LastStatus = "Set System Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set System Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定系統成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定系统成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("システムを成功させるように設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งระบบให้สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                API.Log("Set System fail. " + ex.Message);
                grpSystemSet.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set System fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定系統失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定系统失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("システムの設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ระบบการตั้งค่าล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                Parameter.WriteCommand = false;
                grpSystemSet.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the demand method and the demand interval as two single registers.
        /// </summary>
        private void btnDemandSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;

            grpDemand.BackColor = Color.WhiteSmoke;

            Parameter.WriteCommand = true;
            grpDemand.Enabled = false;

            UInt16[] iTemp = new UInt16[1];

            try
            {
                iTemp[0] = Convert.ToUInt16(cboDemandMethod_value.SelectedIndex);
                API.nModbus(Parameter.Meter_Station, 6, 29, iTemp);

                // If the interval text fails to parse, register 29 has already taken the new
                // method and the catch block reports the whole set as failed.
                iTemp[0] = Convert.ToUInt16(txtDemandInterval_value.Text);
                API.nModbus(Parameter.Meter_Station, 6, 30, iTemp);

                Parameter.LastStatus = "Set Demand Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Demand Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定需量成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定需量成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("要求を正常に設定", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("กำหนดความต้องการได้สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                API.Log("Set Demand fail. " + ex.Message);
                grpDemand.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Demand fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定需量失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定需量失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("需要の失敗を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การตั้งค่าความต้องการล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                Parameter.WriteCommand = false;
                grpDemand.Enabled = true;
            }
        }

    }
}
