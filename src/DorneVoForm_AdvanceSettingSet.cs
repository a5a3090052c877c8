/*
 * Handlers for the advanced-settings buttons, each sending one meter setting to
 * Parameter.Meter_Station through API.nModbus. Function 6 writes a single register; the DO2
 * handler also reads with function 3. Each handler returns at once when Parameter.Meter_Connection
 * is false. Otherwise it raises Parameter.WriteCommand, disables its group box and does its
 * register traffic inside try. The finally block then clears WriteCommand and re-enables the box,
 * so a throw or early return never leaves it locked. Dialog text is picked by Parameter.iLanguage:
 * codes 4 to 8 each have a string, and any other code shows no dialog.
 */
namespace DorneVo
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;


    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Toggles the DO2 output. It first reads register 0x058D and goes on only if that holds
        /// 15. It then reads the current output at 0x0595, writes the opposite value back to the
        /// same register, and reads it again to colour lblDO2Status_value from what the meter
        /// reports.
        /// </summary>
        private void btnDO2Setting_Click(object sender, EventArgs e)
        {
            // This check runs before any UI or shared state is touched, so a click while
            // disconnected leaves the group colour, its Enabled state and WriteCommand as they
            // were.
            if (!Parameter.Meter_Connection)
            {
                return;
            }

            // Clears any red left on the group by an earlier failed attempt before the new
            // exchange starts.
            this.grpDIDO.BackColor = Color.WhiteSmoke;
            // WriteCommand stays true for the whole exchange and is cleared only in the finally
            // block, whichever path the method leaves by.
            Parameter.WriteCommand = true;
            this.grpDIDO.Enabled = false;
            ushort iAddress = Convert.ToUInt16("058D", 16);
            ushort[] iValue = new ushort[] { 1 };
            try
            {
                // Modbus function 3 reads holding registers. iValue holds 1 here and is reused
                // as the argument for the read.
                ushort[] iValue2 = API.nModbus(Parameter.Meter_Station, 3, iAddress, iValue);
                // Only the value 15 starts the toggle. Any other reading falls through to the
                // language-specific prompt, no register is written, and LastStatus is left
                // unchanged.
                if (iValue2[0] == 15)
                {
                    int iReturnValue;
                    iAddress = Convert.ToUInt16("0595", 16);
                    ushort[] iValue3 = API.nModbus(Parameter.Meter_Station, 3, iAddress, iValue);
                    // This inverts the state: 0 becomes 1 and 1 becomes 0. Any other value leaves
                    // iValue[0] at 1, so the relay is driven on.
                    switch (iReturnValue = iValue3[0])
                    {
                        case 0:
                            iValue[0] = 1;
                            break;

                        case 1:
                            iValue[0] = 0;
                            break;
                    }
                    iAddress = Convert.ToUInt16("0595", 16);
                    // Function 6 writes the inverted value to 0x0595, the same register read just
                    // above.
                    API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);
                    // iValue still holds the value just written, so it is reset to 1 before the
                    // read-back reuses it.
                    iValue[0] = 1;
                    // The indicator is driven by this read-back rather than by the value sent, so
                    // the label shows what the meter actually stored.
                    iValue2 = API.nModbus(Parameter.Meter_Station, 3, iAddress, iValue);

                    // A read-back of 0 paints the label dark red (64, 0, 0) and 1 paints it bright
                    // red. Any other value leaves the label colour as it was.
                    if (iValue2[0] == 0)
                    {
                        this.lblDO2Status_value.BackColor = Color.FromArgb(64, 0, 0);
                    }
                    else if (iValue2[0] == 1)
                    {
                        this.lblDO2Status_value.BackColor = Color.Red;
                    }
                    // Reached only after all three Modbus calls returned without throwing.
                    Parameter.LastStatus = "Set DO2 Success!";
                }
                else if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Please select 'Com' in the 'Relay Output2' list first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("請先在 Relay Output2 下拉式選單，選擇 'Com'!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("请先在 Relay Output2 下拉式选单，选择 'Com'!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("Relay Output2ドロップダウンメニューで「Com」を選択してください", "情報", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("โปรดเลือก 'Com' ในเมนูแบบเลื่อนลง Relay Output2", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                // Any exception from the reads or the write lands here. Unlike the other handlers,
                // this path shows no dialog; it only logs, paints the group red and sets
                // LastStatus.
                API.Log("Set DO2 fail." + exception.Message);
                this.grpDIDO.BackColor = Color.Red;
                Parameter.LastStatus = "Set DO2 fail!";
            }
            finally
            {
                // Runs on success, on failure and on the prompt path, so the group is always
                // re-enabled.
                Parameter.WriteCommand = false;
                this.grpDIDO.Enabled = true;
            }
        }
        /// <summary>
        /// Writes the floor-area value from dudFloorArea_value to register 0x500 as one unsigned
        /// 16-bit value.
        /// </summary>
        private void btnAreaSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
            {
                return;
            }

            this.grpArea.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            this.grpArea.Enabled = false;
            ushort[] iValue = new ushort[1];
            try
            {
                ushort iAddress = Convert.ToUInt16("500", 16);
                // Convert.ToUInt16 throws OverflowException for values below 0 or above 65535.
                // That exception reaches the catch block before any write is sent.
                iValue[0] = Convert.ToUInt16(this.dudFloorArea_value.Value);
                // The success status and dialog follow only if this write returns without
                // throwing.
                API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);
                Parameter.LastStatus = "Set Area Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Area Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定樓地板面積成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定楼地板面积成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("建物の床面積を正常に設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("กำหนดพื้นที่ชั้นของอาคารได้สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                // Failure path: the message is logged, the group turns red and a localized error
                // dialog is shown. LastStatus is not changed here.
                API.Log("Set Area fail. " + exception.Message);
                this.grpArea.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Area fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定樓地板面積失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定楼地板面积失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("床面積を設定できませんでした", "情報", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การตั้งค่าพื้นที่ชั้นล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Always runs, so grpArea is re-enabled after both success and failure.
                Parameter.WriteCommand = false;
                this.grpArea.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the selected index of cboAutoResetInterval_value to register 0x55A. The list
        /// order therefore has to match the codes the meter expects: choosing the third entry
        /// (index 2) writes 2.
        /// </summary>
        private void btnIntervalReset_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
            {
                return;
            }

            this.grpAutoReset.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            this.grpAutoReset.Enabled = false;
            ushort[] iValue = new ushort[1];
            try
            {
                // With no selection (-1) or the first entry (0), the method returns without a
                // write, status or dialog. The finally block still clears WriteCommand and
                // re-enables the group.
                if (this.cboAutoResetInterval_value.SelectedIndex < 1)
                {
                    return;
                }
                ushort iAddress = Convert.ToUInt16("55A", 16);
                iValue[0] = Convert.ToUInt16(this.cboAutoResetInterval_value.SelectedIndex);
                // A single-register write; anything it throws goes to the catch block below.
                API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);
                Parameter.LastStatus = "Set Interval Reset Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Interval Reset Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定區間成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定区间成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("間隔の成功を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("กำหนดช่วงเวลาสำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                // On failure the group is painted red and a localized error dialog is shown.
                // LastStatus keeps its previous value.
                API.Log("Set Interval Reset fail. " + exception.Message);
                this.grpAutoReset.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Interval Reset fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定區間失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定区间失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("設定間隔に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ช่วงการตั้งค่าล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Also runs on the early return above, so the group never stays disabled.
                Parameter.WriteCommand = false;
                this.grpAutoReset.Enabled = true;
            }
        }

        /// <summary>
        /// Writes 0 to register 0x56C when rdoFloat_value is checked and 1 otherwise. Unlike the
        /// other handlers, it neither resets the group colour first nor paints it red on failure.
        /// </summary>
        private void btnEnergyType_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
            {
                return;
            }

            Parameter.WriteCommand = true;
            this.grpEnergyType.Enabled = false;
            ushort[] iValue = new ushort[1];
            try
            {
                ushort iAddress = Convert.ToUInt16("56C", 16);
                // Any state other than rdoFloat_value checked, including no radio button checked
                // at all, sends 1.
                if (this.rdoFloat_value.Checked)
                {
                    iValue[0] = 0;
                }
                else
                {
                    iValue[0] = 1;
                }
                API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);
                Parameter.LastStatus = "Set Energy Type Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Energy Type Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定能源種類成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定能源种类成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("エネルギータイプを正常に設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าชนิดพลังงานสำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                // Failure only logs and shows a dialog. The group colour and LastStatus are left
                // unchanged.
                API.Log("Set Energy Type fail. " + exception.Message);
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Energy Type fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定能源種類失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定能源种类失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("エネルギータイプの設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การตั้งค่าประเภทพลังงานล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Clears WriteCommand and re-enables grpEnergyType whatever the outcome.
                Parameter.WriteCommand = false;
                this.grpEnergyType.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the on/off flag for auto recording 1 to 0x502. With MeterMode 1 it then writes
        /// start and end dates to 0x503 through 0x506; with any other mode it writes a single day
        /// number to 0x504.
        /// </summary>
        private void btnAutoRecording1_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
            {
                return;
            }

            this.grpAutoRecording1.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            this.grpAutoRecording1.Enabled = false;
            ushort[] iValue = new ushort[1];
            try
            {
                ushort iAddress = Convert.ToUInt16("502", 16);
                // The checkbox maps to 1 when checked and 0 when cleared.
                if (this.chkAutoRecording1_value.Checked)
                {
                    iValue[0] = 1;
                }
                else
                {
                    iValue[0] = 0;
                }
                API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);
                // Blocks the UI thread for 500 ms between the flag write and the date writes. The
                // handler for recording 2 has no such pause.
                Thread.Sleep(500);
                if (Parameter.MeterMode == 1)
                {
                    // Year minus 2000 and the month each become hex text, are joined and then
                    // parsed back as hex. This puts the year offset in the high byte and the month
                    // in the low byte: March 2024 gives "18" + "03", which is 0x1803 (6147).
                    string text = Convert.ToString(this.dtpRecordingStartDay1_value.Value.Year - 2000, 16).PadLeft(2, '0') + Convert.ToString(this.dtpRecordingStartDay1_value.Value.Month, 16).PadLeft(2, '0');
                    // A year offset above 255 gives more than four hex digits, and a year before
                    // 2000 gives a negative number whose hex text is eight digits long. Either way
                    // the parse overflows and goes to the catch block, after the flag has already
                    // been written.
                    iValue[0] = Convert.ToUInt16(text, 16);
                    API.nModbus(Parameter.Meter_Station, 6, (ushort)(iAddress + 1), iValue);
                    // Going through hex and back leaves the day unchanged: day 17 becomes "0011",
                    // which parses to 17, so the register holds the plain day of the month.
                    text = Convert.ToString(this.dtpRecordingStartDay1_value.Value.Day, 16).PadLeft(4, '0');
                    iValue[0] = Convert.ToUInt16(text, 16);
                    API.nModbus(Parameter.Meter_Station, 6, (ushort)(iAddress + 2), iValue);
                    // The end date is encoded the same way as the start date and written one
                    // register further on, at 0x505.
                    text = Convert.ToString(this.dtpRecordingEndDay1_value.Value.Year - 2000, 16).PadLeft(2, '0') + Convert.ToString(this.dtpRecordingEndDay1_value.Value.Month, 16).PadLeft(2, '0');
                    iValue[0] = Convert.ToUInt16(text, 16);
                    API.nModbus(Parameter.Meter_Station, 6, (ushort)(iAddress + 3), iValue);
                    text = Convert.ToString(this.dtpRecordingEndDay1_value.Value.Day, 16).PadLeft(4, '0');
                    iValue[0] = Convert.ToUInt16(text, 16);
                    API.nModbus(Parameter.Meter_Station, 6, (ushort)(iAddress + 4), iValue);
                }
                else
                {
                    // Outside MeterMode 1 the registers at offsets +1, +3 and +4 are skipped. Only
                    // 0x504 is written, the same register that holds the start day in mode 1.
                    iAddress = (ushort)(iAddress + 2);
                    // The control's text is parsed as a decimal number. Text that is not a whole
                    // number from 0 to 65535 throws, and the catch block runs after the flag was
                    // already sent.
                    iValue[0] = Convert.ToUInt16(this.dtpRecordingDay1_value.Text);
                    API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);
                }
                // Reached only when every write on the chosen branch returned without throwing.
                Parameter.LastStatus = "Set Auto Recording 1 Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Auto Recording 1 Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定自動抄表1成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定自动抄表1成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("自動検針1を正しく設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าการอ่านมิเตอร์อัตโนมัติ 1 สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                // Earlier writes in the sequence are not undone, so the meter can hold a new flag
                // with old dates.
                API.Log("Set Auto Recording 1 fail. " + exception.Message);
                this.grpAutoRecording1.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Auto Recording 1 fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定自動抄表1失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定自动抄表1失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("自動検針1の設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การตั้งค่าการอ่านมิเตอร์อัตโนมัติ 1 ล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Re-enables grpAutoRecording1 and clears WriteCommand on both outcomes.
                Parameter.WriteCommand = false;
                this.grpAutoRecording1.Enabled = true;
            }
        }

        /// <summary>
        /// Works like the recording 1 handler, shifted to start at 0x507: the flag goes to 0x507,
        /// mode-1 dates to 0x508 through 0x50B, and the single day to 0x509. There is no pause
        /// after the flag write, and the checkbox read is chkAutoRecording2_name.
        /// </summary>
        private void btnAutoRecording2_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
            {
                return;
            }

            this.grpAutoRecording2.BackColor = Color.WhiteSmoke;
            Parameter.WriteCommand = true;
            this.grpAutoRecording2.Enabled = false;
            ushort[] iValue = new ushort[1];
            try
            {
                ushort iAddress = Convert.ToUInt16("507", 16);
                if (this.chkAutoRecording2_name.Checked)
                {
                    iValue[0] = 1;
                }
                else
                {
                    iValue[0] = 0;
                }
                API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);
                // As in recording 1, MeterMode 1 selects the four-register start/end encoding and
                // every other mode selects the single day.
                if (Parameter.MeterMode == 1)
                {
                    // The same byte packing as for recording 1: year minus 2000 in the high byte
                    // and the month in the low byte.
                    string text = Convert.ToString(this.dtpRecordingStartDay2_value.Value.Year - 2000, 16).PadLeft(2, '0') + Convert.ToString(this.dtpRecordingStartDay2_value.Value.Month, 16).PadLeft(2, '0');
                    iValue[0] = Convert.ToUInt16(text, 16);
                    API.nModbus(Parameter.Meter_Station, 6, (ushort)(iAddress + 1), iValue);
                    text = Convert.ToString(this.dtpRecordingStartDay2_value.Value.Day, 16).PadLeft(4, '0');
                    iValue[0] = Convert.ToUInt16(text, 16);
                    API.nModbus(Parameter.Meter_Station, 6, (ushort)(iAddress + 2), iValue);
                    text = Convert.ToString(this.dtpRecordingEndDay2_value.Value.Year - 2000, 16).PadLeft(2, '0') + Convert.ToString(this.dtpRecordingEndDay2_value.Value.Month, 16).PadLeft(2, '0');
                    iValue[0] = Convert.ToUInt16(text, 16);
                    API.nModbus(Parameter.Meter_Station, 6, (ushort)(iAddress + 3), iValue);
                    text = Convert.ToString(this.dtpRecordingEndDay2_value.Value.Day, 16).PadLeft(4, '0');
                    iValue[0] = Convert.ToUInt16(text, 16);
                    API.nModbus(Parameter.Meter_Station, 6, (ushort)(iAddress + 4), iValue);
                }
                else
                {
                    // Offset +2 is 0x509, the register that holds the start day in mode 1.
                    iAddress = (ushort)(iAddress + 2);
                    // Non-numeric or out-of-range text throws here, after the flag write has
                    // already reached the meter.
                    iValue[0] = Convert.ToUInt16(this.dtpRecordingDay2_value.Text);
                    API.nModbus(Parameter.Meter_Station, 6, iAddress, iValue);
                }
                Parameter.LastStatus = "Set Auto Recording 2 Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Auto Recording 2 Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定自動抄表2成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定自动抄表2成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("自動検針2を正しく設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าการอ่านมิเตอร์อัตโนมัติ 2 สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                // As for recording 1, the message is logged, the group turns red and a dialog is
                // shown, while any writes already sent stay on the meter.
                API.Log("Set Auto Recording 2 fail. " + exception.Message);
                this.grpAutoRecording2.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Auto Recording 2 fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定自動抄表2失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定自动抄表2失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("自動検針2の設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การตั้งค่าการอ่านมิเตอร์อัตโนมัติ 2 ล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Always clears WriteCommand and re-enables grpAutoRecording2.
                Parameter.WriteCommand = false;
                this.grpAutoRecording2.Enabled = true;
            }
        }
    }
}
