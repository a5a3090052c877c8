/*
 * Click handlers that send settings from this form's controls to the meter at
 * Parameter.Meter_Station through API.nModbus. They use Modbus function codes 3 (read), 6
 * (single-register write) and 16 (multi-register write). Each handler returns at once when
 * Parameter.Meter_Connection is false. Otherwise it clears its group box colour, sets
 * Parameter.WriteCommand and disables the group, then does its reads and writes inside a try.
 * Success sets Parameter.LastStatus, and for iLanguage 4 through 8 it also shows a dialog in that
 * language; an exception is logged and usually paints the group red. A finally block always clears
 * WriteCommand and re-enables the group. The DO1 handler reads the relay mode that
 * btnDIDOSet_Click writes, so that handler's output decides whether DO1 can be toggled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Writes the chosen reset option to register 0x001C after a confirmation. The selected
        /// index itself is the value sent, so the third entry (index 2) writes 2.
        /// </summary>
        private void btnResetSet_Click(object sender, EventArgs e)
        {
            // Without a connection this returns before any UI change, so WriteCommand is never
            // raised and the group stays enabled.
            if (!Parameter.Meter_Connection) return;

            // Clears any red left by an earlier failed attempt; the catch paints it red again if
            // this attempt fails.
            grpMeterReset.BackColor = Color.WhiteSmoke;
            // WriteCommand stays true from here until finally, covering every dialog and write
            // below. Disabling the group keeps its controls unusable meanwhile.
            Parameter.WriteCommand = true;
            grpMeterReset.Enabled = false;
            UInt16[] Value = new UInt16[1];

            try
            {
                // The value comes from the first visible combo, checked in the order 3, 2, 1. A
                // visible combo with no selection (-1) aborts, and finally still restores the flag
                // and group. If none is visible, Value[0] stays 0.
                if (cboReset3_value.Visible) {
                    if (cboReset3_value.SelectedIndex == -1) return;
                    Value[0] = Convert.ToUInt16(cboReset3_value.SelectedIndex);
                } else if (cboReset2_value.Visible)
                {
                    if (cboReset2_value.SelectedIndex == -1) return;
                    Value[0] = Convert.ToUInt16(cboReset2_value.SelectedIndex);
                } else if(cboReset1_value.Visible)
                {
                    if (cboReset1_value.SelectedIndex == -1) return;
                    Value[0] = Convert.ToUInt16(cboReset1_value.SelectedIndex);
                }

                // Starts as Yes, so an iLanguage outside 4 through 8 shows no confirmation and the
                // write goes ahead.
                DialogResult dr = DialogResult.Yes;

                // Each language branch checks the combos in the order 1, 2, 3 and appends the
                // visible combo's display text to the prompt.
                if (Parameter.iLanguage == 4)
                {
                    if (cboReset1_value.Visible)
                        dr = MessageBox.Show("Are you sure to reset the " + cboReset1_value.Text, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset2_value.Visible)
                        dr = MessageBox.Show("Are you sure to reset the " + cboReset2_value.Text, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset3_value.Visible)
                        dr = MessageBox.Show("Are you sure to reset the " + cboReset3_value.Text, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else if (Parameter.iLanguage == 5)
                {
                    if (cboReset1_value.Visible)
                        dr = MessageBox.Show("是否要重置" + cboReset1_value.Text, "資訊", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset2_value.Visible)
                        dr = MessageBox.Show("是否要重置" + cboReset2_value.Text, "資訊", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset3_value.Visible)
                        dr = MessageBox.Show("是否要重置" + cboReset3_value.Text, "資訊", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else if (Parameter.iLanguage == 6)
                {
                    if (cboReset1_value.Visible)
                        dr = MessageBox.Show("是否要重置" + cboReset1_value.Text, "资讯", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset2_value.Visible)
                        dr = MessageBox.Show("是否要重置" + cboReset2_value.Text, "资讯", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset3_value.Visible)
                        dr = MessageBox.Show("是否要重置" + cboReset3_value.Text, "资讯", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else if (Parameter.iLanguage == 7)
                {
                    if (cboReset1_value.Visible)
                        dr = MessageBox.Show("リセットしますか" + cboReset1_value.Text, "情報", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset2_value.Visible)
                        dr = MessageBox.Show("リセットしますか" + cboReset2_value.Text, "情報", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset3_value.Visible)
                        dr = MessageBox.Show("リセットしますか" + cboReset3_value.Text, "情報", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else if (Parameter.iLanguage == 8)
                {
                    if (cboReset1_value.Visible)
                        dr = MessageBox.Show("คุณต้องการตั้งค่าใหม่หรือไม่" + cboReset1_value.Text, "ข้อมูล", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset2_value.Visible)
                        dr = MessageBox.Show("คุณต้องการตั้งค่าใหม่หรือไม่" + cboReset2_value.Text, "ข้อมูล", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (cboReset3_value.Visible)
                        dr = MessageBox.Show("คุณต้องการตั้งค่าใหม่หรือไม่" + cboReset3_value.Text, "ข้อมูล", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                // Only an explicit No cancels; the return still passes through finally.
                if (dr == DialogResult.No) return;

                // Function code 6 writes the single word. An exception here skips the status text
                // and success dialog and goes to catch.
                API.nModbus(Parameter.Meter_Station, 6, 0x001C, Value);
                // The status text is set for every language, but a success dialog appears only for
                // iLanguage 4 through 8.
                Parameter.LastStatus = "Set Reset Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Reset Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定電表重置成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定电表重置成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("メーターをリセットして正常にリセットする", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่ามิเตอร์ให้ตั้งค่าใหม่ได้สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // The exception text is logged. The red group colour stays until the next click
                // resets it at the top.
                API.Log("Set Reset fail. " + ex.Message);
                grpMeterReset.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Reset fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定電表重置失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定电表重置失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("メーターリセットの設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่ารีเซ็ตเมตรไม่สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs on every exit: success, early return, No answer or exception.
                Parameter.WriteCommand = false;
                grpMeterReset.Enabled = true;
            }
        }

        /// <summary>
        /// Writes one alarm block. In the address-computed list, each alarm takes 7 consecutive
        /// registers: enable, pickup float (2 words), upper delay, dropout float (2 words) and
        /// lower delay.
        /// </summary>
        private void btnAlarmSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;

            grpAlarm.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            grpAlarm.Enabled = false;
            UInt16[] Value = new UInt16[1];

            try
            {
                // Index 0 or no selection (-1) aborts before any write. Only the first visible
                // combo is checked.
                if (cboAlarmType1_value.Visible)
                {
                    if (cboAlarmType1_value.SelectedIndex < 1) return;
                } else if(cboAlarmType_value.Visible)
                {
                    if (cboAlarmType_value.SelectedIndex < 1) return;
                }

                if (cboAlarmType1_value.Visible)
                {

                    // The block start is (index − 1) × 7 + 0x1F; the hex string round trip leaves
                    // the number unchanged. For index 3 this gives 2 × 7 + 31 = 45 (0x2D).
                    UInt16 iAddress = Convert.ToUInt16(Convert.ToString((cboAlarmType1_value.SelectedIndex - 1) * 7 + 0x001F, 16), 16);
                    // Index 29 first computes 28 × 7 + 31 = 227 (0xE3), then subtracts 6 to get
                    // 221 (0xDD).
                    if (cboAlarmType1_value.SelectedIndex == 29) iAddress = (UInt16)(iAddress - 6);

                    // The enable flag goes to the block's first register. The post-increment
                    // leaves iAddress on the pickup's first register.
                    Value[0] = (chkAlarmEnable_value.Checked) ? (ushort)1 : (ushort)0;
                    API.nModbus(Parameter.Meter_Station, 6, iAddress++, Value);

                    // Indexes 28 and 29 stop after the enable word; only lower indexes also write
                    // the six threshold words.
                    if (cboAlarmType1_value.SelectedIndex < 28)
                    {
                        // MeterMode 1 sends each word as its own function 6 request and advances
                        // iAddress after each one. Other modes send the same six words in one
                        // function 16 request.
                        if (Parameter.MeterMode == 1)
                        {
                            // Pickup
                            string HexData = API.Float2Hex(Convert.ToSingle(nudPickup_value.Value));
                            // The last four hex digits of Float2Hex go to the lower register and
                            // the first four to the next, the same order as the other branch.
                            Value[0] = Convert.ToUInt16(HexData.Substring(4, 4), 16);
                            API.nModbus(Parameter.Meter_Station, 6, iAddress++, Value);
                            Value[0] = Convert.ToUInt16(HexData.Substring(0, 4), 16);
                            API.nModbus(Parameter.Meter_Station, 6, iAddress++, Value);

                            // Upper Time Delay
                            Value[0] = Convert.ToUInt16(nudUpperTimeDelay_value.Value);
                            API.nModbus(Parameter.Meter_Station, 6, iAddress++, Value);

                            // Dropout
                            HexData = API.Float2Hex(Convert.ToSingle(nudDropout_value.Value));
                            Value[0] = Convert.ToUInt16(HexData.Substring(4, 4), 16);
                            API.nModbus(Parameter.Meter_Station, 6, iAddress++, Value);
                            Value[0] = Convert.ToUInt16(HexData.Substring(0, 4), 16);
                            API.nModbus(Parameter.Meter_Station, 6, iAddress++, Value);

                            // Lower Time Delay
                            Value[0] = Convert.ToUInt16(nudLowerTimeDelay_value.Value);
                            API.nModbus(Parameter.Meter_Station, 6, iAddress++, Value);
                        }
                        else
                        {
                            // Builds 24 hex digits in register order: pickup low and high halves,
                            // upper delay, dropout low and high halves, lower delay. This matches
                            // the order the MeterMode 1 branch writes word by word.
                            string HexData = API.Float2Hex(Convert.ToSingle(nudPickup_value.Value)).Substring(4, 4);
                            HexData += API.Float2Hex(Convert.ToSingle(nudPickup_value.Value)).Substring(0, 4);

                            // PadLeft keeps each word at exactly four digits. A delay of 300
                            // becomes "12c" and then "012c"; without padding, the 4-digit chunking
                            // below would shift.
                            HexData += Convert.ToString(Convert.ToUInt16(nudUpperTimeDelay_value.Value), 16).PadLeft(4, '0');

                            HexData += API.Float2Hex(Convert.ToSingle(nudDropout_value.Value)).Substring(4, 4);
                            HexData += API.Float2Hex(Convert.ToSingle(nudDropout_value.Value)).Substring(0, 4);

                            HexData += Convert.ToString(Convert.ToUInt16(nudLowerTimeDelay_value.Value), 16).PadLeft(4, '0');

                            // 24 digits / 4 = 6 words. Each 4-digit chunk is parsed back into a
                            // word, and function 16 writes them from the register after the enable
                            // word.
                            Value = new UInt16[HexData.Length / 4];
                            for (int i = 0; i < HexData.Length; i += 4)
                            {
                                Value[i / 4] = Convert.ToUInt16(HexData.Substring(i, 4), 16);
                            }
                            API.nModbus(Parameter.Meter_Station, 16, iAddress, Value);
                        }
                    }
                }
                else if (cboAlarmType_value.Visible)
                {
                    // This list maps indexes 1 to 10 to fixed block starts, and any other index
                    // leaves 0x0000. Each start fits the same 7-register spacing as the other
                    // list: 0x34 = (4 − 1) × 7 + 0x1F, and 0xAB = (21 − 1) × 7 + 0x1F.
                    UInt16 iAddress = 0x0000;
                    if (cboAlarmType_value.SelectedIndex == 1) iAddress = Convert.ToUInt16(Convert.ToString(0x001F, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 2) iAddress = Convert.ToUInt16(Convert.ToString(0x0034, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 3) iAddress = Convert.ToUInt16(Convert.ToString(0x003B, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 4) iAddress = Convert.ToUInt16(Convert.ToString(0x0042, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 5) iAddress = Convert.ToUInt16(Convert.ToString(0x0049, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 6) iAddress = Convert.ToUInt16(Convert.ToString(0x005E, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 7) iAddress = Convert.ToUInt16(Convert.ToString(0x0065, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 8) iAddress = Convert.ToUInt16(Convert.ToString(0x006C, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 9) iAddress = Convert.ToUInt16(Convert.ToString(0x00AB, 16), 16);
                    else if (cboAlarmType_value.SelectedIndex == 10) iAddress = Convert.ToUInt16(Convert.ToString(0x00B2, 16), 16);

                    // The enable word is written first. Then all six threshold words always go in
                    // one function 16 request, whatever MeterMode is.
                    Value[0] = (chkAlarmEnable_value.Checked) ? (ushort)1 : (ushort)0;
                    API.nModbus(Parameter.Meter_Station, 6, iAddress++, Value);

                    string HexData = API.Float2Hex(Convert.ToSingle(nudPickup_value.Value)).Substring(4, 4);
                    HexData += API.Float2Hex(Convert.ToSingle(nudPickup_value.Value)).Substring(0, 4);

                    HexData += Convert.ToString(Convert.ToUInt16(nudUpperTimeDelay_value.Value), 16).PadLeft(4, '0');

                    HexData += API.Float2Hex(Convert.ToSingle(nudDropout_value.Value)).Substring(4, 4);
                    HexData += API.Float2Hex(Convert.ToSingle(nudDropout_value.Value)).Substring(0, 4);

                    HexData += Convert.ToString(Convert.ToUInt16(nudLowerTimeDelay_value.Value), 16).PadLeft(4, '0');

                    Value = new UInt16[HexData.Length / 4];
                    for (int i = 0; i < HexData.Length; i += 4)
                    {
                        Value[i / 4] = Convert.ToUInt16(HexData.Substring(i, 4), 16);
                    }
                    API.nModbus(Parameter.Meter_Station, 16, iAddress, Value);
                }

                // Reached after either branch finishes its writes without an exception.
                Parameter.LastStatus = "Set Alarm Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Alarm Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定警報成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定警报成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("アラートを成功させるように設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าการแจ้งเตือนให้สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any exception in either branch ends here, possibly after part of the block was
                // written.
                API.Log("Set Alarm fail. " + ex.Message);
                grpAlarm.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Alarm fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定警報失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定警报失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("アラート障害を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าการแจ้งเตือนล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Restores the flag and the group on every exit path, including the early index
                // check.
                Parameter.WriteCommand = false;
                grpAlarm.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the BACnet device ID typed in the text box as two registers starting at 0x00DE.
        /// </summary>
        private void btnBACnet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;

            grpBACnet.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            grpBACnet.Enabled = false;
            UInt16[] Value = new UInt16[1];

            try
            {
                UInt16 iAddress = Convert.ToUInt16("00DE", 16);

                // Text above 4294967295 or negative fails in Convert.ToUInt32 with
                // OverflowException before any write.
                Value = new UInt16[2];
                // The ID goes out high word first, as the page reads it back (high × 65536 + low);
                // non-numeric text throws and lands in the catch. For 70000 the words are 1 and
                // 4464.
                Value[0] = Convert.ToUInt16(Convert.ToUInt32(txtBACnetDeviceID_value.Text) / 65536);
                Value[1] = Convert.ToUInt16(Convert.ToUInt32(txtBACnetDeviceID_value.Text) % 65536);

                // One function 16 request writes both words, so they land in 0x00DE and 0x00DF
                // together.
                API.nModbus(Parameter.Meter_Station, 16, iAddress, Value);

                Parameter.LastStatus = "Set BACnet Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set BACnet Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定BACnet成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定BACnet成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("BACnetの成功を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าความสำเร็จ BACnet", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                API.Log("Set BACnet fail. " + ex.Message);
                // Marks the BACnet group red until its next click clears it.
                grpBACnet.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set BACnet fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定BACnet失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定BACnet失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("BACnetの設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การตั้งค่า BACnet ล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                Parameter.WriteCommand = false;
                grpBACnet.Enabled = true;
            }
        }

        /// <summary>
        /// Writes six configuration words to 0x0588–0x058D, then reads the six status words at
        /// 0x0590–0x0595 to recolour the indicator labels.
        /// </summary>
        private void btnDIDOSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;

            grpDIDO.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            grpDIDO.Enabled = false;
            UInt16[] Value = new UInt16[1];

            try
            {
                string DI1, DI2, DI3, DI4;
                // Each check box becomes "1" or "0", which Convert.ToUInt16 turns into 1 or 0
                // below.
                if (chkDI1_value.Checked) DI1 = "1";
                else DI1 = "0";
                if (chkDI2_value.Checked) DI2 = "1";
                else DI2 = "0";
                if (chkDI3_value.Checked) DI3 = "1";
                else DI3 = "0";
                if (chkDI4_value.Checked) DI4 = "1";
                else DI4 = "0";

                UInt16 iAddress = Convert.ToUInt16("0588", 16);
                Value = new UInt16[6];
                Value[0] = Convert.ToUInt16(DI1);
                Value[1] = Convert.ToUInt16(DI2);
                Value[2] = Convert.ToUInt16(DI3);
                Value[3] = Convert.ToUInt16(DI4);
                // The relay combos' indexes are written as they are; Value[4] lands at 0x058C, the
                // word the DO1 handler checks. No selection gives -1, which Convert.ToUInt16
                // rejects with OverflowException, so nothing is written.
                Value[4] = Convert.ToUInt16(cboRelayOutput1_value.SelectedIndex);
                Value[5] = Convert.ToUInt16(cboRelayOutput2_value.SelectedIndex);
                // One function 16 request sends all six words.
                API.nModbus(Parameter.Meter_Station, 16, iAddress, Value);

                Parameter.LastStatus = "Set DIDO Success!";

                // Value is reused for the read. With function 3, Value[0] carries the register
                // count (6), as the DO1 handler passes 1.
                iAddress = Convert.ToUInt16("0590", 16);
                UInt16 iLength = 6;
                Value[0] = iLength;
                UInt16[] Returndata = API.nModbus(Parameter.Meter_Station, 3, iAddress, Value);

                // Returned words 0–3 are the DI states and 4–5 the DO states. For each, 0 picks
                // the dark shade and 1 the bright one; any other value leaves the label unchanged.
                // A reply with fewer than six words throws into catch after the write has already
                // happened.
                if (Returndata[0] == 0)
                {
                    lblDI1Status_value.BackColor = Color.FromArgb(0, 64, 0);
                }
                else if (Returndata[0] == 1)
                {
                    lblDI1Status_value.BackColor = Color.Lime;
                }

                if (Returndata[1] == 0)
                {
                    lblDI2Status_value.BackColor = Color.FromArgb(0, 64, 0);
                }
                else if (Returndata[1] == 1)
                {
                    lblDI2Status_value.BackColor = Color.Lime;
                }

                if (Returndata[2] == 0)
                {
                    lblDI3Status_value.BackColor = Color.FromArgb(0, 64, 0);
                }
                else if (Returndata[2] == 1)
                {
                    lblDI3Status_value.BackColor = Color.Lime;
                }

                if (Returndata[3] == 0)
                {
                    lblDI4Status_value.BackColor = Color.FromArgb(0, 64, 0);
                }
                else if (Returndata[3] == 1)
                {
                    lblDI4Status_value.BackColor = Color.Lime;
                }

                // The DO labels use dark red and red instead of the DI greens.
                if (Returndata[4] == 0)
                {
                    lblDO1Status_value.BackColor = Color.FromArgb(64, 0, 0);
                }
                else if (Returndata[4] == 1)
                {
                    lblDO1Status_value.BackColor = Color.Red;
                }

                if (Returndata[5] == 0)
                {
                    lblDO2Status_value.BackColor = Color.FromArgb(64, 0, 0);
                }
                else if (Returndata[5] == 1)
                {
                    lblDO2Status_value.BackColor = Color.Red;
                }

                Parameter.LastStatus = "Set DIDO Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set DIDO Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定DIDO成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定DIDO成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("DIDOの成功を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าความสำเร็จ DIDO", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // This catch covers both the write and the readback, so a readback failure reports
                // fail even though the configuration was written.
                API.Log("Set DIDO fail." + ex.Message);
                grpDIDO.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set DIDO fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if(Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定DIDO失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定DIDO失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("DIDOの設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การตั้งค่า DIDO ล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                Parameter.WriteCommand = false;
                grpDIDO.Enabled = true;
            }
        }

        /// <summary>
        /// Toggles DO1, but only when register 0x058C, the relay output 1 word written by
        /// btnDIDOSet_Click, reads 0x000F. It then flips the DO1 status register 0x0594 and
        /// recolours its label.
        /// </summary>
        private void btnDO1Setting_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;

            grpDIDO.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            grpDIDO.Enabled = false;

            UInt16 iAddress = Convert.ToUInt16("058C", 16);
            // iValue[0] = 1 is the register count for the function 3 reads below.
            UInt16[] iValue = new UInt16[1];
            iValue[0] = 1;

            try
            {
                UInt16[] iValue2 = API.nModbus(Parameter.Meter_Station, 3, iAddress, iValue);
                // 0x000F is what btnDIDOSet_Click writes when relay output 1's combo index is 15,
                // since that handler sends SelectedIndex as it is.
                if (iValue2[0] == 0x000F)
                {
                    iAddress = Convert.ToUInt16("0594", 16);
                    int iReturnValue;
                    // 0x0594 is the fifth word of the 0x0590 status block, the same word
                    // btnDIDOSet_Click reads into Returndata[4].
                    UInt16[] iValue3 = API.nModbus(Parameter.Meter_Station, 3, iAddress, iValue);
                    iReturnValue = iValue3[0];

                    iAddress = Convert.ToUInt16("0594", 16);
                    // 0 becomes 1 and 1 becomes 0. Any other value leaves iValue[0] at 1, so the
                    // write below sets 1.
                    if(iReturnValue == 0x0000)
                    {
                        iValue[0] = 1;
                    } else if(iReturnValue == 0x0001)
                    {
                        iValue[0] = 0;
                    }

                    // Function 6 writes the new state as a single register.
                    API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);


                    // Resets the count to 1 before the readback, because the toggle may have left
                    // iValue[0] at 0.
                    iValue[0] = 1;
                    iValue2 = API.nModbus(Parameter.Meter_Station, 3, iAddress, iValue);

                    // Colours the label from the value read back, not from the value just written.
                    if (iValue2[0] == 0)
                    {
                        lblDO1Status_value.BackColor = Color.FromArgb(64, 0, 0);
                    }
                    else if (iValue2[0] == 1)
                    {
                        lblDO1Status_value.BackColor = Color.Red;
                    }

                    // This handler shows no success dialog; only the status text changes.
                    Parameter.LastStatus = "Set DO1 Success!";
                }
                else
                {
                    // With the relay in any other mode, nothing is written and LastStatus is left
                    // as it was; only a dialog appears, and only for iLanguage 4 through 8.
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("Please select 'Com' in 'Relay Output1' droplist first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("請先在 Relay Output1 下拉式選單，選擇 'Com'!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("请先在 Relay Output1 下拉式选单，选择 'Com'!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 7)
                    {
                        MessageBox.Show("Relay Output1ドロップダウンメニューで「Com」を選択してください", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        MessageBox.Show("โปรดเลือก 'Com' ในเมนูแบบเลื่อนลง Relay Output1", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged: the group is not painted red and no dialog
                // appears.
                API.Log("Set DO1 fail." + ex.Message);
            }
            finally
            {
                // Restores the flag and the DIDO group on every path, including the wrong-mode
                // branch.
                Parameter.WriteCommand = false;
                grpDIDO.Enabled = true;
            }
        }
    }
}
