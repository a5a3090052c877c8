/*
 * Polls a Modbus meter on timer ticks to fill the alarm and group tables, and switches the form to
 * the group and alarm-history pages. Each page button sets Parameter.NowPage and picks a title
 * from Parameter.iLanguage. In meter mode it then starts Parameter.InformationTimer on a polling
 * method; in Excel mode it binds a grid to a matching sheet of DataFromExcel_data. AlarmThread and
 * GroupThread share the same entry guard: they stop when the user has disconnected or the first
 * connection is still pending. They also use Parameter.DVUpdate as a busy flag, so a tick that
 * finds it set returns at once. Each decodes raw registers into arrays, turns them into DataView
 * rows in Parameter.AlarmDV or Parameter.GroupDV, and refreshes its grid only when that grid is
 * visible.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Data;
using System.Windows.Forms.VisualStyles;
using System.Text.RegularExpressions;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Timer callback that reads the alarm registers for the current meter model and mode and
        /// stores one DataView per alarm record in Parameter.AlarmDV. It handles three register
        /// layouts. The Q_APM family in mode 1 gives 40 one-word entries with separate date/time
        /// blocks. The same family in other modes gives 30 six-word records. PMC340 and its related
        /// models give 23 six-word records. A read failure is logged, clears Parameter.DVUpdate and
        /// leaves AlarmDV as it was from the previous tick.
        /// </summary>
        public void AlarmThread(object state) // Realtime
        {
            // A user-requested disconnect overrides everything else: the meter is marked offline
            // and the tick ends before any read.
            if (Parameter.PressDisconnection)
            {
                Parameter.Meter_Connection = false;
                return;
            }

            // A failed holding-register read marks the link offline but does not return here; the
            // connection-mode check below decides whether this tick still reads.
            if (Parameter.PressDisconnection == false && Parameter.ReadHoldingRegisters_failed)
            {
                Parameter.Meter_Connection = false;
            }

            // In COM mode a tick is skipped only while the first connection is pending and the
            // meter is offline; once the first connection is done, ticks proceed even with
            // Meter_Connection false. In the other mode every tick during the first connection
            // forces the meter offline and returns.
            if (Parameter.ConnectModeCOM)
            {
                if (Parameter.FirstConnection)
                {
                    if (!Parameter.Meter_Connection)
                    {
                        return;
                    }
                }
            }
            else
            {
                if (Parameter.FirstConnection)
                {
                    Parameter.Meter_Connection = false;
                    return;
                }
            }

            // Busy flag shared by the polling methods: a tick that finds it set returns without
            // touching the meter. Each catch below clears it again so a failed tick does not lock
            // out later ones.
            if (Parameter.DVUpdate) return;
            Parameter.DVUpdate = true;

            // Q_APM320, Q_APM380 and APM320_PCPO share one register map; MeterMode chooses which
            // of its two alarm layouts is read.
            if (Parameter.MeterModel == Parameter.Driver.Q_APM320 || Parameter.MeterModel == Parameter.Driver.Q_APM380 || Parameter.MeterModel == Parameter.Driver.APM320_PCPO)
            {
                if (Parameter.MeterMode == 1)
                {
                    #region Get 期間と件数 (0x0400 ~ 0x04A7)

                    // 期間と件数 Modbus Reg : 0x400 ~ 0x04A7	計 168 筆資料 一筆 8 Bytes

                    ushort startReg = Convert.ToUInt16("400", 16);
                    // Forty alarm entries. The same value is also the word count of every read
                    // below, so each 40-word date/time block covers ten entries of four words.
                    ushort number = 40;

                    ushort[] Alarm = new ushort[number];
                    string[] date = new string[number];
                    string[] time = new string[number];
                    // Holds the high byte of each entry word, which is used as the description key
                    // rather than as a count.
                    ushort[] number_ = new ushort[number];

                    // One-element count argument for API.nModbus; function code 3 reads holding
                    // registers, here 40 words starting at 0x400.
                    ushort[] tmp = new ushort[1];
                    try
                    {
                        tmp[0] = number;
                        // 400 ~ 427		
                        ushort[] readUShort = API.nModbus(Parameter.Meter_Station, 3, startReg, tmp);
                        for (int i = 0; i < number_.Length; i++)
                        {
                            // Splits the word by its hex digits. For 0x1203, s is "1203", the high
                            // byte 0x12 (18) goes to number_ and the low byte 3 to Alarm. PadLeft
                            // keeps four digits for small words such as 0x0003, so both Substring
                            // calls stay in range.
                            string s = Convert.ToString(readUShort[i], 16).PadLeft(4, '0');
                            number_[i] = Convert.ToUInt16(s.Substring(0, 2), 16);
                            Alarm[i] = Convert.ToUInt16(s.Substring(2, 2), 16);//警報號碼
                        }

                        // Four more 40-word reads start at 0x428, 0x450, 0x478 and 0x4A0, i.e.
                        // startReg plus 40, 80, 120 and 160; each block holds ten date/time
                        // records.
                        for (int i = 0; i < 4; i++)
                        {
                            // 428 ~ 497
                            readUShort = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(startReg + (i + 1) * number), tmp);
                            for (int j = 0; j < number; j = j + 4)
                            {
                                // Entry index is j/4 + i*10: block i = 2 with j = 8 fills entry
                                // 22. Words j and j+1 form the date, words j+2 and j+3 the time.
                                date[(j / 4) + i * (number / 4)] = API.UShort2Date(readUShort[j], readUShort[j + 1]);
                                time[(j / 4) + i * (number / 4)] = API.UShort2Time(readUShort[j + 2], readUShort[j + 3]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from a read or from decoding lands here; AlarmDV still
                        // holds the previous tick's rows.
                        API.Log("Get AlarmDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;

                        return;
                    }
                    #endregion

                    #region Read Graph (切換Page時,確認最新資料是否還在 => 資料量增加時,會動態更新資料表格的index位置,切換page時才能去對應某特定資料的位置)
                    try
                    {
                        // The first successful tick, or the first with another meter's row count,
                        // builds the rows. Later ticks update value, date, time and description in
                        // place, so the grid keeps its row positions across page switches.
                        if (Parameter.AlarmDV == null || Parameter.AlarmDV.Length != Alarm.Length)
                        {

                            // Forty rows, one per entry. The other two layouts give 29 and 22
                            // rows, so moving between layouts always fails the length check and
                            // rebuilds.
                            Parameter.AlarmDV = new DataView[Alarm.Length];
                            for (ushort i = 0; i < Parameter.AlarmDV.Length; i++)
                            {
                                // name uses key i + 41 and unit key i + 1, both by row position,
                                // while description uses the entry's high byte. reg lists the
                                // entry word and its four date/time words: i = 1 gives "401H, 42CH
                                // ~ 42FH". A raw value of 65535 becomes NaN, and status is fixed
                                // at 2 for this layout.
                                Parameter.AlarmDV[i] = new DataView()
                                {
                                    index = i + 1,
                                    name = API.GetPara(i + 40 + 1, Parameter.iLanguage),
                                    description = API.GetPara(number_[i], Parameter.iLanguage),
                                    value = Alarm[i] == 65535 ? double.NaN : Alarm[i],
                                    date = date[i],
                                    time = time[i],
                                    unit = API.GetPara(i + 1, 3),
                                    reg = Convert.ToString(startReg + i, 16).ToUpper() + "H, " + Convert.ToString(startReg + 40 + i * 4, 16).ToUpper() + "H ~ " + Convert.ToString(startReg + 40 + i * 4 + 3, 16).ToUpper() + "H",
                                    status = 2
                                };
                            }
                        }
                        else
                        {
                            // name, unit, reg and status stay as they were when the rows were
                            // built; null slots are skipped rather than recreated.
                            for (int i = 0; i < Parameter.AlarmDV.Length; i++) // realtime
                            {
                                if (Parameter.AlarmDV[i] != null)
                                {
                                    Parameter.AlarmDV[i].value = Alarm[i] == 65535 ? double.NaN : Alarm[i];
                                    Parameter.AlarmDV[i].date = date[i];
                                    Parameter.AlarmDV[i].time = time[i];
                                    Parameter.AlarmDV[i].description = API.GetPara(number_[i], Parameter.iLanguage);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        API.Log("Get AlarmDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;

                        return;
                    }
                    // Read Graph
                    #endregion
                }
                else
                {
                    #region Get 警報資料 , 警報狀態 , 警報路徑 MaxMin (0x0400 ~ 0x464 即190)

                    // 警報資料
                    ushort startReg = Convert.ToUInt16("400", 16);
                    // Reads 180 words in six requests of 30 (0x400 to 0x4B3). Each request holds
                    // five records of six words, giving 30 records in all.
                    ushort number = 180;
                    ushort number_ = 30;

                    // All four arrays have 180 / 6 = 30 slots, one per six-word record.
                    ushort[] Alarm = new ushort[number / 6];
                    string[] date = new string[number / 6];
                    string[] time = new string[number / 6];
                    ushort[] status = new ushort[number / 6];
                    ushort[] tmp = new ushort[1];
                    try
                    {
                        // 警報CT欠相	400 402 404 406 408 (0~ BE)
                        // 警報CT額定 401 403 405 407 409 (1~ BF)
                        // 警報資料									（410）		   	(~627)
                        // 警報狀態									（628）         （~63D)
                        // 警報路徑MaxMin 						 	（63E）    	（~6AB)
                        // 警報進來 RAM 								（6AC）        	（~6C3)

                        for (ushort i = 0; i < number / number_; i++)
                        {
                            tmp[0] = number_;
                            // Block i starts at 0x400 + 30*i, and the record index is i*5 + j/6,
                            // so block 3 with j = 12 fills record 17.
                            ushort[] readUShort = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(startReg + i * number_), tmp);
                            for (int j = 0; j < number_; j = j + 6)
                            {
                                // Record words: 0 is status, 1 the alarm number, 2–3 the date and
                                // 4–5 the time.
                                status[i * 5 + j / 6] = readUShort[j];
                                Alarm[i * 5 + j / 6] = readUShort[j + 1];//警報號碼
                                date[i * 5 + j / 6] = API.UShort2Date(readUShort[j + 2], readUShort[j + 3]);
                                time[i * 5 + j / 6] = API.UShort2Time(readUShort[j + 4], readUShort[j + 5]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        API.Log("Get AlarmDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;

                        return;
                    }
                    #endregion

                    #region Read Graph
                    try
                    {
                        // One row fewer than records, 29 rows, so the last record read (index 29)
                        // is never shown.
                        if (Parameter.AlarmDV == null || Parameter.AlarmDV.Length != Alarm.Length - 1)
                        {
                            Parameter.AlarmDV = new DataView[Alarm.Length - 1];
                            // Rows are keyed by the record's first register. name, description and
                            // unit all look up 0x400 + 6*i, and reg spans the six words: i = 2
                            // gives "40CH ~ 411H".
                            for (ushort i = 0; i < Parameter.AlarmDV.Length; i++)
                            {
                                // 警報CT額定 401 403 405 407 409 ( & 11111011 = 00H) 數值3.2
                                // 警報CT欠相 400 402 404 406 408 ( & 11111011 = 04H)

                                Parameter.AlarmDV[i] = new DataView()
                                {
                                    index = i + 1,
                                    name = API.GetPara(startReg + i * 6, 1),
                                    description = API.GetPara(startReg + i * 6, Parameter.iLanguage),
                                    value = Alarm[i] == 65535 ? double.NaN : Alarm[i],
                                    date = date[i],
                                    time = time[i],
                                    unit = API.GetPara(startReg + i * 6, 3),
                                    reg = Convert.ToString(startReg + i * 6, 16).ToUpper() + "H ~ " + Convert.ToString(startReg + i * 6 + 5, 16).ToUpper() + "H",
                                    status = status[i]
                                };
                            }
                        }
                        else
                        {
                            // Later ticks refresh value, date, time and status. Unlike mode 1,
                            // description is not refreshed here and keeps its first lookup.
                            for (int i = 0; i < Parameter.AlarmDV.Length; i++) // realtime
                            {
                                if (Parameter.AlarmDV[i] != null)
                                {
                                    Parameter.AlarmDV[i].value = Alarm[i] == 65535 ? double.NaN : Alarm[i];
                                    Parameter.AlarmDV[i].date = date[i];
                                    Parameter.AlarmDV[i].time = time[i];
                                    Parameter.AlarmDV[i].status = status[i];
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        API.Log("Get AlarmDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;

                        return;
                    }
                    // Read Graph
                    #endregion
                }
            }
            else
                if (Parameter.MeterModel == Parameter.Driver.PMC340 || Parameter.MeterModel == Parameter.Driver.PMG450 || Parameter.MeterModel == Parameter.Driver.PMG530
                || Parameter.MeterModel == Parameter.Driver.Q9_PO || Parameter.MeterModel == Parameter.Driver.C5_3 || Parameter.MeterModel == Parameter.Driver.PMG450_PO || Parameter.MeterModel == Parameter.Driver.C5_2S1A)
                {
                    #region Get 警報資料 , 警報狀態 , 警報路徑 MaxMin (0x0400 ~ 0x44A 即138)

                    // 警報資料
                    ushort startReg = Convert.ToUInt16("400", 16);
                    // Four blocks of 30 registers and a last one of 18 (0x400 to 0x489) fill
                    // records 0 to 22.
                    ushort number = 138;
                    // Words per request. It also fixes the record index i*5 + j/6, because a full
                    // block holds exactly five six-word records.
                    ushort number_ = 30;

                    ushort[] Alarm = new ushort[number / 6];
                    string[] date = new string[number / 6];
                    string[] time = new string[number / 6];
                    ushort[] status = new ushort[number / 6];
                    ushort[] tmp = new ushort[1];
                    try
                    {
                        // Runs for i = 0 to 4, since 5 * 30 = 150 is not below 138.
                        for (ushort i = 0; i * number_ < number; i++)
                        {
                            // Full blocks request 30 words; the last requests 138 − 120 = 18. The
                            // inner loop stops at tmp[0], so that block decodes only records 20,
                            // 21 and 22.
                            tmp[0] = (ushort)Math.Min(number_, number - i * number_);
                            ushort[] readUShort = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(startReg + i * number_), tmp);
                            for (int j = 0; j < tmp[0]; j = j + 6)
                            {
                                status[i * 5 + j / 6] = readUShort[j];
                                Alarm[i * 5 + j / 6] = readUShort[j + 1];//警報號碼
                                date[i * 5 + j / 6] = API.UShort2Date(readUShort[j + 2], readUShort[j + 3]);
                                time[i * 5 + j / 6] = API.UShort2Time(readUShort[j + 4], readUShort[j + 5]);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        API.Log("Get AlarmDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;

                        return;
                    }
                    #endregion

                    #region Read Graph

                    try
                    {
                        // PCPOFunction runs inside the same try, so an exception from it takes the
                        // same log-and-return path before any row changes.
                        PCPOFunction(true);

                        // Alarm
                        if (Parameter.AlarmDV == null || Parameter.AlarmDV.Length != Alarm.Length - 1)
                        {
                            // 22 rows from 23 records; record 22 is read but not shown.
                            Parameter.AlarmDV = new DataView[Alarm.Length - 1];
                            for (ushort i = 0; i < Parameter.AlarmDV.Length; i++)
                            {
                                // Same row keys as the six-word layout above. Registers 0x400 +
                                // 6*i feed name, description and unit, and reg spans the record,
                                // e.g. i = 0 gives "400H ~ 405H".
                                Parameter.AlarmDV[i] = new DataView()
                                {
                                    index = i + 1,
                                    name = API.GetPara(startReg + i * 6, 1),
                                    description = API.GetPara(startReg + i * 6, Parameter.iLanguage),
                                    value = Alarm[i] == 65535 ? double.NaN : Alarm[i],
                                    date = date[i],
                                    time = time[i],
                                    unit = API.GetPara(startReg + i * 6, 3),
                                    reg = Convert.ToString(startReg + i * 6, 16).ToUpper() + "H ~ " + Convert.ToString(startReg + i * 6 + 5, 16).ToUpper() + "H",
                                    status = status[i]
                                };
                            }
                        }
                        else
                        {
                            // Only value, date, time and status change after the first build; the
                            // lookups done at build time are kept.
                            for (int i = 0; i < Parameter.AlarmDV.Length; i++) // realtime
                            {
                                if (Parameter.AlarmDV[i] != null)
                                {
                                    Parameter.AlarmDV[i].value = Alarm[i] == 65535 ? double.NaN : Alarm[i];
                                    Parameter.AlarmDV[i].date = date[i];
                                    Parameter.AlarmDV[i].time = time[i];
                                    Parameter.AlarmDV[i].status = status[i];

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        API.Log("Get AlarmDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;

                        return;
                    }

                    // Read Graph
                    #endregion

                }

            // Runs after whichever model branch ran and outside the try blocks. For a model in
            // neither list, AlarmDV is left as it was and only the grid refresh happens.
            if (dataGridView2.Visible)
                UpdateDataGridViewMaxMin(Parameter.AlarmDV);
            // Releases the busy flag for the next tick of any polling method.
            Parameter.DVUpdate = false;
        }

        /// <summary>
        /// Opens the group page. In meter mode it starts GroupThread polling; in Excel mode it
        /// binds dataGridView3 to the workbook's group sheet. It does nothing while
        /// First_Choice_Meter is set.
        /// </summary>
        private void btnGroup_Click(object sender, EventArgs e)
        {
            if (First_Choice_Meter)
                return;

            Parameter.NowPage = "Group";

            string title = "";
            // Languages 4 to 8 each have their own title; any other value leaves the title empty.
            if (Parameter.iLanguage == 4)
            {
                title = "Group";
            }
            else if (Parameter.iLanguage == 5) //繁體中文
            {
                title = "群組";
            }
            else if (Parameter.iLanguage == 6) // 簡體中文
            {
                title = "群组";
            }
            else if (Parameter.iLanguage == 7) //日文
            {
                title = "グループ";
            }
            else if (Parameter.iLanguage == 8) // 泰文
            {
                title = "กลุ่ม";
            }

            // ImportMode 0 reads from the meter, 1 from a loaded workbook; any other value only
            // sets NowPage.
            if (Parameter.ImportMode == 0) // 儀表讀取模式
            {
                DisplayChange(6, title);

                // Both branches start the same timer: first tick after 1 s, then every 5 s. The
                // only case without a timer is a meter that is offline while its first connection
                // is still pending. Once running, GroupThread's own guard decides per tick whether
                // to read.
                if (Parameter.Meter_Connection)
                {
                    Parameter.InformationTimer = new System.Threading.Timer(GroupThread, null, 1000, 5000); // Realtime
                }
                else if (Parameter.FirstConnection == false)
                {
                    Parameter.InformationTimer = new System.Threading.Timer(GroupThread, null, 1000, 5000); // Realtime
                }
            }
            else if (Parameter.ImportMode == 1) // Excel讀取模式
            {
                // The grid is unbound and its columns cleared before the sheet search. If no sheet
                // matches, it stays empty with no columns.
                dataGridView3.DataSource = null;

                DisplayChange(6, title);

                dataGridView3.Columns.Clear();
                // Binds the first table whose name is one of the three group sheet names; any
                // later match is ignored.
                for (int sheetCount = 0; sheetCount < DataFromExcel_data.Tables.Count; sheetCount++)
                {
                    if ((DataFromExcel_data.Tables[sheetCount].TableName == "Group")
                        || (DataFromExcel_data.Tables[sheetCount].TableName == "群組")
                        || DataFromExcel_data.Tables[sheetCount].TableName == "群组")
                    {
                        dataGridView3.DataSource = DataFromExcel_data.Tables[sheetCount];
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Timer callback that reads the meter's group list. This is a block of float values plus a
        /// parallel block of register addresses saying what each value is. It rebuilds
        /// Parameter.GroupDV on each successful tick, one row per pair of value words, and
        /// refreshes dataGridView3 when visible. Unlike AlarmThread, it also skips ticks while
        /// Parameter.WriteCommand is set.
        /// </summary>
        public void GroupThread(object state) // Realtime
        {
            if (Parameter.PressDisconnection)
            {
                Parameter.Meter_Connection = false;
                return;
            }

            if (Parameter.PressDisconnection == false && Parameter.ReadHoldingRegisters_failed)
            {
                Parameter.Meter_Connection = false;
            }

            if (Parameter.ConnectModeCOM)
            {
                if (Parameter.FirstConnection)
                {
                    if (!Parameter.Meter_Connection)
                    {
                        return;
                    }
                }
            }
            else
            {
                if (Parameter.FirstConnection)
                {
                    Parameter.Meter_Connection = false;
                    return;
                }
            }

            // A pending write command takes priority; the tick returns before it takes the busy
            // flag, so the flag is not held needlessly.
            if (Parameter.WriteCommand) return;
            if (Parameter.DVUpdate) return;
            Parameter.DVUpdate = true;

            ushort[] Reg_Group = null; //最主要 暫存器地址位
            ushort[] Reg_Group_1 = null; //調壓器或迴路需要 第二寄存器地址位
            ushort[] Data_Count = null; //最主要的 資料數
            int All_Count = 0; //實質上 資料數

            // Q_APM family: two value blocks, 40 words at 0x600 and 30 at 0x628, with address
            // blocks of the same sizes at 0x50C and 0x534. A Q_APM320 whose version modulo 100 is
            // 16 reads 28 words in the second block, so All_Count is 68 instead of 70.
            if (Parameter.MeterModel == Parameter.Driver.Q_APM320 || Parameter.MeterModel == Parameter.Driver.Q_APM380 || Parameter.MeterModel == Parameter.Driver.APM320_PCPO)
            {
                Reg_Group = new ushort[] { Convert.ToUInt16("0600", 16), Convert.ToUInt16("0628", 16) };
                Reg_Group_1 = new ushort[] { Convert.ToUInt16("050C", 16), Convert.ToUInt16("0534", 16) };
                Data_Count = new ushort[] { 40, 30 };
                if (Parameter.MeterModel == Parameter.Driver.Q_APM320 && Parameter.MeterVersion % 100 == 16) Data_Count[1] = 28;

                All_Count = Data_Count[0] + Data_Count[1];
            }
            else if (Parameter.MeterModel == Parameter.Driver.PMG450 || Parameter.MeterModel == Parameter.Driver.PMG530 || Parameter.MeterModel == Parameter.Driver.Q9_PO || Parameter.MeterModel == Parameter.Driver.C5_3 || Parameter.MeterModel == Parameter.Driver.PMG450_PO || Parameter.MeterModel == Parameter.Driver.C5_2S1A)
            {
                // One block of 10 value words at 0x600 with its addresses at 0x50C, giving five
                // values.
                Reg_Group = new ushort[] { Convert.ToUInt16("0600", 16) };
                Reg_Group_1 = new ushort[] { Convert.ToUInt16("050C", 16) };
                Data_Count = new ushort[] { 10 };

                All_Count = Data_Count[0];
            }
            else if (Parameter.MeterModel == Parameter.Driver.PMC340)
            {
                Reg_Group = new ushort[] { Convert.ToUInt16("0600", 16)
                                         , Convert.ToUInt16("0601", 16)
                                         , Convert.ToUInt16("0602", 16)
                                         , Convert.ToUInt16("0603", 16)
                                         , Convert.ToUInt16("0604", 16)
                                         , Convert.ToUInt16("0605", 16)
                                         , Convert.ToUInt16("0606", 16)
                                         , Convert.ToUInt16("0607", 16)
                                         , Convert.ToUInt16("0608", 16)
                                         , Convert.ToUInt16("0609", 16)};
                Reg_Group_1 = new ushort[] { Convert.ToUInt16("050C", 16)
                                           , Convert.ToUInt16("050D", 16)
                                           , Convert.ToUInt16("050E", 16)
                                           , Convert.ToUInt16("050F", 16)
                                           , Convert.ToUInt16("0510", 16)
                                           , Convert.ToUInt16("0511", 16)
                                           , Convert.ToUInt16("0512", 16)
                                           , Convert.ToUInt16("0513", 16)
                                           , Convert.ToUInt16("0514", 16)
                                           , Convert.ToUInt16("0515", 16)};
                Data_Count = new ushort[] { 10 };

                All_Count = Data_Count[0];
            }

            // Two words per value, so All_Count 70 gives 35 values. A model in none of the lists
            // leaves All_Count 0, so the tick ends with an empty GroupDV and no rows.
            double[] group = new double[All_Count / 2];
            double[] group_uint = new double[All_Count / 2];
            ushort[] group_1 = new ushort[All_Count / 2];
            ushort[] tmp = new ushort[1];

            int Final_reg_Count = 0;



            try
            {
                if (Parameter.MeterModel == Parameter.Driver.Q_APM320 || Parameter.MeterModel == Parameter.Driver.Q_APM380 || Parameter.MeterModel == Parameter.Driver.APM320_PCPO)
                {
                    // One row per decoded value; this count sizes GroupDV below.
                    Final_reg_Count = group.Length;

                    for (int i = 0; i < Reg_Group.Length; i++)
                    {
                        tmp[0] = Data_Count[i];
                        // Reads the whole value block in one request of Data_Count[i] words.
                        ushort[] readUShort = API.nModbus(Parameter.Meter_Station, 3, Reg_Group[i], tmp);

                        // Block i writes from index i * Data_Count[0] / 2. Block 0 fills 0–19 and
                        // block 1 fills 20–34, or 20–33 for the 28-word variant.
                        for (int j = 0; j < Data_Count[i]; j = j + 2)
                        {
                            // Each pair is decoded both as a float and as an unsigned integer,
                            // second word passed first. The integer is scaled by 0.001, so 12345
                            // becomes 12.345.
                            group[(j + i * Data_Count[0]) / 2] = API.UShort2Float(readUShort[j + 1], readUShort[j]);
                            group_uint[(j + i * Data_Count[0]) / 2] = API.UShort2UInt(readUShort[j + 1], readUShort[j]) * 0.001;
                        }

                        // The address block is read with the same count. Only the first word of
                        // each pair is kept, as the row's source address.
                        readUShort = API.nModbus(Parameter.Meter_Station, 3, Reg_Group_1[i], tmp);
                        for (int j = 0; j < Data_Count[i]; j = j + 2)
                        {
                            group_1[(j + i * Data_Count[0]) / 2] = readUShort[j];
                        }
                    }
                }
                else if (Parameter.MeterModel == Parameter.Driver.PMG450 || Parameter.MeterModel == Parameter.Driver.PMC340 || Parameter.MeterModel == Parameter.Driver.PMG530 || Parameter.MeterModel == Parameter.Driver.Q9_PO || Parameter.MeterModel == Parameter.Driver.C5_3 || Parameter.MeterModel == Parameter.Driver.PMG450_PO || Parameter.MeterModel == Parameter.Driver.C5_2S1A)
                {
                    // Set while the word-by-word reads run and cleared only after both loops
                    // finish; an exception that escapes them leaves it set.
                    Parameter.C520_ErrorMode = true;

                    Final_reg_Count = group.Length;
                    // One word per request, so each failing register is handled on its own instead
                    // of failing the whole block.
                    tmp[0] = 1;

                    ushort[] readUShort_c520 = new ushort[Data_Count[0] * 2];
                    ushort[] readUShort = new ushort[1];
                    for (ushort i = 0; i < Data_Count[0]; i++)
                    {
                        try
                        {
                            // Value words come from consecutive registers starting at
                            // Reg_Group[0].
                            readUShort = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(Reg_Group[0] + i), tmp);
                            readUShort_c520[i] = readUShort[0];
                        }
                        catch (Exception)
                        {
                            // A failure on the first word of a pair fills both words with 65535
                            // and skips the second. A failure on the second word leaves its slot
                            // as it was, which in this fresh buffer is 0.
                            if (i % 2 == 0)
                            {
                                readUShort_c520[i] = 65535;
                                readUShort_c520[i + 1] = 65535;
                                i = Convert.ToUInt16(i + 1);
                                continue;
                            }
                        }
                    }
                    // Pairs (0,1), (2,3) up to (8,9) become values 0 to 4, with the second word
                    // passed first as in the Q_APM path.
                    for (int i = 0, m = 0; i < Data_Count[0]; i = i + 2, m++)
                    {
                        group[m] = API.UShort2Float(readUShort_c520[i + 1], readUShort_c520[i]);
                    }

                    // Reuses the value buffer. A read that returns 0 bytes sets the word to 0; any
                    // other failure ends this tick.
                    for (ushort i = 0; i < Data_Count[0]; i++)
                    {
                        try
                        {
                            readUShort = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(Reg_Group_1[0] + i), tmp);
                            readUShort_c520[i] = readUShort[0];
                        }
                        catch (Exception ex)
                        {
                            if (ex.ToString().Contains("ReadHoldingRegisters fail! Read resulted in 0 bytes returned."))
                            {
                                readUShort_c520[i] = 0;
                            }
                            else throw;
                        }
                    }

                    int Empty_Count = 0;
                    // Walks the address words in pairs; only the first word of each pair goes into
                    // group_1.
                    for (int i = 0; i < Data_Count[0]; i = i + 2)
                    {
                        if ((readUShort_c520[i] + readUShort_c520[i + 1]) != 0)
                        {
                            Empty_Count = Empty_Count + 2;
                        }
                        group_1[i / 2] = readUShort_c520[i];
                    }
                    Parameter.C520_ErrorMode = false;

                }

                #region Energy unit
                ushort[] group_c530 = null;
                // Only Q_APM380 reads its energy-unit register. Other models keep whatever
                // Parameter.EnergyType already holds, and the Q_APM320 rows below use that value
                // as it stands.
                if (Parameter.MeterModel == Parameter.Driver.Q_APM380)
                {
                    tmp[0] = 1;
                    group_c530 = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("056C", 16), tmp);
                    Thread.Sleep(50); // 等待設備回復
                    Parameter.EnergyType = group_c530[0]; //unit swtich "kWh" or "MWh"
                }
                #endregion


            }
            catch (Exception ex)
            {
                // A failed read leaves the previous GroupDV in place and releases the busy flag.
                API.Log("Get Group fail. " + ex.Message);
                Parameter.DVUpdate = false;

                return;
            }

            try
            {
                PCPOFunction(true);

                // A new array every tick, so group rows are rebuilt rather than updated in place
                // as the alarm rows are.
                Parameter.GroupDV = new DataView[Final_reg_Count];
                if (Parameter.GroupDV == null)
                {
                    for (int i = 0; i < Final_reg_Count; i++)
                    {
                        if (Parameter.MeterModel == Parameter.Driver.Q_APM320 || Parameter.MeterModel == Parameter.Driver.APM320_PCPO)
                        {
                            Parameter.GroupDV[i] = new DataView();

                            Parameter.GroupDV[i].index = i + 1;
                            Parameter.GroupDV[i].name = API.GetPara(group_1[i], 1);
                            Parameter.GroupDV[i].description = API.GetPara(group_1[i], 2);
                            Parameter.GroupDV[i].unit = API.GetPara(group_1[i], 3);
                            Parameter.GroupDV[i].reg = Convert.ToString(group_1[i], 16).ToUpper() + "H, "
                                + Convert.ToString(group_1[i] + 1, 16).ToUpper() + "H";
                            if (Parameter.GroupDV[i].reg.Contains("15CH, 15DH") || Parameter.GroupDV[i].reg.Contains("15EH, 15FH") || Parameter.GroupDV[i].reg.Contains("160H, 161H") || Parameter.GroupDV[i].reg.Contains("162H, 163H")
                             || Parameter.GroupDV[i].reg.Contains("164H, 165H") || Parameter.GroupDV[i].reg.Contains("166H, 167H") || Parameter.GroupDV[i].reg.Contains("168H, 169H") || Parameter.GroupDV[i].reg.Contains("16AH, 16BH")
                             || Parameter.GroupDV[i].reg.Contains("16CH, 16DH") || Parameter.GroupDV[i].reg.Contains("16EH, 16FH") || Parameter.GroupDV[i].reg.Contains("170H, 171H") || Parameter.GroupDV[i].reg.Contains("172H, 173H"))

                            {
                                if (Parameter.EnergyType == 0)
                                    Parameter.GroupDV[i].value = group[i];
                                else if (Parameter.EnergyType == 1)
                                    Parameter.GroupDV[i].value = group_uint[i];
                            }
                            else
                            {
                                Parameter.GroupDV[i].value = group[i];
                            }
                        }
                        else if (Parameter.MeterModel == Parameter.Driver.Q_APM380)
                        {
                            Parameter.GroupDV[i] = new DataView();

                            Parameter.GroupDV[i].index = i + 1;
                            Parameter.GroupDV[i].name = API.GetPara(group_1[i], 1);
                            Parameter.GroupDV[i].description = API.GetPara(group_1[i], 2);
                            Parameter.GroupDV[i].unit = API.GetPara(group_1[i], 3);
                            Parameter.GroupDV[i].reg = Convert.ToString(group_1[i], 16).ToUpper() + "H, "
                                + Convert.ToString(group_1[i] + 1, 16).ToUpper() + "H";
                            if (Parameter.GroupDV[i].reg.Contains("15CH, 15DH") || Parameter.GroupDV[i].reg.Contains("15EH, 15FH") || Parameter.GroupDV[i].reg.Contains("160H, 161H") || Parameter.GroupDV[i].reg.Contains("162H, 163H")
                             || Parameter.GroupDV[i].reg.Contains("164H, 165H") || Parameter.GroupDV[i].reg.Contains("166H, 167H") || Parameter.GroupDV[i].reg.Contains("168H, 169H") || Parameter.GroupDV[i].reg.Contains("16AH, 16BH")
                             || Parameter.GroupDV[i].reg.Contains("16CH, 16DH") || Parameter.GroupDV[i].reg.Contains("16EH, 16FH") || Parameter.GroupDV[i].reg.Contains("170H, 171H") || Parameter.GroupDV[i].reg.Contains("172H, 173H"))

                            {
                                if (Parameter.EnergyType == 0)
                                    Parameter.GroupDV[i].value = group[i];
                                else if (Parameter.EnergyType == 1)
                                    Parameter.GroupDV[i].value = group_uint[i];
                            }
                            else
                            {
                                Parameter.GroupDV[i].value = group[i];
                            }
                        }
                        else
                        {
                            Parameter.GroupDV[i] = new DataView()
                            {
                                index = i + 1,
                                name = API.GetPara(group_1[i], 1),
                                description = API.GetPara(group_1[i], 2),
                                value = group[i],
                                unit = API.GetPara(group_1[i], 3),
                                reg = Convert.ToString(group_1[i], 16).ToUpper() + "H, " + Convert.ToString(group_1[i] + 1, 16).ToUpper() + "H",
                            };
                        }
                    }
                }
                else
                {

                    // Each row is keyed by the address read for it. name, description and unit
                    // come from GetPara with modes 1, 2 and 3, and reg shows that address and the
                    // next: 0x15C gives "15CH, 15DH".
                    for (int i = 0; i < Final_reg_Count; i++)
                    {
                        if (Parameter.MeterModel == Parameter.Driver.Q_APM320 || Parameter.MeterModel == Parameter.Driver.APM320_PCPO)
                        {
                            Parameter.GroupDV[i] = new DataView();

                            Parameter.GroupDV[i].index = i + 1;
                            Parameter.GroupDV[i].name = API.GetPara(group_1[i], 1);
                            Parameter.GroupDV[i].description = API.GetPara(group_1[i], 2);
                            Parameter.GroupDV[i].unit = API.GetPara(group_1[i], 3);
                            Parameter.GroupDV[i].reg = Convert.ToString(group_1[i], 16).ToUpper() + "H, "
                                + Convert.ToString(group_1[i] + 1, 16).ToUpper() + "H";
                            // For the twelve address pairs from 15CH/15DH to 172H/173H, EnergyType
                            // 0 shows the float and 1 the scaled integer. Any other EnergyType
                            // leaves value unassigned by this code. Every other address shows the
                            // float.
                            if (Parameter.GroupDV[i].reg.Contains("15CH, 15DH") || Parameter.GroupDV[i].reg.Contains("15EH, 15FH") || Parameter.GroupDV[i].reg.Contains("160H, 161H") || Parameter.GroupDV[i].reg.Contains("162H, 163H")
                             || Parameter.GroupDV[i].reg.Contains("164H, 165H") || Parameter.GroupDV[i].reg.Contains("166H, 167H") || Parameter.GroupDV[i].reg.Contains("168H, 169H") || Parameter.GroupDV[i].reg.Contains("16AH, 16BH")
                             || Parameter.GroupDV[i].reg.Contains("16CH, 16DH") || Parameter.GroupDV[i].reg.Contains("16EH, 16FH") || Parameter.GroupDV[i].reg.Contains("170H, 171H") || Parameter.GroupDV[i].reg.Contains("172H, 173H"))

                            {
                                if (Parameter.EnergyType == 0)
                                    Parameter.GroupDV[i].value = group[i];
                                else if (Parameter.EnergyType == 1)
                                    Parameter.GroupDV[i].value = group_uint[i];
                            }
                            else
                            {
                                Parameter.GroupDV[i].value = group[i];
                            }
                        }
                        else if (Parameter.MeterModel == Parameter.Driver.Q_APM380)
                        {
                            // Q_APM380 applies the same energy-pair rule, with EnergyType read
                            // from the meter on this tick.
                            Parameter.GroupDV[i] = new DataView();

                            Parameter.GroupDV[i].index = i + 1;
                            Parameter.GroupDV[i].name = API.GetPara(group_1[i], 1);
                            Parameter.GroupDV[i].description = API.GetPara(group_1[i], 2);
                            Parameter.GroupDV[i].unit = API.GetPara(group_1[i], 3);
                            Parameter.GroupDV[i].reg = Convert.ToString(group_1[i], 16).ToUpper() + "H, "
                                + Convert.ToString(group_1[i] + 1, 16).ToUpper() + "H";
                            if (Parameter.GroupDV[i].reg.Contains("15CH, 15DH") || Parameter.GroupDV[i].reg.Contains("15EH, 15FH") || Parameter.GroupDV[i].reg.Contains("160H, 161H") || Parameter.GroupDV[i].reg.Contains("162H, 163H")
                             || Parameter.GroupDV[i].reg.Contains("164H, 165H") || Parameter.GroupDV[i].reg.Contains("166H, 167H") || Parameter.GroupDV[i].reg.Contains("168H, 169H") || Parameter.GroupDV[i].reg.Contains("16AH, 16BH")
                             || Parameter.GroupDV[i].reg.Contains("16CH, 16DH") || Parameter.GroupDV[i].reg.Contains("16EH, 16FH") || Parameter.GroupDV[i].reg.Contains("170H, 171H") || Parameter.GroupDV[i].reg.Contains("172H, 173H"))

                            {
                                if (Parameter.EnergyType == 0)
                                    Parameter.GroupDV[i].value = group[i];
                                else if (Parameter.EnergyType == 1)
                                    Parameter.GroupDV[i].value = group_uint[i];
                            }
                            else
                            {
                                Parameter.GroupDV[i].value = group[i];
                            }
                        }
                        else
                        {
                            // Other models always show the float value; the energy-pair rule does
                            // not apply.
                            Parameter.GroupDV[i] = new DataView()
                            {
                                index = i + 1,
                                name = API.GetPara(group_1[i], 1),
                                description = API.GetPara(group_1[i], 2),
                                value = group[i],
                                unit = API.GetPara(group_1[i], 3),
                                reg = Convert.ToString(group_1[i], 16).ToUpper() + "H, " + Convert.ToString(group_1[i] + 1, 16).ToUpper() + "H",
                            };
                        }
                    }
                }

                // The flag is cleared inside the try; if the grid update throws, the catch clears
                // it instead.
                if (dataGridView3.Visible)
                    UpdateDataGridViewGroup(Parameter.GroupDV);
                Parameter.DVUpdate = false;
            }
            catch (Exception ex)
            {
                API.Log("Get Group fail. " + ex.Message);
                Parameter.DVUpdate = false;

                return;
            }
        }


        /// <summary>
        /// Opens the alarm-history page the same way btnGroup_Click opens the group page. It uses
        /// display 8 and dataGridView4, starts AlarmHistoryThread with its first tick after 1 s and
        /// then every 3 s, and matches the alarm-history sheet names.
        /// </summary>
        private void btnAlarmHistory_Click(object sender, EventArgs e) //AlarmHistory(old name of Alarm Record)
        {
            if (First_Choice_Meter)
                return;

            Parameter.NowPage = "Alarm History";

            string title = "";
            // Languages 4 to 8 each have a title; any other value leaves it empty.
            if (Parameter.iLanguage == 4)
            {
                title = "AlarmHistory";
            }
            else if (Parameter.iLanguage == 5) //中文_繁體
            {
                title = "歷史警報";
            }
            else if (Parameter.iLanguage == 6) // 中文_簡體
            {
                title = "历史警报";
            }
            else if (Parameter.iLanguage == 7) //日文
            {
                title = "アラーム記録";
            }
            else if (Parameter.iLanguage == 8) // 泰文
            {
                title = "ประวัติการเตือน";
            }

            if (Parameter.ImportMode == 0)
            {
                DisplayChange(8, title);

                // As on the group page, only an offline meter whose first connection is still
                // pending gets no timer.
                if (Parameter.Meter_Connection)
                {
                    Parameter.InformationTimer = new System.Threading.Timer(AlarmHistoryThread, null, 1000, 3000); // Realtime
                }
                else if (Parameter.FirstConnection == false)
                {
                    Parameter.InformationTimer = new System.Threading.Timer(AlarmHistoryThread, null, 1000, 3000); // Realtime
                }

            }
            else if (Parameter.ImportMode == 1) // Excel讀取模式
            {
                // The grid is unbound and its columns cleared before the search, so with no
                // matching sheet it stays empty.
                dataGridView4.DataSource = null;

                DisplayChange(8, title);

                dataGridView4.Columns.Clear();
                // The first table named with one of the three alarm-history sheet names is bound;
                // any later match is ignored.
                for (int sheetCount = 0; sheetCount < DataFromExcel_data.Tables.Count; sheetCount++)
                {
                    if ((DataFromExcel_data.Tables[sheetCount].TableName == "Alarm History")
                        || (DataFromExcel_data.Tables[sheetCount].TableName == "歷史警報")
                        || DataFromExcel_data.Tables[sheetCount].TableName == "历史警报")
                    {
                        dataGridView4.DataSource = DataFromExcel_data.Tables[sheetCount];
                        break;
                    }
                }

            }
        }
    }
}
