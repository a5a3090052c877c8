/*
 * Two button handlers on the main form push meter settings over Modbus and report the result in a
 * message box chosen by Parameter.iLanguage. The tariff handler packs an on/off flag and eight
 * start/finish time slots into a hex string, cuts it into 16-bit registers and sends them in one
 * block write starting at 0x056D. For meter models other than 3, it also sends a type register in
 * front of each slot. The group handler walks dataGridView3 and writes two single registers per
 * changed row at 0x050C + 2 × row, using an address it looks up by name in
 * Parameter.GroupSettingItems. Both handlers do nothing unless Parameter.Meter_Connection is set,
 * and both hold Parameter.WriteCommand true during the write and clear it in a finally block.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using Modbus;
using Modbus.Device;
using System.IO.Ports;
using System.Linq.Expressions;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Builds the tariff register image from the form controls and writes it to the meter in
        /// one call. On any exception the group box turns red and a localized failure box is shown.
        /// </summary>
        private void btnTariffSet_Click(object sender, System.EventArgs e)
        {
            // With no connection the handler returns before touching the UI, so the group's colour
            // and enabled state stay as they were.
            if (!Parameter.Meter_Connection)
            {
                return;
            }
            // Clears any red failure colour left by an earlier attempt. The catch block sets it
            // back to red if this write fails too.
            this.grpTariff.BackColor = System.Drawing.Color.WhiteSmoke;
            // Raised for the whole write. The finally block lowers it again whether the write
            // succeeds or throws.
            Parameter.WriteCommand = true;
            // Locks the tariff controls so they can't be edited or clicked again mid-write. The
            // finally block unlocks them.
            this.grpTariff.Enabled = false;
            // Only a placeholder; both branches replace it with an array sized from the built
            // string.
            ushort[] value = new ushort[1];
            try
            {
                // Model 3 uses a shorter layout with no per-slot type register; every other model
                // value takes the else branch.
                if (Parameter.MeterModel == 3)
                {
                    // 0x056D is 1389 decimal. Both layouts start their block write here.
                    ushort startAddress = System.Convert.ToUInt16("056D", 16);
                    string text = string.Empty;
                    // Layout is a 4-digit flag word (0000 or 0001), then for each of the eight
                    // slots: start hour, start minute, finish hour, finish minute, each as two hex
                    // digits. Hour and minute share one register, hour in the high byte. For
                    // example, 08:30 gives "08" + "1E" = "081E" = 0x081E = 2078. Hours (max 0x17)
                    // and minutes (max 0x3B) always fit in two digits, so the total is 4 + 8 × 8 =
                    // 68 characters.
                    text = text + System.Convert.ToString(this.chkEDEHEnergyRecord_value.Checked ? 1 : 0, 16).PadLeft(4, '0') + System.Convert.ToString(this.dtpTariffST1_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST1_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST1_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST1_FinishTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST2_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST2_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST2_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST2_FinishTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST3_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST3_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST3_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST3_FinishTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST4_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST4_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST4_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST4_FinishTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST5_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST5_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST5_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST5_FinishTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST6_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST6_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST6_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST6_FinishTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST7_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST7_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST7_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST7_FinishTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST8_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST8_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST8_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST8_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    // The string length is a multiple of 4 by construction, so 68 characters give
                    // 17 registers.
                    value = new ushort[text.Length / 4];
                    for (int i = 0; i < text.Length; i += 4)
                    {
                        // Each 4-character chunk is parsed as hex into one register, in string
                        // order, so register k holds characters 4k to 4k+3.
                        value[i / 4] = System.Convert.ToUInt16(text.Substring(i, 4), 16);
                    }
                    // Function code 16 is Modbus Write Multiple Registers, so all 17 values go out
                    // in one request covering 0x056D to 0x057D.
                    API.nModbus(Parameter.Meter_Station, 16, startAddress, value);
                    // The status text is always English, whatever language is selected for the
                    // message box.
                    Parameter.LastStatus = "Set Tariff Success!";
                    // Language codes 4 to 8 select English, Traditional Chinese, Simplified
                    // Chinese, Japanese and Thai text. Any other code shows no box, though
                    // LastStatus is still set.
                    if (Parameter.iLanguage == 4)
                    {
                        System.Windows.Forms.MessageBox.Show("Set Tariff Success!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        System.Windows.Forms.MessageBox.Show("設定費率成功!", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        System.Windows.Forms.MessageBox.Show("设定费率成功!", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 7)
                    {
                        System.Windows.Forms.MessageBox.Show("レートを正常に設定", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        System.Windows.Forms.MessageBox.Show("กำหนดอัตราสำเร็จแล้ว", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Same start register as the model 3 branch, but this layout inserts a type
                    // word before each slot.
                    ushort startAddress = System.Convert.ToUInt16("056D", 16);
                    // The flag word comes first, as in the model 3 layout.
                    string text = System.Convert.ToString(this.chkEDEHEnergyRecord_value.Checked ? 1 : 0, 16).PadLeft(4, '0');
                    // Each slot is preceded by a full 4-digit register holding its combo box's
                    // SelectedIndex. For example, index 2 gives "0002".
                    text += System.Convert.ToString(this.cboTariffST1_Type_value.SelectedIndex, 16).PadLeft(4, '0');
                    // Slot 1's start and finish times, each packed as hour in the high byte and
                    // minute in the low byte, giving two registers.
                    text = text + System.Convert.ToString(this.dtpTariffST1_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST1_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST1_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST1_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    // Slots 2 to 8 repeat the same pattern: one type register, then two time
                    // registers.
                    text += System.Convert.ToString(this.cboTariffST2_Type_value.SelectedIndex, 16).PadLeft(4, '0');
                    text = text + System.Convert.ToString(this.dtpTariffST2_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST2_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST2_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST2_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    text += System.Convert.ToString(this.cboTariffST3_Type_value.SelectedIndex, 16).PadLeft(4, '0');
                    text = text + System.Convert.ToString(this.dtpTariffST3_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST3_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST3_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST3_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    text += System.Convert.ToString(this.cboTariffST4_Type_value.SelectedIndex, 16).PadLeft(4, '0');
                    text = text + System.Convert.ToString(this.dtpTariffST4_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST4_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST4_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST4_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    text += System.Convert.ToString(this.cboTariffST5_Type_value.SelectedIndex, 16).PadLeft(4, '0');
                    text = text + System.Convert.ToString(this.dtpTariffST5_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST5_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST5_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST5_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    text += System.Convert.ToString(this.cboTariffST6_Type_value.SelectedIndex, 16).PadLeft(4, '0');
                    text = text + System.Convert.ToString(this.dtpTariffST6_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST6_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST6_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST6_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    text += System.Convert.ToString(this.cboTariffST7_Type_value.SelectedIndex, 16).PadLeft(4, '0');
                    text = text + System.Convert.ToString(this.dtpTariffST7_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST7_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST7_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST7_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    text += System.Convert.ToString(this.cboTariffST8_Type_value.SelectedIndex, 16).PadLeft(4, '0');
                    text = text + System.Convert.ToString(this.dtpTariffST8_StartTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST8_StartTime_value.Value.Minute, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST8_FinishTime_value.Value.Hour, 16).PadLeft(2, '0') + System.Convert.ToString(this.dtpTariffST8_FinishTime_value.Value.Minute, 16).PadLeft(2, '0');
                    // 4 flag digits + 8 slots × (4 type + 8 time digits) = 100 characters, so 25
                    // registers.
                    value = new ushort[text.Length / 4];
                    // Same 4-character hex chunking as the model 3 branch.
                    for (int i = 0; i < text.Length; i += 4)
                    {
                        value[i / 4] = System.Convert.ToUInt16(text.Substring(i, 4), 16);
                    }
                    // One Write Multiple Registers request of 25 values covers 0x056D through
                    // 0x0585.
                    API.nModbus(Parameter.Meter_Station, 16, startAddress, value);
                    // As in the model 3 branch, success is reported only after nModbus returns
                    // without throwing.
                    Parameter.LastStatus = "Set Tariff Success!";
                    if (Parameter.iLanguage == 4)
                    {
                        System.Windows.Forms.MessageBox.Show("Set Tariff Success!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        System.Windows.Forms.MessageBox.Show("設定費率成功!", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        System.Windows.Forms.MessageBox.Show("设定费率成功!", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 7)
                    {
                        System.Windows.Forms.MessageBox.Show("レートを正常に設定", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        System.Windows.Forms.MessageBox.Show("กำหนดอัตราสำเร็จแล้ว", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the exception message is logged. The red colour stays until the next click
                // resets it.
                API.Log("Set Tariff fail. " + ex.Message);
                this.grpTariff.BackColor = System.Drawing.Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    System.Windows.Forms.MessageBox.Show("Set Tariff fail.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 5)
                {
                    System.Windows.Forms.MessageBox.Show("設定費率失敗.", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 6)
                {
                    System.Windows.Forms.MessageBox.Show("设定费率失败.", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 7)
                {
                    System.Windows.Forms.MessageBox.Show("設定速度に失敗しました", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 8)
                {
                    System.Windows.Forms.MessageBox.Show("อัตราการตั้งค่าล้มเหลว", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Runs on success, failure and the early exits inside try, so the flag and the
                // enabled state are always restored.
                Parameter.WriteCommand = false;
                this.grpTariff.Enabled = true;
            }
        }
        /// <summary>
        /// Writes group assignments from dataGridView3 to the meter, two registers per row,
        /// skipping unchanged rows. IsCompleteGroupSetting is false while this runs and true once
        /// the finally block has finished. The grid is always emptied at the end, whether the write
        /// succeeds or fails.
        /// </summary>
        private void btnSetGroupSetting_Click(object sender, System.EventArgs e)
        {
            // Cleared before the connection check, so with no connection the handler returns with
            // the flag still false and nothing else changed.
            this.IsCompleteGroupSetting = false;
            if (!Parameter.Meter_Connection)
            {
                return;
            }
            // Disabled so the button can't be clicked again during the write. Every exit path
            // turns it back on.
            this.btnSetGroupSetting.Enabled = false;
            Parameter.WriteCommand = true;
            // Blocks the UI thread for half a second after raising WriteCommand and before the
            // first write.
            Thread.Sleep(500);
            // 0x050C is 1292 decimal. Row i owns registers 0x050C + 2i and 0x050C + 2i + 1; row 3,
            // for example, writes 0x0512 and 0x0513.
            ushort startAddress = System.Convert.ToUInt16("050C", 16);
            // One buffer is reused for both writes of a row; the second write changes its value in
            // place.
            ushort[] iValue = new ushort[1];
            try
            {
                // Every grid row is visited; rows that fail the checks below are skipped without
                // writing.
                for (int i = 0; i < this.dataGridView3.Rows.Count; i++)
                {
                    // Cell 6 holds the chosen group name. A null cell value throws here, and the
                    // outer catch reports it as a failed group setting.
                    if (!string.IsNullOrEmpty(this.dataGridView3.Rows[i].Cells[6].Value.ToString()))
                    {
                        // If cell 6's text equals cell 2's text, the row is treated as unchanged
                        // and no register is written.
                        if (!this.dataGridView3.Rows[i].Cells[6].Value.ToString().Equals(this.dataGridView3.Rows[i].Cells[2].Value.ToString()))
                        {
                            // Deferred LINQ query matching the chosen name against
                            // Parameter.GroupSettingItems and yielding each match's address
                            // string.
                            IEnumerable<string> source = from GroupItem in Parameter.GroupSettingItems
                                                         where GroupItem.name.Equals(this.dataGridView3.Rows[i].Cells[6].Value.ToString())
                                                         select GroupItem.address;
                            // Count runs the query. With no matching name the row is skipped
                            // silently; with duplicates, First below takes the earliest match.
                            if (source.Count<string>() != 0)
                            {
                                // A 200 ms pause comes before each single-register write, on the
                                // UI thread.
                                Thread.Sleep(200);
                                // The address text is parsed as hex. For example, "0010" gives 16
                                // as the value written to the row's first register.
                                iValue[0] = Convert.ToUInt16(source.First<string>(), 16);
                                try
                                {
                                    // Function code 6 is Modbus Write Single Register; this writes
                                    // the row's even-offset register.
                                    API.nModbus(Parameter.Meter_Station, 6, Convert.ToUInt16(startAddress + i * 2), iValue);
                                }
                                catch (Exception ex)
                                {
                                    // For model 5, an exception whose text contains this exact "0
                                    // bytes returned" message is swallowed and the row goes on to
                                    // its second write. Any other exception shows the failure box
                                    // and ends the whole run.
                                    if (Parameter.MeterModel == 5)
                                    {
                                        if (!ex.ToString().Contains("WriteSingleRegister fail! Read resulted in 0 bytes returned."))
                                        {
                                            if (Parameter.iLanguage == 4)
                                            {
                                                System.Windows.Forms.MessageBox.Show("Set Group fail.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            else if (Parameter.iLanguage == 5)
                                            {
                                                System.Windows.Forms.MessageBox.Show("設定群組失敗.", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            else if (Parameter.iLanguage == 6)
                                            {
                                                System.Windows.Forms.MessageBox.Show("设定群组失败.", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            else if (Parameter.iLanguage == 7)
                                            {
                                                System.Windows.Forms.MessageBox.Show("グループの設定に失敗しました", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            else if (Parameter.iLanguage == 8)
                                            {
                                                System.Windows.Forms.MessageBox.Show("กลุ่มการตั้งค่าล้มเหลว", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            // These resets repeat what the finally block does.
                                            // Because the return is inside try, the finally block
                                            // runs afterwards and applies them again.
                                            this.btnSetGroupSetting.Enabled = true;
                                            Parameter.GroupDV = null;
                                            this.dataGridView3.Rows.Clear();
                                            Parameter.WriteCommand = false;
                                            this.IsCompleteGroupSetting = true;
                                            return;
                                        }
                                    }
                                    else if (Parameter.iLanguage == 4)
                                    {
                                        // For models other than 5, any exception on the first
                                        // write lands in this chain and shows the localized
                                        // failure box.
                                        System.Windows.Forms.MessageBox.Show("Set Group fail.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else if (Parameter.iLanguage == 5)
                                    {
                                        System.Windows.Forms.MessageBox.Show("設定群組失敗.", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else if (Parameter.iLanguage == 6)
                                    {
                                        System.Windows.Forms.MessageBox.Show("设定群组失败.", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else if (Parameter.iLanguage == 7)
                                    {
                                        System.Windows.Forms.MessageBox.Show("グループの設定に失敗しました", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else if (Parameter.iLanguage == 8)
                                    {
                                        System.Windows.Forms.MessageBox.Show("กลุ่มการตั้งค่าล้มเหลว", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    // Only non-model-5 meters reach here with a real failure, so
                                    // they always abort. A model 5 meter reaches here only after
                                    // the ignored message, and the test lets it continue.
                                    if (Parameter.MeterModel != 5)
                                    {
                                        this.btnSetGroupSetting.Enabled = true;
                                        Parameter.GroupDV = null;
                                        this.dataGridView3.Rows.Clear();
                                        Parameter.WriteCommand = false;
                                        this.IsCompleteGroupSetting = true;
                                        return;
                                    }
                                }
                                // Second 200 ms pause, placed before the row's odd-offset write.
                                Thread.Sleep(200);
                                // A zero address is written to both registers unchanged. Otherwise
                                // the second register gets address + 1; for example, 16 and 17.
                                if (iValue[0] != 0)
                                {
                                    iValue[0] = Convert.ToUInt16(iValue[0] + 1);
                                }
                                try
                                {
                                    // Writes the row's second register, 0x050C + 2i + 1, with the
                                    // same single-register function code.
                                    API.nModbus(Parameter.Meter_Station, 6, Convert.ToUInt16(startAddress + i * 2 + 1), iValue);
                                }
                                catch (Exception ex)
                                {
                                    // The same model 5 rule as the first write: only the "0 bytes
                                    // returned" message is ignored, and anything else aborts.
                                    if (Parameter.MeterModel == 5)
                                    {
                                        if (!ex.ToString().Contains("WriteSingleRegister fail! Read resulted in 0 bytes returned."))
                                        {
                                            if (Parameter.iLanguage == 4)
                                            {
                                                System.Windows.Forms.MessageBox.Show("Set Group fail.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            else if (Parameter.iLanguage == 5)
                                            {
                                                System.Windows.Forms.MessageBox.Show("設定群組失敗.", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            else if (Parameter.iLanguage == 6)
                                            {
                                                System.Windows.Forms.MessageBox.Show("设定群组失败.", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            else if (Parameter.iLanguage == 7)
                                            {
                                                System.Windows.Forms.MessageBox.Show("グループの設定に失敗しました", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            else if (Parameter.iLanguage == 8)
                                            {
                                                System.Windows.Forms.MessageBox.Show("กลุ่มการตั้งค่าล้มเหลว", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                            // Same early cleanup as the first write's model 5
                                            // path; the finally block repeats it after the return.
                                            this.btnSetGroupSetting.Enabled = true;
                                            Parameter.GroupDV = null;
                                            this.dataGridView3.Rows.Clear();
                                            Parameter.WriteCommand = false;
                                            this.IsCompleteGroupSetting = true;
                                            return;
                                        }
                                    }
                                    else if (Parameter.iLanguage == 4)
                                    {
                                        // For models other than 5, a failure on the second write
                                        // shows the same localized failure box.
                                        System.Windows.Forms.MessageBox.Show("Set Group fail.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else if (Parameter.iLanguage == 5)
                                    {
                                        System.Windows.Forms.MessageBox.Show("設定群組失敗.", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else if (Parameter.iLanguage == 6)
                                    {
                                        System.Windows.Forms.MessageBox.Show("设定群组失败.", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else if (Parameter.iLanguage == 7)
                                    {
                                        System.Windows.Forms.MessageBox.Show("グループの設定に失敗しました", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else if (Parameter.iLanguage == 8)
                                    {
                                        System.Windows.Forms.MessageBox.Show("กลุ่มการตั้งค่าล้มเหลว", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    // As at the first write, this aborts only for non-model-5
                                    // meters; a model 5 meter continues with the next row.
                                    if (Parameter.MeterModel != 5)
                                    {
                                        this.btnSetGroupSetting.Enabled = true;
                                        Parameter.GroupDV = null;
                                        this.dataGridView3.Rows.Clear();
                                        Parameter.WriteCommand = false;
                                        this.IsCompleteGroupSetting = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached once the loop finishes. Success is reported even if every row was
                // skipped or model 5 errors were ignored.
                Parameter.LastStatus = "Set Group Success!";
                if (Parameter.iLanguage == 4)
                {
                    System.Windows.Forms.MessageBox.Show("Set Group Success!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 5)
                {
                    System.Windows.Forms.MessageBox.Show("設定群組成功!", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 6)
                {
                    System.Windows.Forms.MessageBox.Show("设定群组成功!", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 7)
                {
                    System.Windows.Forms.MessageBox.Show("グループの成功を設定する", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (Parameter.iLanguage == 8)
                {
                    System.Windows.Forms.MessageBox.Show("กำหนดความสำเร็จของกลุ่ม", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Handles anything the inner catches don't cover, such as a null grid cell or a
                // non-hex address string. Unlike the inner failures, these are logged.
                API.Log("Set Group fail. " + ex.Message);
                if (Parameter.iLanguage == 4)
                {
                    System.Windows.Forms.MessageBox.Show("Set Group fail.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 5)
                {
                    System.Windows.Forms.MessageBox.Show("設定群組失敗.", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 6)
                {
                    System.Windows.Forms.MessageBox.Show("设定群组失败.", "资讯", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 7)
                {
                    System.Windows.Forms.MessageBox.Show("グループの設定に失敗しました", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (Parameter.iLanguage == 8)
                {
                    System.Windows.Forms.MessageBox.Show("กลุ่มการตั้งค่าล้มเหลว", "ข้อมูล", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Always runs. It re-enables the button, drops Parameter.GroupDV, empties the
                // grid, lowers WriteCommand, and finally sets IsCompleteGroupSetting to true.
                this.btnSetGroupSetting.Enabled = true;
                Parameter.GroupDV = null;
                this.dataGridView3.Rows.Clear();
                Parameter.WriteCommand = false;
                this.IsCompleteGroupSetting = true;
            }
        }
    }
}
