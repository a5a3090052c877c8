/*
 * Talks Modbus to a meter over a serial port (RTU or ASCII framing, picked by
 * Parameter.SerialModeRTU) or over Modbus TCP on port 502, and turns the returned registers into
 * numbers, dates, times and labels. Every request goes through nModbus, which holds one lock,
 * builds the link and the NModbus master, dispatches on the function code, and on failure updates
 * the shared connection flags and failure counters in Parameter before rethrowing a formatted
 * message. Function 0xFE bypasses the library and uses raw frames built in ReadFE_COM or
 * ReadFE_TCP. LoadMeterInformation sets the MeterMode and EnergyType that IVEThread uses when it
 * appends voltages, currents and energies to a CSV file. Labels come from an Excel sheet loaded
 * into Parameter.para.
 */
using Microsoft.CSharp;
using System;
using System.Collections.Generic;
using System.Data;
using Modbus.Device;
using System.IO.Ports;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Dynamic;
using System.Net.Sockets;
using System.Net;

namespace DorneVo
{
    class API
    {
        /// <summary>
        /// Checks that the serial port opens and that a master can be built on it, then closes the
        /// port again; any failure reaches the caller unchanged. nModbus builds Parameter.COMmaster
        /// again on every serial call, so the master made here is not what requests use.
        /// </summary>
        public static void SerialPort_ConnectTest()
        {
            try
            {
                // Open throws if the port is busy or missing, which ends the test before any
                // master exists.
                Parameter.myserialport.Open();
                if (Parameter.SerialModeRTU) Parameter.COMmaster = ModbusSerialMaster.CreateRtu(Parameter.myserialport);
                else Parameter.COMmaster = ModbusSerialMaster.CreateAscii(Parameter.myserialport);
                // Retries 0 makes one failed exchange surface at once instead of being repeated by
                // the library.
                Parameter.COMmaster.Transport.Retries = 0;
                Parameter.COMmaster.Transport.ReadTimeout = Parameter.ReadTimeout;
                Parameter.myserialport.Close();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Tests a Modbus TCP connection to Parameter.Meter_IPAddress on port 502 with a 3 second
        /// limit, then closes it; nModbus creates a new client and master on each TCP call, so
        /// neither is reused for requests.
        /// </summary>
        public static void Network_ConnectTest()
        {
            try
            {
                Parameter.mytcpClient = new TcpClient();
                Parameter.asyncResult = Parameter.mytcpClient.BeginConnect(Parameter.Meter_IPAddress, 502, null, null);
                // WaitOne returns when the attempt finishes or after 3000 ms; its return value is
                // ignored and the state is checked on the next line instead.
                Parameter.asyncResult.AsyncWaitHandle.WaitOne(3000, true);
                // Both tests are needed: IsCompleted is false on a timeout, and an attempt that
                // completed but was refused leaves Connected false.
                if (!Parameter.asyncResult.IsCompleted || !Parameter.mytcpClient.Connected)
                {
                    Parameter.mytcpClient.Close();
                    throw new Exception("ModbusTCP Cannot connect to server.");
                }
                Parameter.IPmaster = ModbusIpMaster.CreateIp(Parameter.mytcpClient);
                Parameter.IPmaster.Transport.Retries = 0;
                Parameter.IPmaster.Transport.ReadTimeout = Parameter.ReadTimeout;
                Parameter.mytcpClient.Close();
            }
            catch
            {
                throw;
            }
        }
        // 讀取DorneVo.xlsx
        public static void LoadDorneVo()
        {
            // DorneVo.xlsx不存在就回傳
            try
            {
                // A missing workbook returns without touching Parameter.para or the group list;
                // GetPara swallows errors, so lookups on a never-loaded table give empty strings.
                if (!File.Exists(Parameter.root + "DorneVo.xlsx")) return;
                // Reads the sheet named "1"; its rows are later indexed by register number in
                // GetPara.
                Parameter.para = ReadExcelAsTableNPOI(Parameter.root + "DorneVo.xlsx", "1");
                // Must follow the sheet load, because the group names are looked up in
                // Parameter.para.
                LoadGroupName();
            }
            catch (Exception ex)
            {
                // A failure while reading leaves Parameter.para unassigned by this call and is
                // only written to the log.
                Log("LoadDorneVo fail! " + ex.Message);
            }
        }
        public static void LoadGroupName()
        {
            // The list is rebuilt from scratch, so calling this again after Parameter.iLanguage
            // changes yields names in the new language.
            Parameter.GroupSettingItems = new List<GroupItem>();
            GroupItem groupItemtemp = new GroupItem();
            // Entry 0 is a blank choice with address 0000, placed ahead of the register entries.
            groupItemtemp.name = " ";
            groupItemtemp.address = "0000";
            Parameter.GroupSettingItems.Add(groupItemtemp);
            // Walks every even register from 0x0100 up to 0x01E6 (0x01E7 is excluded), which is
            // 116 entries after the blank one.
            for (int i = Convert.ToInt32("0100", 16); i < Convert.ToInt32("01E7", 16); i += 2)
            {
                groupItemtemp = new GroupItem();
                // The register number doubles as the sheet row index, e.g. register 0x0102 reads
                // Rows[258] in the column of the current language.
                groupItemtemp.name = GetPara(i, Parameter.iLanguage);
                // The address is lowercase hex padded to four digits, e.g. 486 becomes "01e6".
                groupItemtemp.address = Convert.ToString(i, 16).PadLeft(4, '0');
                Parameter.GroupSettingItems.Add(groupItemtemp);
            }
        }
        /// <summary> 
        /// 將Excel檔當成Table來讀取 
        /// </summary> 
        /// <returns>Table</returns> 
        public static DataTable ReadExcelAsTableNPOI(string fileName, string sheetname)
        {
            // The stream is closed when the method returns or throws; FileMode.Open throws if the
            // file is missing.
            using (FileStream IO = new FileStream(fileName, FileMode.Open))
            {
                NPOI.XSSF.UserModel.XSSFWorkbook wk = new NPOI.XSSF.UserModel.XSSFWorkbook(IO);
                NPOI.SS.UserModel.ISheet sheet = wk.GetSheet(sheetname);
                DataTable table = new DataTable();
                NPOI.SS.UserModel.IRow headerRow = sheet.GetRow(0);//取出第一行作為欄位名稱      
                // The column count comes from the header row, so cells beyond its last cell in
                // later rows are dropped. Each header cell must hold text, and the names must be
                // distinct, because columns in one DataTable cannot share a name.
                int cellCount = headerRow.LastCellNum;
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    DataColumn column = new DataColumn(headerRow.GetCell(j).StringCellValue);
                    table.Columns.Add(column);
                }
                // Starts at the sheet's first row, so the header is stored again as a data row.
                // With the header in sheet row 0, table row n matches sheet row n only while no
                // earlier row is empty, because empty rows are skipped rather than added.
                for (int i = sheet.FirstRowNum; i <= sheet.LastRowNum; i++)
                {
                    NPOI.SS.UserModel.IRow row = sheet.GetRow(i);
                    //空行直接跳過
                    if (row == null) continue;
                    DataRow dataRow = table.NewRow();
                    // Cells are stored as their display text and blank cells stay DBNull; the cell
                    // index j is used directly as the column index.
                    for (int j = row.FirstCellNum; j < cellCount; j++)
                        if (row.GetCell(j) != null) dataRow[j] = row.GetCell(j).ToString();
                    table.Rows.Add(dataRow);
                }
                return table;
            }
        }
        /// <summary>
        /// Returns the sheet text at row r and column c, where column 2 means the current language.
        /// Row or column 0, a table that was never loaded, an index out of range or any other error
        /// gives an empty string.
        /// </summary>
        public static string GetPara(int r, int c)
        {
            string temp = "";
            try
            {
                if (c == 2) c = Parameter.iLanguage;
                // DBNull is not null, so an empty cell passes this test and its ToString gives an
                // empty string.
                if (r != 0 && c != 0) if (Parameter.para.Rows[r][c] != null) temp = Parameter.para.Rows[r][c].ToString();
            }
            catch { }
            return temp;
        }
        /// <summary>
        /// Builds a label for a register. Below 1792, h + r is a plain sheet row. From 1792 up, a
        /// harmonic label is built: h - 1792 picks THDHead row h/3 and adds (h % 3) * 10 to the
        /// order r, and c - 4 selects the language column of THDHead and THDEnd.
        /// </summary>
        public static string GetTHDPara(int h, int r, int c)
        {
            string temp = "";
            try
            {
                if (h < 1792) return GetPara(h + r, c);
                else h -= 1792;
                c -= 4;
                r = ((h % 3) * 10) + r;
                // Example: h = 1796, r = 3, c = 4 gives h = 4, r = 13 and c = 0, so the English
                // branch yields "13th voltage harmonic of Phase B". With c = 5, the result is the
                // Phase B voltage text, then 13, then the matching ending from THDEnd.
                if (c == 0)
                {
                    // English ordinals: a last digit of 1, 2 or 3 takes st, nd or rd, except 11,
                    // 12 and 13, which take th like every other number; e.g. 21 gives 21st.
                    if (r % 10 == 1 && r != 11) temp = string.Format("{0}{1}{2}", r.ToString(), "st", THDHead[h / 3, c]);
                    else if (r % 10 == 2 && r != 12) temp = string.Format("{0}{1}{2}", r.ToString(), "nd", THDHead[h / 3, c]);
                    else if (r % 10 == 3 && r != 13) temp = string.Format("{0}{1}{2}", r.ToString(), "rd", THDHead[h / 3, c]);
                    else temp = string.Format("{0}{1}{2}", r.ToString(), "th", THDHead[h / 3, c]);
                }
                else temp = string.Format("{0}{1}{2}", THDHead[h / 3, c], r, THDEnd[c]);
            }
            catch { }
            // An h - 1792 of 18 or more, or a c outside 4 to 6 on the non-English path, indexes
            // past the tables; the empty catch turns that into an empty string.
            return temp;
        }
        /// <summary>
        /// Rows in order are voltage of phases A, B and C, then current of phases A, B and C.
        /// Columns are the three languages GetTHDPara selects with c - 4, and the English texts
        /// start with a space because they follow the ordinal.
        /// </summary>
        private static string[,] THDHead = new string[,] {{" voltage harmonic of Phase A", "A相電壓", "A相电压" }, {" voltage harmonic of Phase B", "B相電壓", "B相电压" }, {" voltage harmonic of Phase C", "C相電壓", "C相电压" },
                { " current harmonic of Phase A", "A相電流", "A相电流" }, { " current harmonic of Phase B", "B相電流", "B相电流" }, { " current harmonic of Phase C", "C相電流", "C相电流" } };
        /// <summary>
        /// Ending placed after the harmonic order, one per language column; only the non-English
        /// branch of GetTHDPara uses it.
        /// </summary>
        private static string[] THDEnd = new string[] { "th", "次諧波成分", "次谐波成分" };

        /// <summary>
        /// Serializes every nModbus call, so timer callbacks such as IVEThread and other callers
        /// never use the port, the TCP client or the masters in Parameter at the same time.
        /// </summary>
        private static readonly object key = new object();
        /// <summary>
        /// Limit for the TCP holding-register failure counter; once the counter reaches it, the
        /// counter stops rising.
        /// </summary>
        private static readonly int C520W_FAIL_COUNT_MAX = 100000;
        /// <summary>
        /// Returned by ReadFE_COM instead of data when the device answers 0xFE with exception code
        /// 2; nModbus turns it into the fixed result {1, 0x7E, 2}.
        /// </summary>
        private static readonly string READ_END_LINE = "Read_END";

        // 對電表進行nModbus命令
        public static ushort[] nModbus(byte Station, int Function, ushort Address, ushort[] Command_data)
        {
            // Command_data[0] is the quantity for reads and the value for 0x05 and 0x06. An empty
            // array throws here, before the try, so the error reaches the caller without the
            // formatting below. Write functions and unknown function codes return this array of
            // Command_data[0] zeros unchanged.
            ushort[] CommandResult = new ushort[Command_data[0]];
            // The stopwatch is restarted only after the link is set up, so the milliseconds in a
            // failure message cover the request itself.
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            try
            {
                lock (key)
                {
                    if (Parameter.ConnectModeCOM)
                    {
                        // The port is opened only when it is closed and stays open after a
                        // success. The failure path may close it, and the next call then reopens
                        // it here; each fresh open is followed by a 50 ms pause.
                        if (!Parameter.myserialport.IsOpen)
                        {
                            Parameter.myserialport.Open();
                            System.Threading.Thread.Sleep(50);
                        }
                        // A new master is built on every serial call, so changes to SerialModeRTU
                        // or ReadTimeout apply from the next request.
                        if (Parameter.SerialModeRTU) Parameter.COMmaster = ModbusSerialMaster.CreateRtu(Parameter.myserialport);
                        else Parameter.COMmaster = ModbusSerialMaster.CreateAscii(Parameter.myserialport);
                        Parameter.COMmaster.Transport.Retries = 0;
                        Parameter.COMmaster.Transport.ReadTimeout = Parameter.ReadTimeout;
                    }
                    else
                    {
                        // In TCP mode each call opens its own connection on port 502 and closes it
                        // once the request ends.
                        Parameter.mytcpClient = new TcpClient();
                        // Same connect check as Network_ConnectTest: at most 3 seconds, and a
                        // timeout or refusal throws "ModbusTCP Cannot connect to server.", which
                        // the failure path below recognises by that text.
                        Parameter.asyncResult = Parameter.mytcpClient.BeginConnect(Parameter.Meter_IPAddress, 502, null, null);
                        Parameter.asyncResult.AsyncWaitHandle.WaitOne(3000, true);
                        if (!Parameter.asyncResult.IsCompleted || !Parameter.mytcpClient.Connected)
                        {
                            Parameter.mytcpClient.Close();
                            throw new Exception("ModbusTCP Cannot connect to server.");
                        }
                        Parameter.IPmaster = ModbusIpMaster.CreateIp(Parameter.mytcpClient);
                        Parameter.IPmaster.Transport.Retries = 0;
                        Parameter.IPmaster.Transport.ReadTimeout = Parameter.ReadTimeout;
                    }
                    sw.Restart();
                    // Functions 0x01 and 0x02 read Command_data[0] bits and return each one as a
                    // ushort of 1 or 0, e.g. 3 coils reading on, off, on give {1, 0, 1}.
                    if (Function == 0x01)
                    {
                        bool[] Result_bool = new bool[0];
                        try
                        {
                            if (Parameter.ConnectModeCOM) Result_bool = Parameter.COMmaster.ReadCoils(Station, Address, Command_data[0]);
                            else Result_bool = Parameter.IPmaster.ReadCoils(Station, Address, Command_data[0]);
                            Parameter.Meter_Connection = true;
                        }
                        catch (Exception ex)
                        {
                            // Every wrapper appends the fixed lines Function Code: 0 and Exception
                            // Code: 0 - after the inner message. The failure path reads the code
                            // from the third line, so a one-line inner message yields code 0,
                            // while an inner message that itself spans lines supplies its own
                            // second and third lines.
                            throw new Exception("ReadCoils fail! " + ex.Message + "\r\nFunction Code: 0" + "\r\nException Code: 0 - ");
                        }
                        CommandResult = new ushort[Result_bool.Length];
                        for (int i = 0; i < Result_bool.Length; i++)
                        {
                            if (Result_bool[i]) CommandResult[i] = 1;
                            else CommandResult[i] = 0;
                        }
                    }
                    else if (Function == 0x02)
                    {
                        bool[] Result_bool = new bool[0];
                        try
                        {
                            if (Parameter.ConnectModeCOM) Result_bool = Parameter.COMmaster.ReadInputs(Station, Address, Command_data[0]);
                            else Result_bool = Parameter.IPmaster.ReadInputs(Station, Address, Command_data[0]);
                            Parameter.Meter_Connection = true;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("ReadInputs fail! " + ex.Message + "\r\nFunction Code: 0" + "\r\nException Code: 0 - ");
                        }
                        CommandResult = new ushort[Result_bool.Length];
                        for (int i = 0; i < Result_bool.Length; i++)
                        {
                            if (Result_bool[i]) CommandResult[i] = 1;
                            else CommandResult[i] = 0;
                        }
                    }
                    else if (Function == 0x03)
                    {
                        // Functions 0x03 and 0x04 copy the registers one to one into a fresh array
                        // sized by the reply.
                        ushort[] Result_ushort = new ushort[0];
                        try
                        {
                            if (Parameter.ConnectModeCOM) Result_ushort = Parameter.COMmaster.ReadHoldingRegisters(Station, Address, Command_data[0]);
                            else Result_ushort = Parameter.IPmaster.ReadHoldingRegisters(Station, Address, Command_data[0]);
                            Parameter.Meter_Connection = true;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("ReadHoldingRegisters fail! " + ex.Message + "\r\nFunction Code: 0" + "\r\nException Code: 0 - ");
                        }
                        CommandResult = new ushort[Result_ushort.Length];
                        for (int i = 0; i < Result_ushort.Length; i++)
                        {
                            CommandResult[i] = Result_ushort[i];
                        }
                    }
                    else if (Function == 0x04)
                    {
                        ushort[] Result_ushort = new ushort[0];
                        try
                        {
                            if (Parameter.ConnectModeCOM) Result_ushort = Parameter.COMmaster.ReadInputRegisters(Station, Address, Command_data[0]);
                            else Result_ushort = Parameter.IPmaster.ReadInputRegisters(Station, Address, Command_data[0]);
                            Parameter.Meter_Connection = true;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("ReadInputRegisters fail! " + ex.Message + "\r\nFunction Code: 0" + "\r\nException Code: 0 - ");
                        }
                        CommandResult = new ushort[Result_ushort.Length];
                        for (int i = 0; i < Result_ushort.Length; i++)
                        {
                            CommandResult[i] = Result_ushort[i];
                        }
                    }
                    else if (Function == 0x05)
                    {
                        try
                        {
                            bool boolCommand_data = false;
                            // Any nonzero first value switches the coil on; only Command_data[0]
                            // is used.
                            if (Command_data[0] != 0) boolCommand_data = true;
                            if (Parameter.ConnectModeCOM) Parameter.COMmaster.WriteSingleCoil(Station, Address, boolCommand_data);
                            else Parameter.IPmaster.WriteSingleCoil(Station, Address, boolCommand_data);
                            Parameter.Meter_Connection = true;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("WriteSingleCoil fail! " + ex.Message + "\r\nFunction Code: 0" + "\r\nException Code: 0 - ");
                        }
                    }
                    else if (Function == 0x06)
                    {
                        // Waits 500 ms before each single-register write while holding the lock,
                        // so every other caller waits as well.
                        System.Threading.Thread.Sleep(500);
                        try
                        {

                            if (Parameter.ConnectModeCOM) Parameter.COMmaster.WriteSingleRegister(Station, Address, Command_data[0]);
                            else Parameter.IPmaster.WriteSingleRegister(Station, Address, Command_data[0]);
                            Parameter.Meter_Connection = true;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("WriteSingleRegister fail! " + ex.Message + "\r\nFunction Code: 0" + "\r\nException Code: 0 - ");
                        }
                    }
                    else if (Function == 0x0F)
                    {
                        try
                        {
                            // Unlike the reads, the whole Command_data array is written, one coil
                            // per element with nonzero meaning on; e.g. {0, 5, 1} writes off, on,
                            // on.
                            bool[] Result_bool = new bool[Command_data.Length];
                            for (int i = 0; i < Command_data.Length; i++)
                            {
                                if (Command_data[i] != 0) Result_bool[i] = true;
                                else Result_bool[i] = false;
                            }
                            if (Parameter.ConnectModeCOM) Parameter.COMmaster.WriteMultipleCoils(Station, Address, Result_bool);
                            else Parameter.IPmaster.WriteMultipleCoils(Station, Address, Result_bool);
                            Parameter.Meter_Connection = true;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("WriteMultipleCoils fail! " + ex.Message + "\r\nFunction Code: 0" + "\r\nException Code: 0 - ");
                        }
                    }
                    else if (Function == 0x10)
                    {
                        try
                        {
                            // Writes every element of Command_data as a register, starting at
                            // Address.
                            if (Parameter.ConnectModeCOM) Parameter.COMmaster.WriteMultipleRegisters(Station, Address, Command_data);
                            else Parameter.IPmaster.WriteMultipleRegisters(Station, Address, Command_data);
                            Parameter.Meter_Connection = true;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("WriteMultipleRegisters fail! " + ex.Message + "\r\nFunction Code: 0" + "\r\nException Code: 0 - ");
                        }
                    }
                    else if (Function == 0xFE)
                    {
                        try
                        {
                            // 0xFE goes through the raw frame builders, which return the data
                            // bytes as uppercase hex text.
                            string Result_hex = "";
                            if (Parameter.ConnectModeCOM)
                            {
                                Result_hex = ReadFE_COM(Station, Address, Command_data);
                            }
                            else
                            {
                                Result_hex = ReadFE_TCP(Station, Address, Command_data);
                            }
                            // The sentinel for exception code 2 becomes the fixed three-value
                            // result instead of data.
                            if (Result_hex == READ_END_LINE)
                            {
                                CommandResult = new ushort[3];
                                CommandResult[0] = 1;
                                CommandResult[1] = 0x7E;
                                CommandResult[2] = 2;
                            }
                            else
                            {
                                // Each group of four hex digits makes one register, e.g.
                                // "0001ABCD" gives {0x0001, 0xABCD}; a leftover of fewer than four
                                // digits is dropped by the integer division.
                                CommandResult = new ushort[Result_hex.Length / 4];
                                for (int i = 0; i < CommandResult.Length; i++)
                                {
                                    CommandResult[i] = Convert.ToUInt16(Result_hex.Substring(i * 4, 4), 16);
                                }
                            }
                            Parameter.Meter_Connection = true;
                        }

                        catch (Exception ex)
                        {
                            throw new Exception("ReadFE fail! " + ex.Message);
                        }
                    }
                    sw.Stop();
                    // Any success clears the failure flag and both counters, so the counters track
                    // consecutive failures only.
                    Parameter.ReadHoldingRegisters_failed = false;
                    Parameter.C520W_ReadHoldingRegistersFailedCount = 0;
                    Parameter.C520W_ConnectFailedCount = 0;
                    // The TCP connection is closed here and on failure; the serial port stays
                    // open between calls.
                    if (!Parameter.ConnectModeCOM)
                        Parameter.mytcpClient.Close();
                }
            }
            catch (Exception ex)
            {
                // The failure path updates Parameter.Meter_Connection and related flags, counts
                // the error and always rethrows a reformatted exception; CommandResult is returned
                // only on success.
                sw.Stop();
                if (Parameter.ConnectModeCOM)
                {
                    // The match is on the wrapped message text, so only a failed holding-register
                    // read sets ReadHoldingRegisters_failed, and only while PressDisconnection and
                    // C520_ErrorMode are both false.
                    if (ex.ToString().Contains("ReadHoldingRegisters fail!") && !Parameter.PressDisconnection && !Parameter.C520_ErrorMode)
                    {
                        Parameter.ReadHoldingRegisters_failed = true;
                        Parameter.Meter_Connection = false;
                    }
                    // When bStopSave is set, the meter is marked connected whatever happened
                    // above, and the port stays open.
                    if (Parameter.bStopSave)
                    {
                        Parameter.Meter_Connection = true;
                    }
                    else if (!Parameter.C520_ErrorMode)
                    {
                        // During PressDataLogInterval with a meter still marked connected, the
                        // error goes to SetDataLogIntervalError and the port stays open. Otherwise
                        // the port is closed and the meter marked disconnected. A holding-register
                        // failure handled above has already cleared Meter_Connection, so it always
                        // takes the closing branch.
                        if (Parameter.PressDataLogInterval && Parameter.Meter_Connection)
                        {
                            Parameter.Meter_Connection = true;
                            Parameter.SetDataLogIntervalError = true;
                        }
                        else
                        {
                            Parameter.myserialport.Close();
                            Parameter.Meter_Connection = false;
                        }
                    }
                    else
                    {
                        // When C520_ErrorMode is set, the port is closed but the meter stays
                        // marked as connected.
                        Parameter.myserialport.Close();
                        Parameter.Meter_Connection = true;
                    }
                }
                else
                {
                    // The client of this call is closed on every TCP failure.
                    Parameter.mytcpClient.Close();
                    // Consecutive holding-register failures are counted while the counter is below
                    // C520W_FAIL_COUNT_MAX and PressDisconnection is false; at the limit
                    // Meter_Connection is cleared.
                    if (ex.ToString().Contains("ReadHoldingRegisters fail!"))
                    {
                        if (Parameter.C520W_ReadHoldingRegistersFailedCount < C520W_FAIL_COUNT_MAX)
                        {
                            if (!Parameter.PressDisconnection)
                            {
                                Parameter.ReadHoldingRegisters_failed = true;
                                Parameter.C520W_ReadHoldingRegistersFailedCount++;
                            }

                        }
                        else
                        {
                            Parameter.Meter_Connection = false;
                        }
                    }
                    // Connect failures are counted the same way with a limit of 3: after three
                    // counted failures, the fourth one clears Meter_Connection.
                    if (ex.ToString().Contains("ModbusTCP Cannot connect to server."))
                    {
                        if (Parameter.C520W_ConnectFailedCount < 3)
                        {
                            if (!Parameter.PressDisconnection)
                            {
                                Parameter.C520W_ConnectFailedCount++;
                            }

                        }
                        else
                        {
                            Parameter.Meter_Connection = false;
                        }
                    }
                    // This final choice sets Meter_Connection from bStopSave and C520_ErrorMode
                    // and replaces whatever the two counter checks above set.
                    if (Parameter.bStopSave)
                    {
                        Parameter.Meter_Connection = true;
                    }
                    else if (!Parameter.C520_ErrorMode)
                    {
                        Parameter.myserialport.Close();
                        Parameter.Meter_Connection = false;
                    }
                    else
                    {
                        Parameter.myserialport.Close();
                        Parameter.Meter_Connection = true;
                    }
                }
                // ErrorCount grows by one for every failed call, in either mode.
                Parameter.ErrorCount++;
                /// 只對最後的錯誤進行格式化
                if (ex.Source.Equals("System"))
                {
                    // An exception whose Source is System skips the code parsing and is rethrown
                    // with only its message after the prefix.
                    throw new Exception("ModbusTCP System: " + ex.Message);
                }
                string exStation = "";
                string exCode = "";
                // Splitting on CR and LF with empty entries removed gives one entry per line. A
                // message with fewer lines makes the lookups below throw, and the empty catch then
                // leaves the code empty.
                string[] exs = ex.Message.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    exStation = exs[1].Split(new char[] { ':' })[1].Trim();
                    // Example: "Exception Code: 2 - text" splits on ':' and '-' into "Exception
                    // Code", " 2 " and " text", so entry 1 trimmed is "2".
                    exCode = exs[2].Split(new char[] { ':', '-' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                }
                catch { }
                // Codes 1 to 6, 8, A or 10, and B or 11 get a fixed text. Code 0 repeats the first
                // message line, and any other code, including an empty one, repeats the whole
                // message. Each message starts with the elapsed milliseconds right-aligned in six
                // characters, e.g. "   152 ModbusTCP Exception Code: 2----> Illegal data
                // address!".
                if (exCode.Equals("1")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Illegal function!");
                else if (exCode.Equals("2")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Illegal data address!");
                else if (exCode.Equals("3")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Illegal data value!");
                else if (exCode.Equals("4")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Slave device failure!");
                else if (exCode.Equals("5")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Acknowledge!");
                else if (exCode.Equals("6")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Slave device busy!");
                else if (exCode.Equals("8")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Memory parity error!");
                else if (exCode.Equals("A") || exCode.Equals("10")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Gateway path unavailable!");
                else if (exCode.Equals("B") || exCode.Equals("11")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> Gateway target device failed to respond!");
                else if (exCode.Equals("0")) throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> " + exs[0]);
                else throw new Exception(sw.ElapsedMilliseconds.ToString().PadLeft(6, ' ') + " ModbusTCP Exception Code: " + exCode + "----> " + ex.Message);
            }
            return CommandResult;
        }
        /// <summary>
        /// Sends one 0xFE request as a Modbus TCP frame on a new socket and returns the reply's
        /// data bytes as uppercase hex. The 12-byte frame holds transaction id 1, protocol id 0 and
        /// length 6, then the station, 0xFE, the address and the quantity from Command_data[0],
        /// with every 16-bit field high byte first.
        /// </summary>
        public static string ReadFE_TCP(byte Station, ushort iAddress, ushort[] Command_data)
        {
            System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            // Sets a 10 second send timeout. Connect throws if the address does not parse or the
            // meter cannot be reached, and nModbus reports that as a ReadFE failure.
            socket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.SendTimeout, 10000);
            socket.Connect(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(Parameter.Meter_IPAddress), 502));
            List<byte> Command = new List<byte>(255);
            // Length counts the six bytes after the length field: station, function, two address
            // bytes and two quantity bytes.
            ushort length = 6;
            Command.AddRange(GetByte(1));
            Command.AddRange(new byte[2]);
            Command.AddRange(GetByte(length));
            Command.Add(Station);
            Command.Add(0xFE);
            Command.AddRange(GetByte(iAddress));
            Command.AddRange(GetByte(Command_data[0]));
            socket.Send(Command.ToArray());
            byte[] BUFF = new byte[256];
            // A single Receive call fills at most 256 bytes, and the reply is parsed from whatever
            // that one call returned.
            socket.Receive(BUFF);
            socket.Disconnect(true);
            socket.Close();
            // The first two bytes must echo transaction id 1; any other value fails the read.
            Int16 Index = (Int16)((BUFF[0] << 8) + BUFF[1]);
            if (Index != 1) throw new Exception("Read fail!");
            string Result_str = "";
            // Byte 8 is the data byte count and the data starts at byte 9, after the 7-byte header
            // and the function byte; e.g. count 4 with data 00 01 AB CD returns "0001ABCD".
            int byteCount = BUFF[8];
            for (int i = 0; i < byteCount; i++)
            {
                Result_str += Convert.ToString(BUFF[i + 9], 16).ToUpper().PadLeft(2, '0');
            }
            return Result_str;
        }
        /// <summary>
        /// Sends one 0xFE request as an RTU frame on the open serial port and returns the reply
        /// data as uppercase hex, or READ_END_LINE for exception code 2. The frame is the station,
        /// 0xFE, the address and the quantity high byte first, followed by the CRC low byte first.
        /// </summary>
        public static string ReadFE_COM(byte Station, ushort iAddress, ushort[] Command_data)
        {
            // The quantity is kept as four hex digits because the CRC below is computed over the
            // same bytes written as hex text.
            string Command_data_str = Convert.ToString(Command_data[0], 16).ToUpper().PadLeft(4, '0');
            List<byte> Command = new List<byte>();
            Command.Add(Station);
            Command.Add(0xFE);
            Command.AddRange(GetByte(iAddress));
            Command.AddRange(GetByte(Convert.ToUInt16(Command_data_str, 16)));
            // The station and the address are formatted in lowercase and the quantity in
            // uppercase; CRC_16_IBM parses either case, so the CRC matches the frame bytes.
            string CRC = CRC_16_IBM(Convert.ToString(Station, 16).PadLeft(2, '0') + "FE" + Convert.ToString(iAddress, 16).PadLeft(4, '0') + Command_data_str);
            // CRC_16_IBM already swaps the bytes, so writing that value high byte first puts the
            // CRC low byte first on the wire; e.g. CRC 0x0A84 comes back as "840A" and is sent as
            // 84 0A.
            Command.AddRange(GetByte(Convert.ToUInt16(CRC, 16)));
            // Drops stale input, so the first byte read back belongs to this reply.
            Parameter.myserialport.DiscardInBuffer();
            Parameter.myserialport.Write(Command.ToArray(), 0, Command.Count);
            string Result_str = "";
            List<byte> Result = new List<byte>();
            int readtemp = 0;
            while (true)
            {
                // ReadByte blocks until a byte arrives or the port's read timeout expires, which
                // throws and ends the call; -1 comes only at the end of the stream.
                readtemp = Parameter.myserialport.ReadByte();
                if (readtemp == -1)
                {
                    break;
                }
                Result.Add(Convert.ToByte(readtemp));
                Result_str += Convert.ToString(Convert.ToByte(readtemp), 16).ToUpper().PadLeft(2, '0');
                // Once three bytes are in, a second byte other than 0xFE marks an exception reply
                // whose third byte is the code. Code 2 returns the end sentinel, and any other
                // code throws with the bytes received so far.
                if (Result.Count() > 2 && Result[1] != 0xFE)
                {
                    if (Result[2] == 2)
                    {
                        return READ_END_LINE;
                    }
                    else
                    {
                        throw new Exception("FE error! " + iAddress + " " + Result_str);
                    }
                }
                // A normal reply is complete when it holds the station, function and count bytes,
                // the data bytes that the count gives and two CRC bytes, so a count of 4 ends at 9
                // bytes.
                if (Result.Count() > 3 && Result[2] + 5 == Result.Count())
                {
                    break;
                }
            }
            // The last four hex digits must equal the CRC of everything before them; both are in
            // wire order, so they compare directly.
            if (!Result_str.Substring(Result_str.Length - 4, 4).Equals(CRC_16_IBM(Result_str.Substring(0, Result_str.Length - 4))))
                throw new Exception("CRC incorrect! " + iAddress.ToString() + " " + Result_str);
            // Drops the station, function and count (6 digits) and the CRC (4 digits), so an
            // 18-digit reply with count 4 returns its 8 data digits.
            return Result_str.Substring(6, Result_str.Length - 10);
        }
        /// <summary>
        /// Computes the Modbus CRC-16 (start 0xFFFF, reflected polynomial 0xA001) over a hex string
        /// read two digits per byte. It returns four uppercase hex digits in wire order, low byte
        /// first, e.g. "010300000001" gives "840A". A trailing odd digit is ignored.
        /// </summary>
        private static string CRC_16_IBM(string TxData)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < TxData.Length / 2; i++)
            {
                crc ^= Convert.ToByte(TxData.Substring(2 * i, 2), 16);
                for (int n = 0; n < 8; n++)
                {
                    // Each bit step shifts right and XORs in the polynomial when the bit shifted
                    // out was 1.
                    if ((crc & 1) == 1)
                    {
                        crc >>= 1;
                        crc ^= 0xA001;
                    }
                    else
                        crc >>= 1;
                }
            }

            string result = Convert.ToString(crc, 16).ToUpper().PadLeft(4, '0');
            // Swaps the two bytes of the text, e.g. "0A84" becomes "840A".
            return result.Substring(2, 2) + result.Substring(0, 2);
        }
        /// <summary>
        /// On a little-endian host, returns the two bytes of value high byte first, e.g. 0x1234
        /// becomes {0x12, 0x34}; both frame builders depend on this order.
        /// </summary>
        private static byte[] GetByte(ushort value)
        {
            return Reverse(BitConverter.GetBytes(value));
        }
        /// <summary>
        /// Reverses the array in place and returns that same array.
        /// </summary>
        private static byte[] Reverse(byte[] data)
        {
            Array.Reverse(data);
            return data;
        }
        public static void LoadTable()
        {

        }
        // 讀取電表型號、MDoption、Function、Version
        public static bool LoadMeterInformation()
        {
            // Reads 11 holding registers from 0x0001 and takes the model from the sixth one
            // (register 0x0006) and the version from the ninth (register 0x0009). It returns true
            // for a supported model. Model 0 or any read failure returns false, and a model of 13
            // or more shows a message and ends the process.
            bool success = false;
            ushort iAddress = Convert.ToUInt16("0001", 16);
            ushort Length = 0x0B;
            ushort[] Commanddata = new ushort[] { Length };
            try
            {
                ushort[] nModbusResult = nModbus(Parameter.Meter_Station, 3, iAddress, Commanddata);
                Parameter.MeterModel = nModbusResult[5];
                Parameter.MeterVersion = nModbusResult[8];
                Parameter.MeterMode = 0;
                // The message follows iLanguage: 4 gives English, 5 and 6 the two Chinese texts,
                // and any other value English. Environment.Exit then ends the process, so this
                // method does not return in that case.
                if (Parameter.MeterModel >= 13)
                {
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("DorneVo does not support this type of meter(" + Parameter.MeterModelName[Parameter.MeterModel] + ")", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("DorneVo未支持此型號電表(" + Parameter.MeterModelName[Parameter.MeterModel] + ")", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("DorneVo未支持此型号电表(" + Parameter.MeterModelName[Parameter.MeterModel] + ")", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    }
                    else
                    {
                        MessageBox.Show("DorneVo does not support this type of meter(" + Parameter.MeterModelName[Parameter.MeterModel] + ")", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    Environment.Exit(Environment.ExitCode);
                }
                else if (Parameter.MeterModel == 0)
                {
                    // Model 0 shows the message and the connection fails.
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("Meter's ID is wrong", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("電表ID輸入錯誤", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("电表ID输入错误", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("Meter's ID is wrong", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    return false;
                }
                // Model 1 picks MeterMode and EnergyType from the last two decimal digits of the
                // version. 0 to 14 gives mode 1 and 15 or 16 gives mode 2, both with EnergyType 1;
                // higher values keep mode 0 with EnergyType 0. E.g. version 215 gives 15, so mode
                // 2.
                if (Parameter.MeterModel == 1)
                {
                    if (Parameter.MeterVersion % 100 <= 14)
                    {
                        Parameter.MeterMode = 1;
                        Parameter.EnergyType = 1;
                    }
                    else if (Parameter.MeterVersion % 100 <= 16)
                    {
                        Parameter.MeterMode = 2;
                        Parameter.EnergyType = 1;
                    }
                    else
                        Parameter.EnergyType = 0;
                }
                else if (Parameter.MeterModel == 7)
                {
                    Parameter.MeterMode = 0;
                    Parameter.EnergyType = 0;
                }
                else if (Parameter.MeterModel == 2 || Parameter.MeterModel == 4 || Parameter.MeterModel == 5)
                {
                    Parameter.MeterMode = 0;
                    Parameter.EnergyType = 1;
                }
                else if (Parameter.MeterModel == 3)
                {
                    // Models 3, 6, 10, 11 and 12 set only MeterMode, and models 8 and 9 match no
                    // branch, so all of these keep whatever EnergyType was already set.
                    Parameter.MeterMode = 0;
                }
                else if (Parameter.MeterModel == 6 || Parameter.MeterModel == 10 || Parameter.MeterModel == 11 || Parameter.MeterModel == 12)
                {
                    Parameter.MeterMode = 0;
                }
                success = true;
            }
            catch (Exception ex)
            {
                // A failed read, or a reply shorter than nine registers, is logged and returns
                // false.
                Log("Connection fail! " + ex.Message);
            }

            return success;
        }
        /// <summary>
        /// Timer callback that appends one line of meter readings per tick, or stops the timer when
        /// VIEStop is set. All values start as NaN, and each of the three reads fails on its own,
        /// so its values stay NaN while the others are still written.
        /// </summary>
        public static void IVEThread(Object state)
        {
            double[] V = { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
            double[] I = { double.NaN, double.NaN, double.NaN, double.NaN };
            double[] E = { double.NaN, double.NaN, double.NaN, double.NaN };
            ushort[] Commanddata = new ushort[1];
            if (Parameter.VIEStop)
            {
                // Change with Infinite for both times stops further callbacks; nothing is read or
                // written on this tick.
                Parameter.VIETimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }
            else
            {
                try
                {
                    // 16 registers from 0x0100 give 8 floats, each stored low word first:
                    // registers {0x0000, 0x4348} form 0x43480000, which is 200.0.
                    Commanddata[0] = 16;
                    ushort[] nModbusResult = nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("0100", 16), Commanddata);
                    for (int i = 0; i < 16; i += 2)
                    {
                        V[i / 2] = Hex2Float(Convert.ToString(nModbusResult[i + 1], 16).PadLeft(4, '0') + Convert.ToString(nModbusResult[i], 16).PadLeft(4, '0'));
                    }
                }
                catch (Exception ex)
                {
                    Log("Get V fail. " + ex.Message);
                }
                // 50 ms pauses separate the three requests.
                System.Threading.Thread.Sleep(50);
                try
                {
                    Commanddata[0] = 8;
                    ushort[] nModbusResult = nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("0120", 16), Commanddata);
                    for (int i = 0; i < 8; i += 2)
                    {
                        I[i / 2] = Hex2Float(Convert.ToString(nModbusResult[i + 1], 16).PadLeft(4, '0') + Convert.ToString(nModbusResult[i], 16).PadLeft(4, '0'));
                    }
                }
                catch (Exception ex)
                {
                    Log("Get I fail. " + ex.Message);
                }
                System.Threading.Thread.Sleep(50);
                try
                {
                    Commanddata[0] = 8;
                    // 8 registers from 0x015C hold 4 energies, low word first, as the Information
                    // page decodes them: floats for EnergyType 0, else unsigned 32-bit counts
                    // scaled by 0.001; e.g. 123456 becomes 123.456.
                    ushort[] nModbusResult = nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("015C", 16), Commanddata);
                    for (int i = 0; i < 8; i += 2)
                    {
                        E[i / 2] = Parameter.EnergyType == 0 ? UShort2Float(nModbusResult[i + 1], nModbusResult[i]) : UShort2UInt(nModbusResult[i + 1], nModbusResult[i]) * 1e-3;
                    }
                    // A zero first energy is logged together with the raw registers as hex. A
                    // failed read leaves NaN, and NaN never equals 0, so that case is not logged
                    // here.
                    if (E[0] == 0)
                    {
                        string nModbusRStr = "";
                        foreach (var v in nModbusResult)
                        {
                            nModbusRStr += Convert.ToString(v, 16).PadLeft(4, '0');
                        }
                        Log("Get E=0.\n" + nModbusRStr);
                    }
                }
                catch (Exception ex)
                {
                    Log("Get E fail. " + ex.Message);
                }
                try
                {
                    // Appends to Parameter.VIEFilename and opens and closes the file on every
                    // tick; a write failure is logged and the tick ends.
                    using (StreamWriter sw = new StreamWriter(Parameter.VIEFilename, true))
                    {
                        // The timestamp format puts the date and the time in two comma-separated
                        // columns, followed by 8 voltage, 4 current and 4 energy columns.
                        sw.Write(DateTime.Now.ToString("yyyy-MM-dd,HH:mm:ss.fff"));
                        foreach (double v in V)
                        {
                            float data = (float)v;
                            // Values are narrowed to float and written with float.ToString under
                            // the current culture; NaN is written as the text NaN.
                            sw.Write("," + (float.IsNaN(data) ? "NaN" : data.ToString()));
                        }
                        foreach (double i in I)
                        {
                            float data = (float)i;
                            sw.Write("," + (float.IsNaN(data) ? "NaN" : data.ToString()));
                        }
                        foreach (double e in E)
                        {
                            float data = (float)e;
                            sw.Write("," + (float.IsNaN(data) ? "NaN" : data.ToString()));
                        }
                        sw.WriteLine("");
                    }
                }
                catch (Exception ex)
                {
                    Log("Write IVEThread fail. " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Same as UShort2Float with the parameters swapped, so the low word comes first.
        /// </summary>
        public static double UShort2FloatReverse(ushort L, ushort H)
        {
            return Hex2Float(Convert.ToString(H, 16).ToUpper().PadLeft(4, '0') +
                            Convert.ToString(L, 16).ToUpper().PadLeft(4, '0'));
        }
        /// <summary>
        /// Joins the high and low words into eight hex digits and decodes them as an IEEE single,
        /// e.g. (0x4348, 0x0000) gives 200.0; 0xFFFFFFFF gives NaN.
        /// </summary>
        public static double UShort2Float(ushort H, ushort L)
        {
            return Hex2Float(Convert.ToString(H, 16).ToUpper().PadLeft(4, '0') +
                            Convert.ToString(L, 16).ToUpper().PadLeft(4, '0'));
        }
        public static double Hex2Float(string hex)
        {
            // All bits set returns NaN directly, before any decoding.
            if (hex.ToUpper().Equals("FFFFFFFF"))
                return double.NaN;
            byte[] bytes = new byte[4];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Fills the bytes in reverse, lowest first, which is the order
                // BitConverter.ToSingle reads on a little-endian host. Only the first eight digits
                // are used, and fewer than eight throw.
                bytes[3 - i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return BitConverter.ToSingle(bytes, 0);
        }
        /// <summary>
        /// Low-word-first variant of UShort2UInt.
        /// </summary>
        public static double UShort2UIntReverse(ushort L, ushort H)
        {
            return Hex2UInt(Convert.ToString(H, 16).ToUpper().PadLeft(4, '0') +
                 Convert.ToString(L, 16).ToUpper().PadLeft(4, '0'));
        }
        /// <summary>
        /// Unsigned 32-bit value from the high and low words, returned as a double; 0xFFFFFFFF
        /// gives NaN instead of 4294967295.
        /// </summary>
        public static double UShort2UInt(ushort H, ushort L)
        {
            return Hex2UInt(Convert.ToString(H, 16).ToUpper().PadLeft(4, '0') +
                 Convert.ToString(L, 16).ToUpper().PadLeft(4, '0'));
        }
        public static double Hex2UInt(string hex)
        {
            if (hex.ToUpper().Equals("FFFFFFFF"))
                return double.NaN;
            return Convert.ToUInt32(hex, 16);
        }
        public static double UShort2Int(ushort H, ushort L)
        {
            return Hex2Int(Convert.ToString(H, 16).ToUpper().PadLeft(4, '0') +
                 Convert.ToString(L, 16).ToUpper().PadLeft(4, '0'));
        }
        /// <summary>
        /// Signed variant: digits above 7FFFFFFF are negative, e.g. "FFFFFFFE" gives -2, while
        /// "FFFFFFFF" gives NaN rather than -1.
        /// </summary>
        public static double Hex2Int(string hex)
        {
            if (hex.ToUpper().Equals("FFFFFFFF"))
                return double.NaN;
            return Convert.ToInt32(hex, 16);
        }
        /// 1480-3
        public static string UShort2DateWithWeek(ushort H, ushort L)
        {
            // In week mode, Hex2Date takes the day from the third byte.
            return Hex2Date(Convert.ToString(H, 16).ToUpper().PadLeft(4, '0') +
                 Convert.ToString(L, 16).ToUpper().PadLeft(4, '0'), true);
        }
        /// <summary>
        /// Date from the high and low words, with the day taken from the fourth byte.
        /// </summary>
        public static string UShort2Date(ushort H, ushort L)
        {
            return Hex2Date(Convert.ToString(H, 16).ToUpper().PadLeft(4, '0') +
                  Convert.ToString(L, 16).ToUpper().PadLeft(4, '0'), false);
        }
        /// <summary>
        /// Decodes four bytes as the year, the month and a day byte: the third byte in week mode,
        /// otherwise the fourth. All-ones, all-zero and FFFF00FF return the fixed text 1999/01/01,
        /// and a month above 12 or a day above 31 returns Error. The year is printed in decimal,
        /// padded to three digits and prefixed with 2, e.g. month byte 0x0C prints as 12.
        /// </summary>
        public static string Hex2Date(string hex, bool week)
        {
            ///判斷是否為0或FFFFFFFF或FFFF00FF，若為則回傳-
            if (hex.ToUpper().Equals("FFFFFFFF") || hex.ToUpper().Equals("00000000") || hex.ToUpper().Equals("FFFF00FF"))
                return "1999/01/01";
            int Year = Convert.ToInt32(hex.Substring(0, 2), 16);
            int Month = Convert.ToInt32(hex.Substring(2, 2), 16);
            if (Month > 12)
                return "Error";
            int Day = Convert.ToInt32(hex.Substring(4, 2), 16);
            /// 判斷是否為1480-3，若為則增加1顆週暫存器
            if (!week)
                Day = Convert.ToInt32(hex.Substring(6, 2), 16);
            if (Day > 31)
                return "Error";
            return string.Format("2{0}/{1}/{2}", Year.ToString().PadLeft(3, '0'), Month.ToString().PadLeft(2, '0'), Day.ToString().PadLeft(2, '0'));
        }
        public static string UShort2Time(ushort H, ushort L)
        {
            return Hex2Time(Convert.ToString(H, 16).ToUpper().PadLeft(4, '0') +
                    Convert.ToString(L, 16).ToUpper().PadLeft(4, '0'));
        }
        /// <summary>
        /// Decodes four bytes as the hour, the minute and a 16-bit second taken from the last four
        /// digits, e.g. "0E1E002D" gives 14:30:45. FFFFFFFF and FFFF00FF return the text NaN. An
        /// hour above 24, or a minute or second above 60, returns Error, so 24 and 60 themselves
        /// pass. 00000000 gives 00:00:00.
        /// </summary>
        public static string Hex2Time(string hex)
        {
            /// 判斷是否為FFFFFFFF或FFFF00FF，若為則回傳-
            if (hex.ToUpper().Equals("FFFFFFFF") || hex.ToUpper().Equals("FFFF00FF"))
                return "NaN";
            int Hour = Convert.ToInt32(hex.Substring(0, 2), 16);
            if (Hour > 24)
                return "Error";
            int Minute = Convert.ToInt32(hex.Substring(2, 2), 16);
            if (Minute > 60)
                return "Error";
            int Second = Convert.ToInt32(hex.Substring(4, 4), 16);
            if (Second > 60)
                return "Error";
            return string.Format("{0}:{1}:{2}", Hour.ToString().PadLeft(2, '0'), Minute.ToString().PadLeft(2, '0'), Second.ToString().PadLeft(2, '0'));
        }
        /// <summary>
        /// Inverse of Hex2Float for ordinary numbers: returns the IEEE bits as eight lowercase hex
        /// digits, e.g. 200f gives "43480000".
        /// </summary>
        public static string Float2Hex(float f)
        {
            return Convert.ToString(BitConverter.ToUInt32(BitConverter.GetBytes(f), 0), 16).PadLeft(8, '0');
        }
        /// <summary>
        /// Appends a line with an HH:mm:ss prefix to a UTF-8 file under Parameter.root that is
        /// named after the current day (yyyyMMdd.txt). Every exception is swallowed, so logging
        /// never makes the caller fail.
        /// </summary>
        public static void Log(string LogString)
        {
            try
            {
                using (StreamWriter SR = new StreamWriter(Parameter.root + DateTime.Now.ToString("yyyyMMdd") + ".txt", true, Encoding.UTF8))
                {
                    SR.WriteLine(DateTime.Now.ToString("HH:mm:ss") + "  " + LogString);
                }
            }
            catch
            {
            }
        }
    }
}
