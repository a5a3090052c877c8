/*
 * Imported settings, read from a DataSet loaded from a spreadsheet, are copied into the form's
 * controls and then pushed to the meter by clicking each page's set buttons; the same file also
 * keeps the Wi-Fi SSID in step with the IP3 box and writes the router connection settings over
 * Modbus. SettingProcessing handles the Data Log, System Setting and Advance Setting sections in
 * turn, each only if its page button is enabled. For each section it finds the sheet, maps setting
 * names to values, hands each matching control to ExcelToDorneVo and then clicks that page's set
 * buttons. State is shared through static Parameter fields such as iLanguage, MeterVersion,
 * WriteCommand and Meter_IPAddress. btnConnectionSet_Click validates the inputs, then sends either
 * two single registers or one 33-register block, depending on MeterVersion.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using Microsoft.Win32;
using StreamWriter = System.IO.StreamWriter;
using System.Collections;
using NPOI.XSSF.UserModel;
using NPOI.XSSF;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Fills the controls before clicking any set button, so each click handler reads the
        /// imported values rather than the ones shown before the import. The set buttons are
        /// clicked even when no matching sheet exists, which sends whatever the controls already
        /// hold.
        /// </summary>
        private void SettingProcessing()
        {
            #region DATA LOG
            // A section is skipped entirely when its page button is disabled.
            if (btnDataLog.Enabled)
            {
                DisplayChange(7, "Data Log");
                DataLogDisplay(3);

                // Maps column 2 of each row to columns 3, 4 and 5 joined with '+'. For example, a
                // row holding "txtA", "1", "2" and "3" gives the key "txtA" with the value
                // "1+2+3". A name repeated in column 2 makes Hashtable.Add throw, and nothing in
                // this method catches it.
                Hashtable dataLogSetting = new Hashtable();

                for (int I = 0; I < DataFromExcel_data.Tables.Count; I++)
                {
                    // The same sheet is accepted under its English, Traditional Chinese or
                    // Simplified Chinese name.
                    if (DataFromExcel_data.Tables[I].TableName == "Data Log" || DataFromExcel_data.Tables[I].TableName == "儲存記錄" || DataFromExcel_data.Tables[I].TableName == "储存记录")
                    {
                        for (int index = 0; index < DataFromExcel_data.Tables[I].Rows.Count; index++)
                        {
                            dataLogSetting.Add(DataFromExcel_data.Tables[I].Rows[index][2], DataFromExcel_data.Tables[I].Rows[index][3] + "+" + DataFromExcel_data.Tables[I].Rows[index][4] + "+" + DataFromExcel_data.Tables[I].Rows[index][5]);
                        }
                        // Only controls one level inside an enabled GroupBox of grpDataLog are
                        // matched. Controls placed directly in grpDataLog, or inside a disabled
                        // GroupBox, are never filled.
                        foreach (Control control in grpDataLog.Controls)
                        {
                            if (control.Enabled == true)
                            {
                                if (control is GroupBox)
                                {
                                    foreach (Control C in control.Controls)
                                    {
                                        if (dataLogSetting.Contains(C.Name))
                                        {
                                            ExcelToDorneVo(dataLogSetting, C, "btnDataLog");
                                        }
                                    }
                                }
                            }
                        }

                        // Stops at the first sheet whose name matches, so a second sheet with an
                        // accepted name is ignored.
                        break;
                    }
                }

                // The interval is set before the data log setting; these clicks only send what the
                // controls now hold.
                btnDataLogIntervalSet.PerformClick();
                btnSetDataLogSetting.PerformClick();
            }

            #endregion

            #region SYSTEM SETTING
            if (btnSystemSetting.Enabled)
            {
                DisplayChange(4, "System Setting");
                SystemSettingDisplay(3);

                Hashtable systemSetting = new Hashtable();

                for (int I = 0; I < DataFromExcel_data.Tables.Count; I++)
                {
                    // Accepted sheet names follow the same three-language pattern as the Data Log
                    // section.
                    if (DataFromExcel_data.Tables[I].TableName == "System Setting" || DataFromExcel_data.Tables[I].TableName == "系統設定" || DataFromExcel_data.Tables[I].TableName == "系统设定")
                    {
                        for (int index = 0; index < DataFromExcel_data.Tables[I].Rows.Count; index++)
                        {
                            systemSetting.Add(DataFromExcel_data.Tables[I].Rows[index][2], DataFromExcel_data.Tables[I].Rows[index][3] + "+" + DataFromExcel_data.Tables[I].Rows[index][4] + "+" + DataFromExcel_data.Tables[I].Rows[index][5]);
                        }
                        foreach (Control control in grpSystemSetting.Controls)
                        {
                            if (control.Enabled == true)
                            {
                                if (control is GroupBox)
                                {
                                    foreach (Control C in control.Controls)
                                    {
                                        if (systemSetting.Contains(C.Name))
                                        {
                                            ExcelToDorneVo(systemSetting, C, "btnSystemSetting");
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                }

                // Each click runs one System Setting handler in the order shown, after every
                // matched control has been filled.
                btnTransformerSet.PerformClick();
                btnSystemSet.PerformClick();
                btnAlarmSet.PerformClick();
                btnCommuncationSet.PerformClick();
                btnDateTimeSet.PerformClick();
                btnDemandSet.PerformClick();
                btnResetSet.PerformClick();
                btnBACnet.PerformClick();
            }
            #endregion

            #region ADVANCE SETTING
            if (btnAdvanceSetting.Enabled)
            {
                DisplayChange(5, "Advance Setting");
                AdvanceSettingDisplay(3);

                Hashtable AdvanceSetting = new Hashtable();

                for (int I = 0; I < DataFromExcel_data.Tables.Count; I++)
                {
                    if (DataFromExcel_data.Tables[I].TableName == "Advance Setting" || DataFromExcel_data.Tables[I].TableName == "進階設定" || DataFromExcel_data.Tables[I].TableName == "进阶设定")
                    {
                        for (int index = 0; index < DataFromExcel_data.Tables[I].Rows.Count; index++)
                        {
                            AdvanceSetting.Add(DataFromExcel_data.Tables[I].Rows[index][2], DataFromExcel_data.Tables[I].Rows[index][3] + "+" + DataFromExcel_data.Tables[I].Rows[index][4] + "+" + DataFromExcel_data.Tables[I].Rows[index][5]);
                        }
                        foreach (Control control in grpAdvanceSetting.Controls)
                        {
                            if (control.Enabled == true)
                            {
                                if (control is GroupBox)
                                {
                                    foreach (Control C in control.Controls)
                                    {
                                        // Unlike the other two sections, this search goes one
                                        // level deeper. A child GroupBox whose own name is not a
                                        // key has its children matched too, and that inner box's
                                        // Enabled state is not checked.
                                        if (AdvanceSetting.Contains(C.Name))
                                        {
                                            ExcelToDorneVo(AdvanceSetting, C, "btnAdvanceSetting");
                                        }
                                        else
                                        {
                                            if (C is GroupBox)
                                            {
                                                foreach (Control c in C.Controls)
                                                {
                                                    if (AdvanceSetting.Contains(c.Name))
                                                    {
                                                        ExcelToDorneVo(AdvanceSetting, c, "btnAdvanceSetting");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    }
                }

                // These Advance Setting handlers run in sequence once all the imported values are
                // in place.
                btnAutoRecording1.PerformClick();
                btnAutoRecording2.PerformClick();
                btnAreaSet.PerformClick();
                btnIntervalReset.PerformClick();
                btnEnergySavingSet.PerformClick();
                btnTariffSet.PerformClick();
                btnEnergyType.PerformClick();
            }
            #endregion

            // This runs once at the end, whichever sections were processed.
            btnInfomation.PerformClick();
        }
        /// <summary>
        /// Only meters with MeterVersion below 10008 react here. The SSID is rebuilt from IP3
        /// padded to three digits, for example "7" gives "WiFi_Modbus_007".
        /// </summary>
        private void txtIP3_value_TextChanged(object sender, EventArgs e)
        {
            if (Parameter.MeterVersion < 10008)
            {
                try
                {
                    // The SSID is updated before validation, so out-of-range text such as "300"
                    // briefly yields "WiFi_Modbus_300". Clearing the box afterwards turns it into
                    // "WiFi_Modbus_000", because "".PadLeft(3, '0') is "000".
                    txtSSID_value.Text = "WiFi_Modbus_" + txtIP3_value.Text.PadLeft(3, '0');

                    // Convert.ToUInt16 never returns a negative value, so only the upper bound can
                    // trip. Text that is not a number, or is above 65535, throws and lands in the
                    // catch below instead.
                    if (txtIP3_value.Text != "" && (Convert.ToUInt16(txtIP3_value.Text) < 0 || Convert.ToUInt16(txtIP3_value.Text) > 255))
                    {
                        if (Parameter.iLanguage == 4)
                        {
                            MessageBox.Show("The range of IP3 is 0 ~ 255", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (Parameter.iLanguage == 5)
                        {
                            MessageBox.Show("IP3的有效範圍為:0 ~ 255", "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (Parameter.iLanguage == 6)
                        {
                            MessageBox.Show("IP3的有效范围为:0 ~ 255", "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (Parameter.iLanguage == 7)
                        {
                            MessageBox.Show("IP3の有効範囲は0〜255です", "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (Parameter.iLanguage == 8)
                        {
                            MessageBox.Show("ช่วงที่ถูกต้องของ IP3 คือ: 0 ~ 255", "การเตือน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // Clearing the box raises TextChanged again with empty text, which is not
                        // converted.
                        txtIP3_value.Text = "";
                    }
                }
                catch (Exception)
                {
                    // Only language codes 4 to 6 get a message here, and the bad text is left in
                    // the box.
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("Please input a number", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("請輸入一個數字", "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("请输入一个数字", "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        /// <summary>
        /// Nothing happens unless Parameter.Meter_Connection is set. The checks run in order: SSID
        /// length 2 to 32, password length 8 to 16 when enabled, then the four IP octets. Each
        /// failed check shows a message and returns before WriteCommand is touched.
        /// </summary>
        private void btnConnectionSet_Click(object sender, EventArgs e)
        {
            if (Parameter.Meter_Connection)
            {
                if (txtSSID_value.TextLength < 2 || txtSSID_value.TextLength > 32)
                {
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("SSID is not standard lenth.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("SSID未符合標準長度", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("SSID未符合标准长度", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                if (chkPasswordEnable_value.Checked)
                {
                    if (txtPassword_value.TextLength < 8 || txtPassword_value.TextLength > 16)
                    {
                        if (Parameter.iLanguage == 4)
                        {
                            MessageBox.Show("The password is not standard lenth of router.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                        else if (Parameter.iLanguage == 5)
                        {
                            MessageBox.Show("密碼未符合路由器標準長度", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 6)
                        {
                            MessageBox.Show("密码未符合路由器标准长度", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                }

                try
                {
                    // Each octet must convert to a UInt16, and the ">= 0" parts are always true
                    // for that type. "256" passes conversion but fails "<= 255", while empty or
                    // non-numeric text throws and reaches the catch.
                    if (!(Convert.ToUInt16(txtIP1_value.Text) >= 0 && Convert.ToUInt16(txtIP1_value.Text) <= 255
                        && Convert.ToUInt16(txtIP2_value.Text) >= 0 && Convert.ToUInt16(txtIP2_value.Text) <= 255
                        && Convert.ToUInt16(txtIP3_value.Text) >= 0 && Convert.ToUInt16(txtIP3_value.Text) <= 255
                        && Convert.ToUInt16(txtIP4_value.Text) >= 0 && Convert.ToUInt16(txtIP4_value.Text) <= 255))
                    {
                        if (Parameter.iLanguage == 4)
                        {
                            MessageBox.Show("The IP is not IN the standard range.(0~255)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 5)
                        {
                            MessageBox.Show("IP未在標準範圍內(0~255)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 6)
                        {
                            MessageBox.Show("IP未在标准范围内(0~255)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }

                }
                catch (Exception)
                {
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("The IP should a number.(0~255)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("IP應為一組數字(0~255)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("IP应为一组数字(0~255)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                // The group is marked busy for the duration of the write. WriteCommand and Enabled
                // are restored in the finally block, but a red failure colour set below stays
                // after it.
                grpNetwork.BackColor = Color.WhiteSmoke;
                Parameter.WriteCommand = true;
                grpNetwork.Enabled = false;
                ushort[] Data = new ushort[1];

                try
                {
                    // For firmware up to 10007, only IP4 and then IP3 are written, each as one
                    // register with Modbus function 6 (write single register).
                    if (Parameter.MeterVersion <= 10007)
                    {
                        Data[0] = Convert.ToUInt16(txtIP4_value.Text);
                        API.nModbus(Parameter.Meter_Station, 6, 27, Data);
                        Data[0] = Convert.ToUInt16(txtIP3_value.Text);
                        API.nModbus(Parameter.Meter_Station, 6, 20, Data);
                    }
                    else
                    {
                        #region Connection Setting

                        // The block has 33 registers. Slot 0 holds the keep-alive time, slots 1
                        // and 2 the constants 1 and 0, and slots 3 to 6 the IP octets. Slots 7 to
                        // 23 hold the SSID, which is 17 registers or 34 characters, and slots 24
                        // to 32 hold the password, which is 9 registers or 18 characters. Both
                        // limits exceed the 32 and 16 characters allowed by the checks above.
                        ushort[] setData = new ushort[33];
                        int index = 0;
                        setData[index++] = Convert.ToUInt16(nudKeepAliveTime_value.Value);
                        setData[index++] = 1;
                        setData[index++] = 0;
                        setData[index++] = Convert.ToUInt16(txtIP1_value.Text);
                        setData[index++] = Convert.ToUInt16(txtIP2_value.Text);
                        setData[index++] = Convert.ToUInt16(txtIP3_value.Text);
                        setData[index++] = Convert.ToUInt16(txtIP4_value.Text);
                        Int32 ssidLength = txtSSID_value.Text.Length;
                        for (index = 7; index < 24; index++)
                        {
                            // Each register packs two characters, the first in the high byte. For
                            // SSID "ABC", slot 7 is 65*256+66 = 16706 and slot 8 is 67*256 =
                            // 17152, with the rest set to 0. A character whose code is above 255
                            // pushes the product past 65535, so the outer Convert.ToUInt16 throws
                            // and the write is reported as failed.
                            if (index - 7 < ssidLength / 2)
                            {
                                setData[index] = Convert.ToUInt16(Convert.ToUInt16(txtSSID_value.Text[(index - 7) * 2]) * 256 + Convert.ToUInt16(txtSSID_value.Text[(index - 7) * 2 + 1]));
                            }
                            else
                            {
                                // For an odd length, the last character sits alone in the high
                                // byte of the next register.
                                if (ssidLength % 2 == 1 && (index - 7) * 2 < ssidLength)
                                {
                                    setData[index] = Convert.ToUInt16(Convert.ToUInt16(txtSSID_value.Text[(index - 7) * 2]) * 256);
                                }
                                else
                                {
                                    setData[index] = 0;
                                }
                            }
                        }

                        Int32 passwordLength = 0;
                        index = 24;
                        if (chkPasswordEnable_value.Checked)
                        {
                            passwordLength = txtPassword_value.Text.Length;
                            // Packs the password with the same two-characters-per-register scheme
                            // used for the SSID.
                            for (index = 24; index < 33; index++)
                            {
                                if (index - 24 < passwordLength / 2)
                                {
                                    setData[index] = Convert.ToUInt16(Convert.ToUInt16(txtPassword_value.Text[(index - 24) * 2]) * 256 + Convert.ToUInt16(txtPassword_value.Text[(index - 24) * 2 + 1]));
                                }
                                else
                                {
                                    if (passwordLength % 2 == 1 && (index - 24) * 2 < passwordLength)
                                    {
                                        setData[index] = Convert.ToUInt16(Convert.ToUInt16(txtPassword_value.Text[(index - 24) * 2]) * 256);
                                    }
                                    else
                                    {
                                        setData[index] = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With the password disabled, slots 24 to 32 are all zero.
                            index = 24;
                            for (index = 24; index < 33; index++)
                            {
                                setData[index] = 0;
                            }
                        }

                        // Function 16 (write multiple registers) sends all 33 values in one
                        // request, starting at register 61953. The sleep then blocks the UI thread
                        // for one second.
                        API.nModbus(Parameter.Meter_Station, 16, 61953, setData);
                        Thread.Sleep(1000);

                        // Assumes the stored address has at least four dot-separated parts. The
                        // octets are compared as text, so "010" and "10" count as different and
                        // the stored address is rewritten.
                        if (txtIP1_value.Text != Parameter.Meter_IPAddress.Split('.')[0] ||
                            txtIP2_value.Text != Parameter.Meter_IPAddress.Split('.')[1] ||
                            txtIP3_value.Text != Parameter.Meter_IPAddress.Split('.')[2] ||
                            txtIP4_value.Text != Parameter.Meter_IPAddress.Split('.')[3])
                        {
                            Parameter.Meter_IPAddress = txtIP1_value.Text + "." + txtIP2_value.Text + "." + txtIP3_value.Text + "." + txtIP4_value.Text;
                        }
                        Parameter.C520W_Setting = true;
                        #endregion
                    }

                    // This point is reached for both firmware branches once no write has thrown.
                    Parameter.LastStatus = "Set Router Connection Success!";

                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("Set Router Connection Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("設定路由器連線成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("设定路由器連線成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 7)
                    {
                        MessageBox.Show("ルータを正常に接続するように設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        MessageBox.Show("ตั้งค่าเราเตอร์เพื่อเชื่อมต่อสำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from conversion or from the Modbus write is logged with its
                    // message and shown as a failure.
                    API.Log("Set Router Connection fail. " + ex.Message);
                    grpNetwork.BackColor = Color.Red;

                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("Set Router Connection fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("設定路由器連線失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("设定路由器连线失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 7)
                    {
                        MessageBox.Show("ルーター接続の設定に失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        MessageBox.Show("การตั้งค่าการเชื่อมต่อเราเตอร์ล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                finally
                {
                    // This runs after both success and failure, but not after the validation
                    // returns above, since those leave before the try. Clicking btnSystemSetting
                    // happens last, after WriteCommand is cleared.
                    Parameter.WriteCommand = false;
                    grpNetwork.Enabled = true;
                    btnSystemSetting.PerformClick();
                }
            }
        }
    }
}
