/*
 * Shows the system-setting page and fills it with the meter's configuration, either from Modbus
 * holding-register reads or from an imported spreadsheet. The click handler switches the display
 * and calls SystemSettingDisplay for a full read while a meter is connected. In live mode it also
 * starts a timer that calls SystemSettingThread every three seconds to refresh the meter clock,
 * running time, model and, for some models, the input lamps. SystemSettingDisplay decodes a
 * 32-register block at address 1, using a layout chosen by Parameter.MeterModel, and then reads
 * extra blocks for digital I/O or Wi-Fi settings. The two methods share state through Parameter.
 * The model that SystemSettingThread stores picks the layout for the next full read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        private void btnSystemSetting_Click(object sender, EventArgs e)
        {
            // Same guard and title choice as the advance-setting handler, using this page's
            // titles.
            if (First_Choice_Meter == true)
                return;
            Parameter.NowPage = "System Setting";
            string title = "";
            if (Parameter.iLanguage == 4) title = "System Setting";
            else if (Parameter.iLanguage == 5) title = "系統設定";
            else if (Parameter.iLanguage == 6) title = "系统设定";
            else if (Parameter.iLanguage == 7) title = "システム設定";
            else if (Parameter.iLanguage == 8) title = "การตั้งค่าระบบ";
            // Unlike the advance-setting page, the live timer starts whenever the meter is
            // connected, with no MeterMode check.
            if (Parameter.ImportMode == 0)
            {
                DisplayChange(4, title);
                if (Parameter.Meter_Connection == true)
                {
                    SystemSettingDisplay(3);
                    // First tick after 1000 ms, then every 3000 ms, replacing the reference held
                    // in Parameter.InformationTimer.
                    Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(SystemSettingThread), null, 1000, 3000);
                }
                else
                {
                    // Without a connection the timer still starts unless FirstConnection is true,
                    // and SystemSettingThread's own checks decide whether to poll.
                    if (Parameter.FirstConnection == false)
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(SystemSettingThread), null, 1000, 3000);
                }
            }
            else if (Parameter.ImportMode == 1) // Import from execl
            {

                DisplayChange(4, title);
                SystemSettingDisplay(3);
                // Same sheet layout as the advance-setting import: column 2 names the control, and
                // columns 3 to 5 joined with '+' give its value. A repeated name makes
                // Hashtable.Add throw.
                Hashtable sheetValues = new Hashtable();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    if (DataFromExcel_data.Tables[i].TableName == "System Setting" || DataFromExcel_data.Tables[i].TableName == "系統設定" || DataFromExcel_data.Tables[i].TableName == "系统设定")
                    {
                        #region ControlToDorneVoForm
                        for (int j = 0; j < DataFromExcel_data.Tables[i].Rows.Count; j++)
                        {
                            sheetValues.Add(DataFromExcel_data.Tables[i].Rows[j][2],
                                DataFromExcel_data.Tables[i].Rows[j][3] + "+" +
                                DataFromExcel_data.Tables[i].Rows[j][4] + "+" +
                                DataFromExcel_data.Tables[i].Rows[j][5]
                                );
                        }
                        // Only the direct children of each enabled group box are matched here, so
                        // controls inside nested group boxes are not reached.
                        foreach (Control ctrl in grpSystemSetting.Controls)
                        {
                            if (ctrl.Enabled == true && ctrl is GroupBox)
                            {
                                foreach (Control g in ctrl.Controls)
                                {
                                    if (sheetValues.Contains(g.Name))
                                    {
                                        ExcelToDorneVo(sheetValues, g, "btnSystemSetting");
                                    }
                                }
                            }
                        }
                        #endregion
                        // Only the first sheet with a matching name is used.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. It applies the same connection checks as
        /// AdvanceSettingThread and then polls every meter model, storing text in Parameter rather
        /// than in controls.
        /// </summary>
        public void SystemSettingThread(Object state)
        {
            if (Parameter.PressDisconnection == true)
            {
                Parameter.Meter_Connection = false;
                return;
            }
            if (Parameter.PressDisconnection == false && Parameter.ReadHoldingRegisters_failed == true)
                Parameter.Meter_Connection = false;

            // As in AdvanceSettingThread, a first connection over COM is polled only once
            // connected; over any other link it is marked disconnected and skipped.
            if (Parameter.ConnectModeCOM == true)
            {
                if (Parameter.FirstConnection == true)
                {
                    if (Parameter.Meter_Connection == false)
                        return;
                }
            }
            else if (Parameter.ConnectModeCOM == false && Parameter.FirstConnection == true)
            {
                Parameter.Meter_Connection = false;
                return;
            }
            // A pending write skips this tick.
            if (Parameter.WriteCommand == true)
                return;
            try
            {
                PCPOFunction(true);

                // Reads 8 registers from address 1, the same start as the full block in
                // SystemSettingDisplay. Indexes 0-1 hold the date with weekday, 2-3 the time, 4 is
                // skipped, 5 holds the model, 6 the days and 7 the running time.
                ushort StartAddress = Convert.ToUInt16("1", 16);
                ushort Length = 8;

                ushort[] Data0 = new ushort[1];
                Data0[0] = Length;
                ushort[] readUShort = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);
                int AddID = 0;
                // Arguments are evaluated left to right, so the four AddID++ reads take indexes 0,
                // 1, 2 and 3.
                Parameter.MeterDate = API.UShort2DateWithWeek(readUShort[AddID++], readUShort[AddID++]) + " " + API.UShort2Time(readUShort[AddID++], readUShort[AddID++]);
                // Index 4 is stepped over, and index 5 is skipped here but read by position
                // further down.
                AddID++;
                AddID++;
                Parameter.OPDays = readUShort[AddID++].ToString();
                // The running-time register is written as four hex digits and split into two
                // pairs, each parsed back as a number. For example, 0x0A1E gives '0a1e', so '0a'
                // is 10, '1e' is 30 and the text is '10:30'. The first read keeps AddID and the
                // second advances it.
                Parameter.OPTimes = Convert.ToUInt16(Convert.ToString(readUShort[AddID], 16).PadLeft(4, '0').Substring(0, 2), 16).ToString() + ":" + Convert.ToUInt16(Convert.ToString(readUShort[AddID++], 16).PadLeft(4, '0').Substring(2, 2), 16).ToString();

                // The model just read decides the lamp check below and the layout branch of the
                // next SystemSettingDisplay call.
                Parameter.MeterModel = readUShort[5];

                // For these four models, the four registers at hex 590 drive the input lamps.
                if (Parameter.MeterModel == 6 || Parameter.MeterModel == 10 || Parameter.MeterModel == 11 || Parameter.MeterModel == 12)
                {
                    StartAddress = Convert.ToUInt16("590", 16);
                    Length = 4;
                    //DI1~4 status
                    Data0[0] = Length;
                    readUShort = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);
                    // Zero gives a dark green lamp for an off input. Any other value gives lime.
                    // The lamps are set on the window's thread; this runs on a timer's.
                    this.Invoke(new Action(() =>
                    {
                        if (readUShort[0] == 0)
                        {
                            lblDI1Status_value.BackColor = Color.FromArgb(0, 64, 0);
                        }
                        else
                        {
                            lblDI1Status_value.BackColor = Color.Lime;
                        }
                        if (readUShort[1] == 0)
                        {
                            lblDI2Status_value.BackColor = Color.FromArgb(0, 64, 0);
                        }
                        else
                        {
                            lblDI2Status_value.BackColor = Color.Lime;
                        }
                        if (readUShort[2] == 0)
                        {
                            lblDI3Status_value.BackColor = Color.FromArgb(0, 64, 0);
                        }
                        else
                        {
                            lblDI3Status_value.BackColor = Color.Lime;
                        }
                        if (readUShort[3] == 0)
                        {
                            lblDI4Status_value.BackColor = Color.FromArgb(0, 64, 0);
                        }
                        else
                        {
                            lblDI4Status_value.BackColor = Color.Lime;
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                API.Log("Get SystemSettingThread fail. " + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Reads the whole configuration block and sets every control of the system-setting page
        /// from it. It runs on the caller's thread and sleeps 2000 ms before the first read. The
        /// layout branch is picked by the MeterModel known before this read, while the I/O and
        /// Wi-Fi part after it uses the model just read. Any exception restarts the whole method
        /// after 500 ms with retryCount one lower, so 3 allows up to four attempts.
        /// </summary>
        private void SystemSettingDisplay(int retryCount)
        {
            // Without a connection nothing is read, and grpSystemSetting keeps its state.
            if (Parameter.Meter_Connection == false)
                return;

            // The backgrounds are reset at the start of every attempt, before any read, so they
            // change even when all reads fail.
            grpCommunication.BackColor = Color.WhiteSmoke;
            grpDateTime.BackColor = Color.WhiteSmoke;
            grpDemand.BackColor = Color.WhiteSmoke;
            grpTransformerRatio.BackColor = Color.WhiteSmoke;
            grpSystemSet.BackColor = Color.WhiteSmoke;
            grpBACnet.BackColor = Color.WhiteSmoke;
            grpMeterReset.BackColor = Color.WhiteSmoke;
            grpAlarm.BackColor = Color.WhiteSmoke;
            grpDIDO.BackColor = Color.WhiteSmoke;

            ushort StartAddress = Convert.ToUInt16("1", 16);
            // 32 registers from address 1 give indexes 0 to 31; the model 1 and 7 layout uses all
            // of them, the last two for the BACnet ID.
            ushort Length = 32;

            ushort[] Data0 = new ushort[1];
            try
            {
                Data0[0] = Length;
                System.Threading.Thread.Sleep(2000);
                ushort[] readUShort = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);

                int AddID = 0;

                // Layout for models 1 and 7: 0-3 clock, 4 constant, 5 model, 6 days, 7 running
                // time, 8 firmware version, 9-10 firmware date, 11 rotation, 12 power system,
                // 13-16 transformer values, 17 transformer number, 18 language, 19 timeout, 20
                // backlight, 21-26 serial settings and station, 27 skipped, 28-29 demand.
                if (Parameter.MeterModel == 1 || Parameter.MeterModel == 7)
                {
                    lblMeterTime_value.Text = API.UShort2DateWithWeek(readUShort[AddID++], readUShort[AddID++]) + " " + API.UShort2Time(readUShort[AddID++], readUShort[AddID++]);
                    lblMeterConstant_value.Text = readUShort[AddID++].ToString();

                    Parameter.MeterModel = readUShort[AddID++];
                    // The model read from the meter indexes strMeterModel; a value past the end of
                    // the array throws and sends the read to the retry path.
                    lblMeterModel_value.Text = Parameter.strMeterModel[(int)Parameter.MeterModel];

                    lblOperationTimeday_value.Text = readUShort[AddID++].ToString();
                    // Same hex split as in SystemSettingThread: 0x0A1E shows as '10:30'.
                    lblOperationTimetime_value.Text = Convert.ToUInt16(Convert.ToString(readUShort[AddID], 16).PadLeft(4, '0').Substring(0, 2), 16).ToString() + ":" + Convert.ToUInt16(Convert.ToString(readUShort[AddID++], 16).PadLeft(4, '0').Substring(2, 2), 16).ToString();

                    Parameter.MeterVersion = readUShort[AddID++];
                    // A stored version of 10008 shows as '1.0008'; for model 5 the same stored
                    // number is compared with 10007 further down.
                    lblFWVersion_value.Text = (Parameter.MeterVersion / 10000.0f).ToString("#.0000");
                    lblFWDate_value.Text = API.UShort2Date(readUShort[AddID++], readUShort[AddID++]);

                    cboRotation_value.Enabled = true;
                    // SelectedIndex and NumericUpDown.Value throw when a register lies outside the
                    // control's items or range, which also leads to the retry path.
                    cboRotation_value.SelectedIndex = readUShort[AddID++];   //rotation
                    cboPowerSystem_value.SelectedIndex = readUShort[AddID++];
                    nudCT1_value.Value = readUShort[AddID++];
                    cboCT2_value.SelectedIndex = readUShort[AddID++];
                    nudPT1_value.Value = readUShort[AddID++];
                    nudPT2_value.Value = readUShort[AddID++];
                    LoadTransformerNumber(readUShort[AddID++]);

                    cboLanguage_value.Enabled = true;
                    cboLanguage_value.SelectedIndex = readUShort[AddID++];
                    txtTimeout_value.Enabled = true;
                    txtTimeout_value.Text = readUShort[AddID++].ToString();
                    cboBacklight_value.Enabled = true;
                    cboBacklight_value.SelectedIndex = readUShort[AddID++];

                    cboBaudRate_value.SelectedIndex = readUShort[AddID++];
                    cboMode_value.SelectedIndex = readUShort[AddID++];
                    cboDataBit_value.SelectedIndex = readUShort[AddID++];
                    cboParity_value.SelectedIndex = readUShort[AddID++];
                    cboStopBit_value.SelectedIndex = readUShort[AddID++];
                    nudStation_value.Value = readUShort[AddID++];
                    AddID++;

                    cboDemandMethod_value.Enabled = true;
                    cboDemandMethod_value.SelectedIndex = readUShort[AddID++];//demand method
                    txtDemandInterval_value.Enabled = true;
                    txtDemandInterval_value.Text = readUShort[AddID++].ToString();//demand method time

                    // Models 1 and 7 show the cboAlarmType1 and cboReset3 variants and hide the
                    // others; each branch shows its own pair.
                    cboAlarmType1_value.Visible = true;
                    cboAlarmType1_value.Enabled = true;
                    cboAlarmType1_value.SelectedIndex = 0;
                    cboAlarmType_value.Visible = false;
                    cboAlarmType_value.Enabled = false;
                    cboReset3_value.Visible = true;
                    cboReset3_value.Enabled = true;
                    cboReset3_value.SelectedIndex = 0;
                    cboReset2_value.Visible = false;
                    cboReset2_value.Enabled = false;
                    cboReset1_value.Visible = false;
                    cboReset1_value.Enabled = false;

                    grpDemand.Enabled = true;

                    grpAlarm.Enabled = true;
                    grpDIDO.Visible = false;
                    grpDIDO.Enabled = false;
                    grpNetwork.Visible = false;
                    grpNetwork.Enabled = false;
                    // The BACnet group and a PT1 maximum of 65535 apply only with MeterMode 0;
                    // other modes hide the group and cap PT1 at 9999.
                    if (Parameter.MeterMode == 0) // for standard robust meter
                    {
                        grpBACnet.Visible = true;
                        txtBACnetDeviceID_value.Text = Convert.ToString(readUShort[AddID++], 16) + Convert.ToString(readUShort[AddID], 16);
                        nudPT1_value.Maximum = 65535;
                    }
                    else
                    {
                        grpBACnet.Visible = false;
                        nudPT1_value.Maximum = 9999;
                    }
                    // The device ID is read again from two registers at hex DE, whatever the
                    // MeterMode, and replaces the text set above with a decimal value, high word
                    // first. Registers 1 and 2 give 1 * 65536 + 2 = 65538.
                    StartAddress = Convert.ToUInt16("DE", 16);
                    Length = 2;
                    Data0[0] = Length;
                    readUShort = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);
                    AddID = 0;
                    txtBACnetDeviceID_value.Text = Convert.ToString(readUShort[AddID++] * 65536 + readUShort[AddID]);

                }
                else if (Parameter.MeterModel == 2 || Parameter.MeterModel == 4 || Parameter.MeterModel == 5 || Parameter.MeterModel == 6 || Parameter.MeterModel == 10 || Parameter.MeterModel == 11 || Parameter.MeterModel == 12)
                {
                    // Layout for models 2, 4, 5, 6, 10, 11 and 12 matches the one above up to
                    // index 10. After that, 11 is skipped, 17 is the transformer number, 18 and 20
                    // are skipped, and 19 is the timeout only for 10, 11 and 12. Then 21-26 hold
                    // serial settings and station, 27 is skipped, and 28-29 hold demand only for
                    // model 12.
                    lblMeterTime_value.Text = API.UShort2DateWithWeek(readUShort[AddID++], readUShort[AddID++]) + " " + API.UShort2Time(readUShort[AddID++], readUShort[AddID++]);
                    lblMeterConstant_value.Text = readUShort[AddID++].ToString();

                    Parameter.MeterModel = readUShort[AddID++];
                    lblMeterModel_value.Text = Parameter.strMeterModel[(int)Parameter.MeterModel];

                    lblOperationTimeday_value.Text = readUShort[AddID++].ToString();
                    lblOperationTimetime_value.Text = Convert.ToUInt16(Convert.ToString(readUShort[AddID], 16).PadLeft(4, '0').Substring(0, 2), 16).ToString() + ":" + Convert.ToUInt16(Convert.ToString(readUShort[AddID++], 16).PadLeft(4, '0').Substring(2, 2), 16).ToString();

                    Parameter.MeterVersion = readUShort[AddID++];
                    lblFWVersion_value.Text = (Parameter.MeterVersion / 10000.0f).ToString("#.0000");
                    lblFWDate_value.Text = API.UShort2Date(readUShort[AddID++], readUShort[AddID++]);

                    AddID++;
                    //rotation
                    cboRotation_value.Enabled = false;
                    cboPowerSystem_value.SelectedIndex = readUShort[AddID++];
                    nudCT1_value.Value = readUShort[AddID++];
                    cboCT2_value.SelectedIndex = readUShort[AddID++];
                    nudPT1_value.Value = readUShort[AddID++];
                    nudPT2_value.Value = readUShort[AddID++];
                    LoadTransformerNumber(readUShort[AddID++]);
                    AddID++; //third current transformer

                    #region language && backlight && timeout
                    cboLanguage_value.Enabled = false;
                    // Only models 10, 11 and 12 read a timeout; the others still step over its
                    // register so the indexes below stay aligned.
                    if (Parameter.MeterModel == 10 || Parameter.MeterModel == 11 || Parameter.MeterModel == 12)
                    {
                        txtTimeout_value.Enabled = true;
                        txtTimeout_value.Text = readUShort[AddID++].ToString();
                    }
                    else
                    {
                        AddID++;
                        txtTimeout_value.Enabled = false;
                    }
                    // Index 20 is stepped over; language and backlight stay disabled for these
                    // models.
                    AddID++;
                    cboBacklight_value.Enabled = false;
                    #endregion

                    #region Communication
                    cboBaudRate_value.SelectedIndex = readUShort[AddID++];
                    cboMode_value.SelectedIndex = readUShort[AddID++];
                    cboDataBit_value.SelectedIndex = readUShort[AddID++];
                    cboParity_value.SelectedIndex = readUShort[AddID++];
                    cboStopBit_value.SelectedIndex = readUShort[AddID++];
                    // The station number is kept because model 5 with older firmware also shows it
                    // as the last IP octet.
                    ushort tmpStation = 0;
                    tmpStation = readUShort[AddID++];
                    nudStation_value.Value = tmpStation;
                    if (Parameter.MeterModel == 5)
                    {
                        // Firmware above 10007 (shown as 1.0007) unlocks the Wi-Fi fields, whose
                        // values are read from hex F200 further down; older firmware locks them.
                        if (Parameter.MeterVersion > 10007)
                        {
                            txtSSID_value.ReadOnly = false;
                            chkPasswordEnable_value.Checked = true;
                            chkPasswordEnable_value.Enabled = true;
                            txtPassword_value.ReadOnly = false;
                            nudKeepAliveTime_value.Enabled = true;
                            txtIP1_value.ReadOnly = false;
                            txtIP2_value.ReadOnly = false;
                            txtIP4_value.ReadOnly = false;
                        }
                        else
                        {
                            txtSSID_value.ReadOnly = true;
                            chkPasswordEnable_value.Checked = false;
                            chkPasswordEnable_value.Enabled = false;
                            txtPassword_value.ReadOnly = true;
                            nudKeepAliveTime_value.Enabled = false;
                            txtIP1_value.ReadOnly = true;
                            txtIP2_value.ReadOnly = true;
                            txtIP4_value.ReadOnly = false;
                            txtIP4_value.Text = tmpStation.ToString();
                            txtIP4_value.ReadOnly = true;
                        }
                    }
                    // Index 27 is stepped over in every layout.
                    AddID++;
                    #endregion

                    // Only model 12 reads demand settings; the others step over both registers and
                    // disable the fields.
                    if (Parameter.MeterModel == 12)
                    {
                        cboDemandMethod_value.SelectedIndex = readUShort[AddID++];
                        cboDemandMethod_value.Enabled = true;
                        txtDemandInterval_value.Text = readUShort[AddID++].ToString();
                        txtDemandInterval_value.Enabled = true;
                    }
                    else
                    {
                        AddID++;
                        cboDemandMethod_value.Enabled = false;
                        AddID++;
                        txtDemandInterval_value.Enabled = false;
                    }

                    cboAlarmType1_value.Visible = false;
                    cboAlarmType1_value.Enabled = false;
                    cboAlarmType_value.Visible = true;
                    cboAlarmType_value.Enabled = true;
                    cboAlarmType_value.SelectedIndex = 0;
                    cboReset3_value.Visible = false;
                    cboReset3_value.Enabled = false;
                    cboReset2_value.Visible = true;
                    cboReset2_value.Enabled = true;
                    cboReset2_value.SelectedIndex = 0;
                    cboReset1_value.Visible = false;
                    cboReset1_value.Enabled = false;
                    // The demand group is enabled only for models 10 and 12.
                    if (Parameter.MeterModel == 10 || Parameter.MeterModel == 12)
                    {
                        grpDemand.Enabled = true;
                    }
                    else
                    {
                        grpDemand.Enabled = false;
                    }

                    // For model 12, two registers at hex 00E2 are read, and automatic phase
                    // sequence is ticked when the first one is nonzero.
                    if(Parameter.MeterModel == 12)
                    {
                        groupBoxAutoPhaseSequence.Enabled = true;
                        groupBoxAutoPhaseSequence.Visible = true;
                        StartAddress = Convert.ToUInt16("00E2", 16);
                        Length = 2;
                        Data0[0] = Length;
                        ushort[] DI1 = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);
                        if (DI1[0] == 0)
                            checkBoxAutoPhaseSequence.Checked = false;
                        else
                            checkBoxAutoPhaseSequence.Checked = true;
                    }                    
                    

                    grpAlarm.Enabled = true;
                    grpBACnet.Visible = false;
                    // Model 5 shows the network group, models 6 and 10 show digital I/O, and model
                    // 12 and every other model in this branch hide both.
                    if (Parameter.MeterModel == 5)
                    {
                        grpDIDO.Visible = false;
                        grpDIDO.Enabled = false;
                        grpNetwork.Visible = true;
                        grpNetwork.Enabled = true;
                    }
                    else if (Parameter.MeterModel == 6 || Parameter.MeterModel == 10 || Parameter.MeterModel == 12)
                    {
                        if (Parameter.MeterModel == 12)
                        {
                            grpDIDO.Visible = false;
                            grpDIDO.Enabled = false;
                        }
                        else
                        {
                            grpDIDO.Visible = true;
                            grpDIDO.Enabled = true;
                        }
                        // Relay selections are reset to the first item here; for these models they
                        // are overwritten below from hex 0588.
                        cboRelayOutput1_value.SelectedIndex = 0;
                        cboRelayOutput2_value.SelectedIndex = 0;
                        grpNetwork.Visible = false;
                        grpNetwork.Enabled = false;
                    }
                    else
                    {
                        grpDIDO.Visible = false;
                        grpDIDO.Enabled = false;
                        grpNetwork.Visible = false;
                        grpNetwork.Enabled = false;
                    }
                }
                else if (Parameter.MeterModel == 3)
                {
                    // Layout for model 3: same as models 1 and 7 up to index 17. Indexes 18-20 are
                    // stepped over, 21-26 hold serial settings and station, 27 is skipped and
                    // 28-29 hold demand; there is no BACnet read.
                    lblMeterTime_value.Text = API.UShort2DateWithWeek(readUShort[AddID++], readUShort[AddID++]) + " " + API.UShort2Time(readUShort[AddID++], readUShort[AddID++]);
                    lblMeterConstant_value.Text = readUShort[AddID++].ToString();

                    Parameter.MeterModel = readUShort[AddID++];
                    lblMeterModel_value.Text = Parameter.strMeterModel[(int)Parameter.MeterModel];

                    lblOperationTimeday_value.Text = readUShort[AddID++].ToString();
                    lblOperationTimetime_value.Text = Convert.ToUInt16(Convert.ToString(readUShort[AddID], 16).PadLeft(4, '0').Substring(0, 2), 16).ToString() + ":" + Convert.ToUInt16(Convert.ToString(readUShort[AddID++], 16).PadLeft(4, '0').Substring(2, 2), 16).ToString();

                    Parameter.MeterVersion = readUShort[AddID++];
                    lblFWVersion_value.Text = (Parameter.MeterVersion / 10000.0f).ToString("#.0000");
                    lblFWDate_value.Text = API.UShort2Date(readUShort[AddID++], readUShort[AddID++]);

                    //rotation
                    cboRotation_value.Enabled = true;
                    cboRotation_value.SelectedIndex = readUShort[AddID++];
                    cboPowerSystem_value.SelectedIndex = readUShort[AddID++];
                    nudCT1_value.Value = readUShort[AddID++];
                    cboCT2_value.SelectedIndex = readUShort[AddID++];
                    nudPT1_value.Value = readUShort[AddID++];
                    nudPT2_value.Value = readUShort[AddID++];
                    LoadTransformerNumber(readUShort[AddID++]);
                    AddID++; //third current transformer

                    #region language && backlight && timeout
                    cboLanguage_value.Enabled = false;
                    AddID++;
                    txtTimeout_value.Enabled = false;
                    AddID++;
                    cboBacklight_value.Enabled = false;
                    #endregion

                    #region Communication
                    cboBaudRate_value.SelectedIndex = readUShort[AddID++];
                    cboMode_value.SelectedIndex = readUShort[AddID++];
                    cboDataBit_value.SelectedIndex = readUShort[AddID++];
                    cboParity_value.SelectedIndex = readUShort[AddID++];
                    cboStopBit_value.SelectedIndex = readUShort[AddID++];
                    nudStation_value.Value = readUShort[AddID++];
                    AddID++;
                    #endregion
                    cboDemandMethod_value.Enabled = true;
                    cboDemandMethod_value.SelectedIndex = readUShort[AddID++];
                    txtDemandInterval_value.Enabled = true;
                    txtDemandInterval_value.Text = readUShort[AddID++].ToString();

                    cboAlarmType1_value.Enabled = true;
                    cboAlarmType1_value.Visible = true;
                    cboAlarmType1_value.SelectedIndex = 0;
                    cboAlarmType_value.Enabled = false;
                    cboAlarmType_value.Visible = false;
                    
                    cboReset3_value.Visible = false;
                    cboReset3_value.Enabled = false;
                    cboReset2_value.Visible = false;
                    cboReset2_value.Enabled = false;
                    cboReset1_value.Visible = true;
                    cboReset1_value.Enabled = true;
                    cboReset1_value.SelectedIndex = 0;
                    grpDemand.Enabled = true;

                    grpAlarm.Enabled = true;
                    grpBACnet.Visible = false;
                    grpDIDO.Visible = false;
                    grpDIDO.Enabled = false;

                    grpNetwork.Visible = false;
                    grpNetwork.Enabled = false;
                }

                // Uses the model just read, not the one that picked the branch above. Six
                // registers at hex 0588 give the input checkboxes at 0-3 and the relay combo
                // indexes at 4-5. A value other than 0 or 1 leaves a checkbox unchanged.
                if (Parameter.MeterModel == 6 || Parameter.MeterModel == 10 || Parameter.MeterModel == 11 || Parameter.MeterModel == 12)
                {
                    //DI status
                    StartAddress = Convert.ToUInt16("0588", 16);
                    Length = 6;
                    Data0[0] = Length;
                    readUShort = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);
                    if (readUShort[0] == 0)
                    {
                        chkDI1_value.Checked = false;
                    }
                    else if (readUShort[0] == 1)
                    {
                        chkDI1_value.Checked = true;
                    }
                    if (readUShort[1] == 0)
                    {
                        chkDI2_value.Checked = false;
                    }
                    else if (readUShort[1] == 1)
                    {
                        chkDI2_value.Checked = true;
                    }
                    if (readUShort[2] == 0)
                    {
                        chkDI3_value.Checked = false;
                    }
                    else if (readUShort[2] == 1)
                    {
                        chkDI3_value.Checked = true;
                    }
                    if (readUShort[3] == 0)
                    {
                        chkDI4_value.Checked = false;
                    }
                    else if (readUShort[3] == 1)
                    {
                        chkDI4_value.Checked = true;
                    }

                    //DO1~2 relay output
                    cboRelayOutput1_value.SelectedIndex = readUShort[4];
                    cboRelayOutput2_value.SelectedIndex = readUShort[5];

                    // Meter Status
                    //DI1~4
                    StartAddress = Convert.ToUInt16("0590", 16);
                    // Length is still 6, so hex 0590 yields four input lamps and two output lamps.
                    // 0 gives the dark colour and 1 the bright one; other values leave the colour
                    // unchanged, whereas SystemSettingThread lights any nonzero input.
                    Data0[0] = Length;
                    readUShort = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);
                    if (readUShort[0] == 0)
                    {
                        lblDI1Status_value.BackColor = Color.FromArgb(0, 64, 0);
                    }
                    else if (readUShort[0] == 1)
                    {
                        lblDI1Status_value.BackColor = Color.Lime;
                    }
                    if (readUShort[1] == 0)
                    {
                        lblDI2Status_value.BackColor = Color.FromArgb(0, 64, 0);
                    }
                    else if (readUShort[1] == 1)
                    {
                        lblDI2Status_value.BackColor = Color.Lime;
                    }
                    if (readUShort[2] == 0)
                    {
                        lblDI3Status_value.BackColor = Color.FromArgb(0, 64, 0);
                    }
                    else if (readUShort[2] == 1)
                    {
                        lblDI3Status_value.BackColor = Color.Lime;
                    }
                    if (readUShort[3] == 0)
                    {
                        lblDI4Status_value.BackColor = Color.FromArgb(0, 64, 0);
                    }
                    else if (readUShort[3] == 1)
                    {
                        lblDI4Status_value.BackColor = Color.Lime;
                    }

                    //DO1~2
                    if (readUShort[4] == 0)
                    {
                        // Outputs use dark red for 0 and red for 1.
                        lblDO1Status_value.BackColor = Color.FromArgb(64, 0, 0);
                    }
                    else if (readUShort[4] == 1)
                    {
                        lblDO1Status_value.BackColor = Color.Red;
                    }
                    if (readUShort[5] == 0)
                    {
                        lblDO2Status_value.BackColor = Color.FromArgb(64, 0, 0);
                    }
                    else if (readUShort[5] == 1)
                    {
                        lblDO2Status_value.BackColor = Color.Red;
                    }
                }
                else if (Parameter.MeterModel == 5)
                {
                    // Only firmware above 10007 reads the Wi-Fi block: 34 registers from hex F200
                    // with 0 module firmware, 1 keep-alive time, 2-3 skipped, 4-7 IP octets, 8-24
                    // SSID and 25-33 password.
                    if (Parameter.MeterVersion > 10007)
                    {
                        int DataIndex = 0;

                        StartAddress = Convert.ToUInt16("F200", 16);
                        Length = 34;
                        Data0[0] = Length;
                        readUShort = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);

                        lblWifiModuleFWVersion_value.Text = readUShort[DataIndex++].ToString();
                        nudKeepAliveTime_value.Value = readUShort[DataIndex++];
                        DataIndex++;
                        DataIndex++;
                        txtIP1_value.Text = readUShort[DataIndex++].ToString();
                        txtIP2_value.Text = readUShort[DataIndex++].ToString();
                        txtIP3_value.Text = readUShort[DataIndex++].ToString();
                        txtIP4_value.Text = readUShort[DataIndex++].ToString();

                        string readSSID = "";
                        string readPassword = "";

                        // Each register holds two characters, high byte first, so 0x4142 gives 'A'
                        // then 'B'. The first zero byte ends the text, so the SSID has at most 34
                        // characters and the password at most 18.
                        DataIndex = 8;
                        for(; DataIndex<=24; DataIndex++)                        
                        {
                            if(readUShort[DataIndex]/256 != 0)
                            {
                                readSSID += Convert.ToChar(readUShort[DataIndex] / 256).ToString();
                            }
                            else                            
                                break;

                            if (readUShort[DataIndex] % 256 != 0)
                            {
                                readSSID += Convert.ToChar(readUShort[DataIndex] % 256).ToString();
                            }
                            else
                                break;
                        }
                        txtSSID_value.Text = readSSID;

                        DataIndex = 25;
                        for (; DataIndex <= 33; DataIndex++)
                        {
                            if (readUShort[DataIndex] / 256 != 0)
                            {
                                readPassword += Convert.ToChar(readUShort[DataIndex] / 256).ToString();
                            }
                            else
                                break;

                            if (readUShort[DataIndex] % 256 != 0)
                            {
                                readPassword += Convert.ToChar(readUShort[DataIndex] % 256).ToString();
                            }
                            else
                                break;
                        }
                        txtPassword_value.Text = readPassword;

                        // A password whose first byte is zero leaves the enable box unticked.
                        if (readPassword == "")
                        {
                            chkPasswordEnable_value.Checked = false;
                        }
                        else
                        {
                            chkPasswordEnable_value.Checked = true;
                        }
                    }
                }

                // Reached only when every read of this attempt has succeeded.
                grpSystemSetting.Enabled = true;
            }
            catch (Exception ex)
            {
                // Each retry waits 500 ms, plus the 2000 ms at the top of the next call, and then
                // repeats every read from the start.
                if (retryCount > 0)
                {
                    System.Threading.Thread.Sleep(500);
                    SystemSettingDisplay(retryCount - 1);
                }
                else
                {
                    // Only the final failure is stored in LastStatus and logged; earlier failed
                    // attempts leave no record.
                    Parameter.LastStatus = "Get SystemSettingDisplay fail. " + ex.Message;
                    API.Log("Get SystemSettingDisplay fail. " + ex.Message);
                }
                return;
            }
        }

    }
}
