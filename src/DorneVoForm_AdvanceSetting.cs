/*
 * Shows the advance-setting page and keeps it filled, either from a live meter or from rows of an
 * imported spreadsheet. The click handler picks a localized title and switches the display. In
 * live mode it starts a timer that calls AdvanceSettingThread one second later and then every
 * three seconds. Each tick checks the shared Parameter flags for disconnection, failed reads and
 * pending writes before it polls; only meter models 1 and 7 are polled, with one Modbus read whose
 * values go to PropertyChange. In import mode no timer starts, and values come from the matching
 * sheet through ExcelToDorneVo.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        private void btnAdvanceSetting_Click(object sender, EventArgs e)
        {
            // While First_Choice_Meter is true the page does not open at all, and NowPage keeps
            // its old value.
            if (First_Choice_Meter == true)
                return;
            Parameter.NowPage = "Advance Setting";
            string title = "";
            // Language codes 4 to 8 each pick a title; any other code leaves the title empty.
            if (Parameter.iLanguage == 4) title = "Advance Setting";
            else if (Parameter.iLanguage == 5) title = "進階設定";
            else if (Parameter.iLanguage == 6) title = "进阶设定";
            else if (Parameter.iLanguage == 7) title = "高级设置";
            else if (Parameter.iLanguage == 8) title = "ตั้งค่าล่วงหน้า";
            // ImportMode 0 reads a live meter and 1 fills the page from DataFromExcel_data; any
            // other value only sets NowPage.
            if (Parameter.ImportMode == 0)
            {
                DisplayChange(5, title);
                if (Parameter.Meter_Connection == true)
                {
                    AdvanceSettingDisplay(3);
                    // The timer fires first after 1000 ms and then every 3000 ms on a thread-pool
                    // thread. It is stored in Parameter.InformationTimer, replacing the earlier
                    // reference. With MeterMode 1 no polling starts.
                    if (Parameter.MeterMode != 1)
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(AdvanceSettingThread), null, 1000, 3000);
                }
                else
                {
                    // With no connection yet, the timer still starts unless FirstConnection is
                    // true; AdvanceSettingThread then decides on each tick whether to poll.
                    if (Parameter.FirstConnection == false)
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(AdvanceSettingThread), null, 1000, 3000);
                }
            }
            else if (Parameter.ImportMode == 1) // Import from execl
            {

                DisplayChange(5, title);
                AdvanceSettingDisplay(3);
                // Maps the control name in column 2 of each row to columns 3, 4 and 5 joined by
                // '+'; for example, cells 1, 0 and 5 give '1+0+5'. Names must be unique, because
                // Hashtable.Add throws on a repeated key.
                Hashtable sheetValues = new Hashtable();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    if (DataFromExcel_data.Tables[i].TableName == "Advance Setting" || DataFromExcel_data.Tables[i].TableName == "進階設定" || DataFromExcel_data.Tables[i].TableName == "进阶设定")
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
                        // Only enabled group boxes lying directly in grpAdvanceSetting are
                        // searched, plus one further level of nested group boxes. A child whose
                        // name matches is handed to ExcelToDorneVo and is not searched inside.
                        foreach (Control ctrl in grpAdvanceSetting.Controls)
                        {
                            if (ctrl.Enabled == true && ctrl is GroupBox)
                            {
                                foreach (Control g in ctrl.Controls)
                                {
                                    if (sheetValues.Contains(g.Name))
                                    {
                                        ExcelToDorneVo(sheetValues, g, "btnAdvanceSetting");
                                    }
                                    else if (g is GroupBox)
                                    {
                                        foreach (Control g1 in g.Controls)
                                        {
                                            if (sheetValues.Contains(g1.Name))
                                            {
                                                ExcelToDorneVo(sheetValues, g1, "btnAdvanceSetting");
                                            }
                                        }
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
        /// Timer callback; here it writes only to Parameter and PropertyChange and sets no controls
        /// directly.
        /// </summary>
        public void AdvanceSettingThread(Object state)
        {
            // A disconnection the user asked for marks the meter as disconnected and skips the
            // poll. A failed earlier read also marks it disconnected, but the checks below still
            // run.
            if (Parameter.PressDisconnection == true)
            {
                Parameter.Meter_Connection = false;
                return;
            }
            if(Parameter.PressDisconnection == false && Parameter.ReadHoldingRegisters_failed == true)
                Parameter.Meter_Connection = false;

            // During a first connection, a COM link is polled only once it is connected, while any
            // other link is marked disconnected and skipped.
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
            // A pending write takes precedence, so this tick is skipped and the next one tries
            // again.
            if (Parameter.WriteCommand == true)
                return;

            // Meter models other than 1 and 7 are not polled by this timer.
            if (Parameter.MeterModel == 1 || Parameter.MeterModel == 7)
            {
                // Reads 10 holding registers (function 3) from hex 06B6. Arguments are evaluated
                // left to right, so readUShort[AddID++], readUShort[AddID++] passes indexes 1 and
                // 2 in that order. Indexes 0 to 4 fill the first pair of properties and 5 to 9 the
                // second.
                ushort StartAddress = Convert.ToUInt16("06B6", 16);
                ushort Length = 10;

                ushort[] Data0 = new ushort[1];
                try
                {
                    PCPOFunction(true);

                    Data0[0] = Length;
                    ushort[] readUShort = API.nModbus(Parameter.Meter_Station, 3, StartAddress, Data0);

                    int AddID = 0;
                    PropertyChange.EnergySummaryTotal = readUShort[AddID++].ToString() + " " + API.UShort2Time(readUShort[AddID++], readUShort[AddID++]);
                    // EnergyType 0 reads the two registers as a float; any other type reads them
                    // as an unsigned integer.
                    if (Parameter.EnergyType == 0)
                        PropertyChange.EnergySummaryValue = API.UShort2FloatReverse(readUShort[AddID++], readUShort[AddID++]).ToString();
                    else
                        PropertyChange.EnergySummaryValue = API.UShort2UIntReverse(readUShort[AddID++], readUShort[AddID++]).ToString();
                    PropertyChange.NEST = readUShort[AddID++].ToString() + "    " + API.UShort2Time(readUShort[AddID++], readUShort[AddID++]);
                    if (Parameter.EnergyType == 0)
                        PropertyChange.NESV = API.UShort2FloatReverse(readUShort[AddID++], readUShort[AddID++]).ToString();
                    else
                        PropertyChange.NESV = API.UShort2UIntReverse(readUShort[AddID++], readUShort[AddID++]).ToString();
                }
                catch (Exception ex)
                {
                    // Any failure, including a reply shorter than 10 registers, is logged and ends
                    // only this tick; the timer keeps firing.
                    API.Log("Get AdvanceSettingThread fail. " + ex.Message);
                    return;
                }
            }
        }
        
    }
}
