/*
 * Exports the meter's stored data log to a CSV file chosen by the user. The button handler
 * disables the setting groups and menu, copies the picker's minute and second into Parameter, and
 * starts SaveDataLog on a background thread. That thread reads register addresses from 0800 to
 * B6FF hex one address at a time, writes a header and one line per record, and reports through
 * shared Parameter fields such as LastStatus, ProgressBarValue, DataLog_address, DataLog_DateTime,
 * DataLog_error and DataLog_Save_Finish. Parameter.bStopSave is checked after each address and
 * ends the loop. MeterMode 1 uses a fixed column set over a range of whole days; other modes take
 * their columns from the channel table at 055B hex.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Nothing happens without a meter connection. The groups and menu are disabled before the
        /// dialog opens, and this method re-enables them only when the dialog is cancelled; once a
        /// save starts they stay disabled here.
        /// </summary>
        private void btnSaveDataLog_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection) return;
            groupBox1.Enabled = false;
            grpDataLogInterval.Enabled = false;
            grpDataStoreSetting.Enabled = false;
            menuStrip1.Enabled = false;

            // The worker thread uses these copies, in the non-mode-1 path, to turn the start-day
            // choice into a record address, so the interval is fixed at the value shown when the
            // button was pressed.
            Parameter.dtpDataLogInterval_Minute = dtpDataLogInterval_value.Value.Minute;
            Parameter.dtpDataLogInterval_Second = dtpDataLogInterval_value.Value.Second;
            saveFileDialog1.FileName = txtSavingLocation_value.Text;
            saveFileDialog1.Filter = "CSV|*.csv";//讓使用者只能選到CSV檔
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)//如果按下[OK]
            {
                txtSavingLocation_value.Text = saveFileDialog1.FileName;
                Parameter.LastStatus = "Start Save Data Log!";
                // The flags are reset before the thread starts, so a stop request or error left
                // over from an earlier run cannot end or fail this one.
                Parameter.bDataLogStart = true;
                Parameter.bStopSave = false;
                Parameter.DataLog_error = false;
                Parameter.DataLog_Save_Finish = false;
                Parameter.ThreadSaveDataLog = new System.Threading.Thread(SaveDataLog);
                // A background thread does not keep the process alive, so closing the application
                // ends an unfinished export.
                Parameter.ThreadSaveDataLog.IsBackground = true;
                Parameter.ThreadSaveDataLog.Start();
            }
            else
            {
                // After a cancel the controls are restored and no thread is started.
                groupBox1.Enabled = true;
                grpDataLogInterval.Enabled = true;
                grpDataStoreSetting.Enabled = true;
                menuStrip1.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Most control values are fetched through this.Invoke so that
        /// they are read on the UI thread, and progress and status go out through Parameter fields.
        /// </summary>
        private void SaveDataLog()
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            string sComma = ",";
            try
            {
                // Records lie between these two addresses, and both loops stop once the address
                // passes B6FF hex.
                ushort address = Convert.ToUInt16("0800", 16);//800H
                ushort endAddr = Convert.ToUInt16("B6FF", 16);//B6FFH
                ushort[] data = new ushort[1];
                // The first channel combo's item list doubles as the name table: channel code n is
                // labelled with DatalogItem[n], the same index the channel combos write.
                string[] DatalogItem = new string[cboDSS01_value.Items.Count];

                //抓各通道的Item名稱
                for (int i = 0; i < cboDSS01_value.Items.Count; i++)
                {
                    DatalogItem[i] = cboDSS01_value.Items[i].ToString();
                }

                if (Parameter.MeterMode == 1) //多功能總表
                {
                    string header = "";
                    header = "Date" + sComma + "Time";
                    string unit = "";
                    // Mode 1 columns are fixed: every item from index 1 up to the third from last,
                    // so index 0 and the last two items never get a column. Indexes 1, 2 and 18 to
                    // 23 get (V), and 3, 4 and 24 to 26 get (A). Items without a unit get the bare
                    // name.
                    for (int i = 1; i < DatalogItem.Length - 2; i++)
                    {
                        //電壓
                        if (i == 1 || i == 2 || i >= 18 && i <= 23)
                        {
                            unit = "V";
                        }//電流
                        else if (i == 3 || i == 4 || i >= 24 && i <= 26)
                        {
                            unit = "A";
                        }
                        else if (i == 7)//有功功率kW
                        {
                            unit = "W";
                        }
                        else if (i == 8)//無功功率kVAR
                        {
                            unit = "VAR";
                        }
                        else if (i == 9)//視在功率kVA
                        {
                            unit = "VA";
                        }
                        else if (i == 10 || i == 11)//有功電能Wh
                        {
                            unit = "Wh";
                        }
                        else if (i == 12 || i == 13)//無功電能varh
                        {
                            unit = "VARh";
                        }
                        else if (i == 14 || i == 15)//視在電能Vah 
                        {
                            unit = "VAh";
                        }
                        else if (i == 16 || i == 17)//失真率
                        {
                            unit = "%";
                        }
                        else
                        {
                            unit = "";
                        }
                        if (unit != "")
                            header = header + sComma + DatalogItem[i] + " (" + unit + ")";
                        else
                            header = header + sComma + DatalogItem[i];
                    }

                    address = Convert.ToUInt16("0501", 16);//501H : DataLogInterval
                    data[0] = 1;
                    // Function code 3 reads the one interval register, and its value selects how
                    // many records one day holds.
                    ushort[] reData = API.nModbus(Parameter.Meter_Station, 3, address, data);
                    ushort DataLogInterval = reData[0];
                    Int32 recordTotal = 0;
                    int DataLogIntervalMin = 0;
                    // The chosen number is records per day, so code 2 gives 288, one every 5
                    // minutes. Code 0 ends the export as not enabled and any value above 5 as
                    // incorrect; both return before the file is opened and still mark the save
                    // finished.
                    switch (DataLogInterval)
                    {
                        case 0:
                            Parameter.LastStatus = "Data Log didn't enable!";
                            Parameter.DataLog_Save_Finish = true;
                            return;
                        case 1:
                            DataLogIntervalMin = 1440;
                            break;
                        case 2:
                            DataLogIntervalMin = 288;
                            break;
                        case 3:
                            DataLogIntervalMin = 144;
                            break;
                        case 4:
                            DataLogIntervalMin = 48;
                            break;
                        case 5:
                            DataLogIntervalMin = 24;
                            break;
                        default:
                            Parameter.LastStatus = "Data Log Interval incorrect!";
                            Parameter.DataLog_Save_Finish = true;
                            return;
                    }
                    // Each day has a fixed block of records counted from 0800 hex, indexed by the
                    // day of the month only, so the picker's month and year play no part. Day 3
                    // with 288 records per day starts at 2048 + 2 × 288 = 2624 = 0A40 hex.
                    address = Convert.ToUInt16(Convert.ToUInt16("0800", 16) + (((DateTime)this.Invoke(new Func<DateTime>(() => dtpReadSavingDataStartDate_value.Value))).Day - 1) * DataLogIntervalMin);
                    // Two days at 288 per day gives 576 reads before the loop stops.
                    recordTotal = Convert.ToInt32((decimal)this.Invoke(new Func<decimal>(() => dudReadSavingDataDay_value.Value)) * DataLogIntervalMin);
                    if (DataLogInterval == 0)
                    {
                        Parameter.LastStatus = "Data Log didn't enable!";
                        Parameter.DataLog_Save_Finish = true;
                        return;
                    }

                    // The file is opened for appending, so picking an existing file adds a second
                    // header and the new rows after its old content.
                    using (Parameter.sw_DataLog = new System.IO.StreamWriter((string)this.Invoke(new Func<string>(() => txtSavingLocation_value.Text)), true, System.Text.Encoding.Default))
                    {
                        Parameter.sw_DataLog.WriteLine(header);
                        data[0] = 1;
                        sw.Restart();
                        int count = 0;
                        while (address <= endAddr)
                        {
                            Parameter.DataLog_address = address;
                            // Function code 0xFE is sent with data[0] of 1. address++ reads the
                            // current address and then moves to the next, and DataLog_address
                            // shows the address being read.
                            reData = API.nModbus(Parameter.Meter_Station, 0xfe, address++, data);
                            string sData = "";
                            // Every returned word becomes four upper-case hex digits, so word n
                            // sits at characters 4n to 4n+3 of sData.
                            foreach (ushort temp in reData)
                                sData += Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                            count++;
                            // A slot starting with FFFF holds no record and writes no line, but it
                            // still counts toward recordTotal, so empty slots use up the requested
                            // days.
                            if (!sData.Substring(0, 4).Equals("FFFF"))
                            {
                                // Date and time are each built from a four-digit and a two-digit
                                // slice, with "00" inserted between them. A null date becomes an
                                // empty field.
                                header = API.Hex2Date(sData.Substring(0, 4) + "00" + sData.Substring(4, 2), false) ?? "";
                                header = header + sComma + API.Hex2Time(sData.Substring(6, 4) + "00" + sData.Substring(10, 2));
                                Parameter.DataLog_DateTime = header.Split(',')[0] + "," + header.Split(',')[1];
                                // Fifteen values follow from character 12, eight hex digits each.
                                // The second word of each pair is put first, so words AAAA BBBB
                                // become BBBBAAAA. The first nine values go through Hex2Float with
                                // three decimals and the last six through Hex2UInt. Replace stops
                                // a comma decimal separator from splitting a CSV field.
                                for (int i = 0; i < 15; i++)
                                {
                                    if (i < 9)
                                        header = header + sComma + API.Hex2Float(sData.Substring(12 + i * 8 + 4, 4) + sData.Substring(12 + i * 8, 4)).ToString("0.000").Replace(',', '.');
                                    else
                                        header = header + sComma + API.Hex2UInt(sData.Substring(12 + i * 8 + 4, 4) + sData.Substring(12 + i * 8, 4)).ToString().Replace(',', '.');
                                }
                                Parameter.sw_DataLog.WriteLine(header);
                            }
                            // recordTotal is records per day times the day count; the loop stops
                            // once count reaches recordTotal.
                            Parameter.ProgressBarValue = (count * 100) / recordTotal;
                            // Remaining seconds are the average milliseconds per read × reads left
                            // / 1000. After 100 reads in 20000 ms with recordTotal 576: 200 × 476
                            // / 1000 = 95 s, shown as 00:01:35.
                            long estimatedTimes = sw.ElapsedMilliseconds / count * (recordTotal - count) / 1000;
                            long h = estimatedTimes / 3600;
                            long m = estimatedTimes / 60 - h * 60;
                            long s = estimatedTimes % 60;
                            Parameter.LastStatus = "Save Data Log Time Remain: " + h.ToString().PadLeft(2, '0') + ":" + m.ToString().PadLeft(2, '0') + ":" + s.ToString().PadLeft(2, '0');
                            if (Parameter.bStopSave)
                            {
                                Parameter.LastStatus = "Save Data Log Stop!";
                                break;
                            }
                            // Ends the loop once the requested days are read, even if addresses
                            // remain.
                            if (count >= recordTotal)
                            {
                                break;
                            }
                        }

                    }
                    // Success is reported unless a stop was requested. This path shows no message
                    // box and leaves bDataLogStart as it is.
                    if (!Parameter.bStopSave)
                        Parameter.LastStatus = "Save Data Log Success!";
                    Parameter.DataLog_Save_Finish = true;
                }
                else
                {
                    address = Convert.ToUInt16("055B", 16);//055BH
                    // Here data[0] is the number of channel slots read back: 26 for model 7, 4 for
                    // model 12 and 17 otherwise. The set-channels button writes 4 slots for model
                    // 12 and 17 for any other model.
                    if (Parameter.MeterModel == 7)
                    {
                        data[0] = 26;
                    }
                    else if (Parameter.MeterModel == 12)
                    {
                        data[0] = 4;
                    }
                    else
                    {
                        data[0] = 17;
                    }
                    ushort[] item = API.nModbus(Parameter.Meter_Station, 3, address, data);
                    int length = 0;
                    // Only the leading nonzero codes count, and the first 0 ends the list. Codes
                    // 1, 3, 7, 0, 9 give length 3, and the 9 is ignored. length sets both the
                    // header columns and the record size below.
                    foreach (ushort value in item)
                    {
                        if (value > 0)
                            length = length + 1;
                        else
                            break;
                    }
                    string header = "";
                    header = "Date" + sComma + "Time";
                    string unit = "";
                    for (int i = 0; i < length; i++)
                    {
                        // MeterMode 2 labels power and energy in plain units such as W and Wh,
                        // while every other mode here uses the k-prefixed units. In mode 2, codes
                        // 1 and 2 take their names from items 2 and 1 and get (V) with no space
                        // before it.
                        if (Parameter.MeterMode == 2)//錶頭模式
                        {
                            if (item[i] == 1)
                                header = header + sComma + DatalogItem[2] + "(V)";
                            else if (item[i] == 2)
                                header = header + sComma + DatalogItem[1] + "(V)";
                            else
                            {
                                if (item[i] == 3 || item[i] == 4)
                                    unit = "A";
                                else if (item[i] == 7)//有功功率kW
                                    unit = "W";
                                else if (item[i] == 8)//無功功率kVAR
                                    unit = "VAR";
                                else if (item[i] == 9)//視在功率kVA
                                    unit = "VA";
                                else if (item[i] == 10 || item[i] == 11)//有功電能Wh
                                    unit = "Wh";
                                else if (item[i] == 12 || item[i] == 13)//無功電能varh
                                    unit = "VARh";
                                else if (item[i] == 14 || item[i] == 15)//視在電能Vah 
                                    unit = "VAh";
                                else if (item[i] == 16 || item[i] == 17)//失真率
                                    unit = "%";
                                else if (item[i] == 18 || item[i] == 19 || item[i] == 20 || item[i] == 21 || item[i] == 22 || item[i] == 23)
                                    unit = "V";
                                else if (item[i] == 24 || item[i] == 25 || item[i] == 26)
                                    unit = "A";
                                else
                                    unit = "";
                                if (unit != "")
                                    header = header + sComma + DatalogItem[item[i]] + " (" + unit + ")";
                                else
                                    header = header + sComma + DatalogItem[item[i]];
                            }
                        }
                        else
                        {
                            if (item[i] == 1 || item[i] == 2 || item[i] == 18 || item[i] == 19 || item[i] == 20 || item[i] == 21 || item[i] == 22 || item[i] == 23)
                                unit = "V";
                            else if (item[i] == 3 || item[i] == 4 || item[i] == 24 || item[i] == 25 || item[i] == 26)
                                unit = "A";
                            else if (item[i] == 7)//有功功率kW
                                unit = "kW";
                            else if (item[i] == 8)//無功功率kVAR
                                unit = "kVAR";
                            else if (item[i] == 9)//視在功率kVA
                                unit = "kVA";
                            else if (item[i] == 10 || item[i] == 11)//有功電能Wh
                                unit = "kWh";
                            else if (item[i] == 12 || item[i] == 13)//無功電能varh
                                unit = "kVARh";
                            else if (item[i] == 14 || item[i] == 15)//視在電能Vah 
                                unit = "kVAh";
                            else if (item[i] == 16 || item[i] == 17)//失真率
                                unit = "%";
                            else
                                unit = "";
                            if (unit != "")
                                header = header + sComma + DatalogItem[item[i]] + " (" + unit + ")";
                            else
                                header = header + sComma + DatalogItem[item[i]];
                        }
                    }
                    //Energy沒在Datalog裡
                    string noEnergy = "";
                    // noEnergy lists the column positions whose header text contains one of the
                    // listed energy words, each followed by a comma. Date and Time are columns 0
                    // and 1, so channel i is column i + 2: for Date,Time,Va (V),Energy (kWh) the
                    // string becomes "3,".
                    for (int i = 0; i < header.Split(',').Count(); i++)
                    {
                        if (header.Split(',')[i].Contains("電能") || header.Split(',')[i].Contains("电能") || header.Split(',')[i].Contains("Energy") || header.Split(',')[i].Contains("電量") || header.Split(',')[i].Contains("พลังงาน"))
                        {
                            noEnergy += i + ",";
                        }
                    }

                    if (Parameter.cboStartSaveDateSelectIndex == 0)
                    {
                        address = Convert.ToUInt16("0800", 16);
                    }
                    else
                    {
                        // The text after the first space of lblDataLogSDT_value is read as h:m:s
                        // and turned into seconds. The address offset is (86400 × index − those
                        // seconds) divided by (interval seconds from the click × 3 records per
                        // address). Index 1 at 06:00:00 with a 1:00 interval gives (86400 − 21600)
                        // / 180 = 360, so reading starts at 2048 + 360 = 0968 hex.
                        string tmp = ((string)this.Invoke(new Func<string>(() => lblDataLogSDT_value.Text))).Split(' ')[1];
                        uint second = Convert.ToUInt32(tmp.Split(':')[0]) * 3600 + Convert.ToUInt32(tmp.Split(':')[1]) * 60 + Convert.ToUInt32(tmp.Split(':')[2]);
                        address = Convert.ToUInt16((86400 * Parameter.cboStartSaveDateSelectIndex - second) / ((Parameter.dtpDataLogInterval_Minute * 60 + Parameter.dtpDataLogInterval_Second) * 3) + 2048);
                    }

                    // Opened for appending as in mode 1, so the header is written again into an
                    // existing file.
                    using (Parameter.sw_DataLog = new System.IO.StreamWriter((string)this.Invoke(new Func<string>(() => txtSavingLocation_value.Text)), true, System.Text.Encoding.Default))
                    {
                        Parameter.sw_DataLog.WriteLine(header);
                        data[0] = 1;
                        sw.Restart();
                        try
                        {
                            while (address <= endAddr)
                            {
                                Parameter.DataLog_address = address;
                                ushort[] reData = API.nModbus(Parameter.Meter_Station, 0xfe, address++, data);
                                // A reply whose first three words are 01, 7E and 02 ends the
                                // export without an error and writes nothing for this address.
                                if (reData[0] == 0x01 && reData[1] == 0x7e && reData[2] == 0x02)
                                {
                                    Parameter.DataLog_error = false;
                                    break;
                                }
                                string sData = "";
                                foreach (ushort temp in reData)
                                    sData += Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                                bool end = false;
                                // Each reply carries up to three records, each 12 + length × 8 hex
                                // digits long: twelve digits of date and time, then eight per
                                // channel. With length 3 a record is 36 digits, so the records
                                // start at 0, 36 and 72.
                                for (int j = 0; j < 3; j++)
                                {

                                    int recordOffset = j * (12 + length * 8);
                                    //判斷此區間是否為無記錄值(FFFF)
                                    if (sData.Substring(recordOffset, 4).Equals("FFFF"))
                                    {
                                        // An empty record marks the end. Records before it in the
                                        // same reply are kept, and the loop stops once progress is
                                        // updated.
                                        end = true;
                                        break;
                                    }
                                    header = API.Hex2Date(sData.Substring(recordOffset, 4) + "00" + sData.Substring(recordOffset + 4, 2), false);
                                    header = header + sComma + API.Hex2Time(sData.Substring(recordOffset + 6, 4) + "00" + sData.Substring(recordOffset + 10, 2));
                                    Parameter.DataLog_DateTime = header.Split(',')[0] + "," + header.Split(',')[1];
                                    for (int i = 0; i < length; i++)
                                    {
                                        bool t = false;
                                        // With EnergyType 1, a channel whose column is in noEnergy
                                        // goes through Hex2UInt, still formatted with three
                                        // decimals; every other channel goes through Hex2Float.
                                        // The trailing comma leaves an empty last entry that never
                                        // matches, so a channel that matches nothing reaches the
                                        // last k and sets t. With noEnergy "3,", channel 1 (column
                                        // 3) is read as an integer and channel 0 as a float. Any
                                        // other EnergyType reads every channel as a float.
                                        if (Parameter.EnergyType == 1)
                                        {
                                            if (noEnergy != "")
                                            {
                                                for (int k = 0; k < noEnergy.Split(',').Count(); k++)
                                                {
                                                    if ((i + 2).ToString() == noEnergy.Split(',')[k])
                                                    {
                                                        header = header + sComma + API.Hex2UInt(sData.Substring(recordOffset + 12 + i * 8 + 4, 4) + sData.Substring(recordOffset + 12 + i * 8, 4)).ToString("0.000").Replace(',', '.');
                                                        break;
                                                    }
                                                    //data中Value只有Float
                                                    if (k == noEnergy.Split(',').Count() - 1)
                                                        t = true;
                                                }
                                                if (t)
                                                    header = header + sComma + API.Hex2Float(sData.Substring(recordOffset + 12 + i * 8 + 4, 4) + sData.Substring(recordOffset + 12 + i * 8, 4)).ToString("0.000").Replace(',', '.');
                                            }
                                            else
                                                header = header + sComma + API.Hex2Float(sData.Substring(recordOffset + 12 + i * 8 + 4, 4) + sData.Substring(recordOffset + 12 + i * 8, 4)).ToString("0.000").Replace(',', '.');
                                        }
                                        else
                                            header = header + sComma + API.Hex2Float(sData.Substring(recordOffset + 12 + i * 8 + 4, 4) + sData.Substring(recordOffset + 12 + i * 8, 4)).ToString("0.000").Replace(',', '.');
                                    }
                                    Parameter.sw_DataLog.WriteLine(header);
                                }
                                // Progress follows the address position within 0800 to B6FF hex
                                // rather than the records written, so it can jump when the data
                                // ends early; the finish path then sets it to 100.
                                Parameter.ProgressBarValue = ((address - 2048) * 100) / (endAddr - 2048);
                                if (end)
                                {
                                    break;
                                }
                                // Remaining time is the average milliseconds per address since
                                // 0800 hex times the addresses left to B6FF hex, converted to
                                // seconds and split into h:m:s as in mode 1.
                                long estimatedTimes = sw.ElapsedMilliseconds / ((address - 2048)) * (endAddr - address) / 1000;
                                long h = estimatedTimes / 3600;
                                long m = estimatedTimes / 60 - h * 60;
                                long s = estimatedTimes % 60;
                                Parameter.LastStatus = "Save Data Log Time Remain: " + h.ToString().PadLeft(2, '0') + ":" + m.ToString().PadLeft(2, '0') + ":" + s.ToString().PadLeft(2, '0');
                                if (Parameter.bStopSave)
                                {
                                    break;
                                }
                            }
                            // Running past B6FF hex counts as a normal finish.
                            if (address > endAddr)
                            {
                                Parameter.DataLog_error = false;
                            }
                            if (Parameter.bStopSave)
                                Parameter.LastStatus = "Save Data Log Stop!";
                            else
                                Parameter.LastStatus = "Save Data Log Success!";
                            // The shared progress fields are reset and the save is marked finished
                            // before the message. The finish text appears only for iLanguage 4 to
                            // 6.
                            if (!Parameter.DataLog_error)
                            {
                                Parameter.DataLog_address = 0;
                                Parameter.DataLog_DateTime = null;
                                Parameter.ProgressBarValue = 100;
                                Parameter.bDataLogStart = false;
                                Parameter.DataLog_Save_Finish = true;
                                sw.Stop();
                                if (Parameter.iLanguage == 4)
                                {
                                    MessageBox.Show("Saving data is finish", "finish", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if (Parameter.iLanguage == 5)
                                {
                                    MessageBox.Show("資料儲存成功", "儲存資料完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if (Parameter.iLanguage == 6)
                                {
                                    MessageBox.Show("资料储存成功", "储存资料完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            API.Log("Save Data Log fail. " + ex.Message);
                            // Failure after a stop request is not an error; any other failure sets
                            // the error flag and stops the information timer.
                            Parameter.DataLog_Save_Finish = true;
                            if (Parameter.bStopSave)
                            {
                                Parameter.DataLog_error = false;
                            }
                            else
                            {
                                Parameter.DataLog_error = true;
                                Parameter.InformationTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner handler, such as anything in the mode 1 path,
                // the channel table read or opening the file, and handles them the same way as the
                // inner one.
                Parameter.DataLog_Save_Finish = true;
                if (Parameter.bStopSave)
                {
                    Parameter.DataLog_error = false;
                    // Only this handler also clears bStopSave.
                    Parameter.bStopSave = false;
                }
                else
                {
                    Parameter.DataLog_error = true;
                    Parameter.InformationTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                }
                API.Log("Save Data Log fail. " + ex.Message);
            }
        }
    }
}
