/*
 * Drives the Energy, THD, Demand, Maximum, Minimum and Alarm pages of the main form. Each button
 * handler records the page in Parameter.NowPage and picks a title in the current language. In
 * real-time mode it calls DisplayChange and stores a new System.Threading.Timer in
 * Parameter.InformationTimer that runs the page's poll method after 1 s and then every 3 s. In
 * import mode it binds a matching sheet from DataFromExcel_data to a grid. Each poll method checks
 * the same connection flags, then reads meter registers through API.nModbus and decodes register
 * pairs into doubles. It fills a shared Parameter.*DV array of DataView rows and refreshes the
 * grid if it is visible, using Parameter.DVUpdate as a shared busy flag.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Threading;
using Microsoft.Win32;
using System.IO.Ports;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using System.Xml.Xsl;
using Timer = System.Threading.Timer;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Timer callback for the Energy page. It first decides from the shared connection flags
        /// whether to poll at all. It then reads the energy register blocks for the current meter
        /// model, decodes each pair of 16-bit registers into one double, and copies the values into
        /// Parameter.EnergyDV. Parameter.DVUpdate is set for the whole read and cleared on every
        /// exit path after it has been set. This keeps the timers of the other pages from starting
        /// a read while this one runs.
        /// </summary>
        public void EnergyThread(Object state)
        {
            // When disconnect has been pressed, the tick only clears the connection flag and reads
            // nothing.
            if (Parameter.PressDisconnection)
            {
                Parameter.Meter_Connection = false;
            }
            else
            {
                // A failed holding-register read marks the meter as disconnected. The COM and
                // non-COM checks below then decide whether this tick still polls.
                if (!Parameter.PressDisconnection && Parameter.ReadHoldingRegisters_failed)
                {
                    Parameter.Meter_Connection = false;
                }
                // In COM mode, a tick during the first connection proceeds only if the meter is
                // already marked connected.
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
                    // In the other connection mode, a tick during the first connection always
                    // clears the connection flag and skips polling.
                    if (Parameter.FirstConnection)
                    {
                        Parameter.Meter_Connection = false;
                        return;
                    }
                }
                // If another poll method still holds DVUpdate, this tick does nothing and the next
                // timer tick tries again. The flag is checked and then set as two separate steps,
                // not atomically.
                if (!Parameter.DVUpdate)
                {
                    Parameter.DVUpdate = true;
                    ushort[] regRead = null;
                    ushort[] regLen = null;
                    ushort[] regReadLen = null;
                    double[] dRead = null;
                    int iSum = 0;

                    // Each regRead entry is a starting register address and the matching regLen
                    // entry is its register count, so block k covers regRead[k] to
                    // regRead[k]+regLen[k]-1. Two registers hold one value.
                    if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200D || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM7330 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD8000 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4313A || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4313_PD4323N || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2540)
                    {
                        regRead = new ushort[] { Convert.ToUInt16("015C", 16), Convert.ToUInt16("01BC", 16), Convert.ToUInt16("01C0", 16), Convert.ToUInt16("01D0", 16) };
                        regLen = new ushort[] { 24, 4, 16, 24 };
                        // In the Three_Three and Three_Two modes the fourth block at 0x01D0 is
                        // left out. That gives 24+4+16 = 44 registers, or 22 values, instead of 68
                        // registers and 34 values.
                        if (Parameter.MeterMode == (int)Parameter.MeterMode_List.Three_Three || Parameter.MeterMode == (int)Parameter.MeterMode_List.Three_Two)
                        {
                            regRead = new ushort[] { Convert.ToUInt16("015C", 16), Convert.ToUInt16("01BC", 16), Convert.ToUInt16("01C0", 16) };
                            regLen = new ushort[] { 24, 4, 16 };
                        }
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2110 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2220 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2230)
                    {
                        regRead = new ushort[] { Convert.ToUInt16("015C", 16) };
                        regLen = new ushort[] { 12 };
                        // These two arrays are replaced further down for every model, so only the
                        // register map chosen here takes effect.
                        dRead = new double[regLen[0] / 2];
                        regReadLen = new ushort[1];
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200S)
                    {
                        regRead = new ushort[] { Convert.ToUInt16("015C", 16), Convert.ToUInt16("01BC", 16), Convert.ToUInt16("01C0", 16), Convert.ToUInt16("01D0", 16) };
                        regLen = new ushort[] { 24, 4, 16, 24 };
                    }
                    // The value count is half the total register count. For the PM2110 group, 12
                    // registers make dRead 6 long. For the four-block map, 68 registers give 34
                    // values.
                    foreach (ushort iREGLength in regLen)
                        iSum += iREGLength;
                    dRead = new double[iSum / 2];
                    // From here on iSum is the running register offset across all blocks, and iSum
                    // / 2 is the slot in dRead. For example, the first register of the second
                    // block (iSum 24) writes dRead[12].
                    iSum = 0;
                    regReadLen = new ushort[1];
                    try
                    {
                        this.PCPOFunction(true);
                        ushort[] REG_READ = null;
                        // The PD4200S reads one register at 0x056C before the energy blocks. Its
                        // value becomes Parameter.EnergyType, which picks the decoding used below.
                        if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200S)
                        {
                            regReadLen[0] = 1;
                            REG_READ = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("056C", 16), regReadLen);
                            // A 50 ms pause separates the type read from the block reads that
                            // follow.
                            System.Threading.Thread.Sleep(50);
                            Parameter.EnergyType = REG_READ[0];
                        }
                        for (int i = 0; i < regRead.Length; i++)
                        {
                            regReadLen[0] = regLen[i];
                            ushort[] bRead = API.nModbus(Parameter.Meter_Station, 3, regRead[i], regReadLen);
                            // The inner loop runs over the registers actually returned, two at a
                            // time, so a short reply fills fewer slots. bRead[j + 1] must exist
                            // for each even j.
                            for (int j = 0; j < bRead.Length; j += 2)
                            {
                                // For the PD4200S, only the first six values of the first block (j
                                // < 12) use the meter's energy type. The rest of that block is
                                // forced to type 0 (float), and the type is restored for later
                                // blocks. This overwrites the shared Parameter.EnergyType on every
                                // value.
                                if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200S)
                                {
                                    if (i == 0)
                                    {
                                        if (j < 12)
                                            Parameter.EnergyType = REG_READ[0];
                                        else
                                            Parameter.EnergyType = 0;
                                    }
                                    else
                                    {
                                        Parameter.EnergyType = REG_READ[0];
                                    }
                                }
                                // Type 0 decodes each register pair as a float. The
                                // higher-addressed register is passed first, in the same order as
                                // every other decode call here.
                                if (Parameter.EnergyType == 0)
                                    dRead[iSum / 2] = API.UShort2Float(bRead[j + 1], bRead[j]);
                                else
                                {
                                    if (i == 0)
                                    {
                                        // In the first block, the values at slots 7, 9 and 11
                                        // (register offsets 14, 18, 22) are read unsigned if the
                                        // value seven slots earlier is greater than the one after
                                        // it, and signed otherwise. For example, at iSum 18 slot 9
                                        // compares dRead[2] with dRead[3]. Every other first-block
                                        // value is unsigned. All of them are scaled by 0.001.
                                        if (iSum == 14 || iSum == 18 || iSum == 22)
                                        {
                                            if (dRead[iSum / 2 - 7] > dRead[iSum / 2 - 7 + 1])
                                                dRead[iSum / 2] = API.UShort2UInt(bRead[j + 1], bRead[j]) * 0.001;
                                            else
                                                dRead[iSum / 2] = API.UShort2Int(bRead[j + 1], bRead[j]) * 0.001;
                                        }
                                        else
                                            dRead[iSum / 2] = API.UShort2UInt(bRead[j + 1], bRead[j]) * 0.001;
                                    }
                                    else
                                        dRead[iSum / 2] = API.UShort2Float(bRead[j + 1], bRead[j]);
                                }
                                // Advances by one value, that is two registers, so iSum stays
                                // aligned with j across blocks.
                                iSum += 2;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // On a failed read the error is logged and the flag is released. EnergyDV
                        // keeps its previous values, and the next tick retries.
                        API.Log("Get EnergyDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                        return;
                    }

                    try
                    {
                        iSum = 0;
                        // The rows are built only once, when EnergyDV is still null. Later ticks
                        // only overwrite values by position, so the array keeps the length and
                        // labels of the first build.
                        if (Parameter.EnergyDV == null)
                        {
                            Parameter.EnergyDV = new DataView[dRead.Length];
                            for (int i = 0; i < regRead.Length; i++)
                            {
                                for (int j = 0; j < regLen[i]; j += 2)
                                {
                                    // Each row is numbered from 1 and gets its name, description
                                    // and unit from API.GetPara with the register address and a
                                    // field selector of 1, 2 or 3. The reg label names both
                                    // registers in hex with no leading zeros; for example, offset
                                    // 2 of block 0x015C gives "15EH, 15FH".
                                    Parameter.EnergyDV[iSum / 2] = new DataView()
                                    {
                                        index = iSum / 2 + 1,
                                        name = API.GetPara(regRead[i] + j, 1),
                                        description = API.GetPara(regRead[i] + j, 2),
                                        value = dRead[iSum / 2],
                                        unit = API.GetPara(regRead[i] + j, 3),
                                        reg = Convert.ToString(regRead[i] + j, 16).ToUpper() + "H, " + Convert.ToString(regRead[i] + j + 1, 16).ToUpper() + "H"
                                    };
                                    iSum += 2;
                                }
                            }
                        }
                        else
                        {
                            // Copies each new value into the row at the same position. Slots
                            // without a row are skipped, and a dRead shorter than EnergyDV throws
                            // into the catch below.
                            for (int i = 0; i < Parameter.EnergyDV.Length; i++)
                            {
                                if (Parameter.EnergyDV[i] != null)
                                    Parameter.EnergyDV[i].value = dRead[i];
                            }
                        }
                        // The grid is refreshed only while it is shown, but the data array is
                        // updated either way.
                        if (this.dataGridView1.Visible)
                            UpdateDataGridView(Parameter.EnergyDV);
                        // Releases the busy flag so that the next tick of any page can poll.
                        Parameter.DVUpdate = false;
                    }
                    catch (Exception ex)
                    {
                        // Errors while building or displaying rows are logged. The flag is still
                        // released so polling does not stop.
                        API.Log("Get EnergyDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                    }

                }
            }
        }

        /// <summary>
        /// Opens the THD page. It ignores the click while First_Choice_Meter is set. In real-time
        /// mode it starts polling with THDThread; in import mode it shows the imported THD sheet in
        /// dataGridView1.
        /// </summary>
        private void btnTHD_Click(object sender, EventArgs e)
        {
            if (First_Choice_Meter)
                return;
            Parameter.NowPage = "THD";
            String title = "";
            // The title stays empty for a language that is none of the five checked here.
            if (Parameter.iLanguage == (int)Parameter.Language.English)
            {
                title = "THD";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.TraditionalChinese)
            {
                title = "諧波";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.SimplifiedChinese)
            {
                title = "谐波";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Japanese)
            {
                title = "ハーモニック";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Thai)
            {
                title = "ฮาร์โมนิก";
            }
            // In real-time mode, DisplayChange switches the view first, so the grid exists before
            // the first timer tick 1000 ms later.
            if (Parameter.ImportMode == (int)Parameter.ImportExportMode.RealTime)
            {
                DisplayChange((int)Parameter.MeterData.THD, title);
                if (Parameter.Meter_Connection == true)
                {
                    // A new timer is created and stored in Parameter.InformationTimer. It fires
                    // after 1000 ms and then every 3000 ms.
                    Parameter.InformationTimer = new Timer(new TimerCallback(THDThread), null, 1000, 3000);
                }
                else
                {
                    // When not connected, the timer is still started unless the first connection
                    // is in progress. The poll method then repeats the connection checks on each
                    // tick.
                    if (!Parameter.FirstConnection)
                    {
                        Parameter.InformationTimer = new Timer(new TimerCallback(THDThread), null, 1000, 3000);
                    }
                }
            }
            else if (Parameter.ImportMode == (int)Parameter.ImportExportMode.Import)
            {
                // The grid is unbound and its columns are cleared before rebinding, so no columns
                // remain from the previous page.
                this.dataGridView1.DataSource = null;
                DisplayChange((int)Parameter.MeterData.THD, title);
                this.dataGridView1.Columns.Clear();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    // Only a sheet named "THD" or one of the two Chinese names is matched, and the
                    // first match wins. If no sheet matches, the grid stays empty.
                    if (DataFromExcel_data.Tables[i].TableName == "THD" || DataFromExcel_data.Tables[i].TableName == "諧波" || DataFromExcel_data.Tables[i].TableName == "谐波")
                    {
                        this.dataGridView1.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Timer callback for the THD page. The connection gating and the DVUpdate busy flag are
        /// the same as in EnergyThread. It reads one summary block at 0x0174 and, for some models,
        /// 18 further blocks. It decodes every register pair as a float into Parameter.THDDV.
        /// </summary>
        public void THDThread(Object state)
        {
            if (Parameter.PressDisconnection)
            {
                Parameter.Meter_Connection = false;
            }
            else
            {
                if (!Parameter.PressDisconnection && Parameter.ReadHoldingRegisters_failed)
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
                if (!Parameter.DVUpdate)
                {
                    Parameter.DVUpdate = true;
                    ushort[] regRead = null;
                    ushort[] regLen = null;

                    // The PD4200D and PM7330 read the 0x0174 block plus 18 blocks at 0x0700 to
                    // 0x0711. The lengths 20, 20, 22 repeat six times, which gives 24 + 6 × 62 =
                    // 396 registers, or 198 values.
                    if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200D || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM7330)
                    {
                        regRead = new ushort[] { Convert.ToUInt16("0174", 16), Convert.ToUInt16("0700", 16), Convert.ToUInt16("0701", 16), Convert.ToUInt16("0702", 16),
                                        Convert.ToUInt16("0703", 16), Convert.ToUInt16("0704", 16), Convert.ToUInt16("0705", 16), Convert.ToUInt16("0706", 16), Convert.ToUInt16("0707", 16), Convert.ToUInt16("0708", 16), Convert.ToUInt16("0709", 16),
                                        Convert.ToUInt16("070A", 16), Convert.ToUInt16("070B", 16), Convert.ToUInt16("070C", 16), Convert.ToUInt16("070D", 16), Convert.ToUInt16("070E", 16), Convert.ToUInt16("070F", 16), Convert.ToUInt16("0710", 16), Convert.ToUInt16("0711", 16) };
                        regLen = new ushort[] { 24, 20, 20, 22, 20, 20, 22, 20, 20, 22, 20, 20, 22, 20, 20, 22, 20, 20, 22 };


                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2110 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2220 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2230 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4313A || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4313_PD4323N || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD8000 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2540)
                    {
                        // These models read only the 24-register block at 0x0174, which gives 12
                        // values.
                        regRead = new ushort[] { Convert.ToUInt16("0174", 16) };
                        regLen = new ushort[] { 24 };
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200S)
                    {
                        regRead = new ushort[] { Convert.ToUInt16("0174", 16) };
                        regLen = new ushort[] { 24 };
                    }
                    // dRead holds one slot per register pair across all blocks, just as in
                    // EnergyThread.
                    int iSum = 0;
                    foreach (ushort iREGLength in regLen)
                        iSum += iREGLength;
                    double[] dRead = new double[iSum / 2];
                    iSum = 0;
                    ushort[] regReadLen = new ushort[1];
                    try
                    {
                        this.PCPOFunction(true);
                        for (int i = 0; i < regRead.Length; i++)
                        {
                            ushort[] bRead = new ushort[0];
                            // The first block uses function code 3 with its full length. The later
                            // blocks use function code 254 with a requested length of 1.
                            if (i == 0)
                            {
                                regReadLen[0] = regLen[i];
                                bRead = API.nModbus(Parameter.Meter_Station, 3, regRead[i], regReadLen);
                            }
                            else
                            {
                                regReadLen[0] = 1;
                                bRead = API.nModbus(Parameter.Meter_Station, 254, regRead[i], regReadLen);
                            }
                            
                            // This loop runs over regLen[i] rather than bRead.Length, so each
                            // reply must hold at least regLen[i] registers or an index error ends
                            // the read in the catch.
                            for (int j = 0; j < regLen[i]; j += 2)
                            {
                                // Every THD value is decoded as a float from its register pair,
                                // higher-addressed register first.
                                dRead[iSum / 2] = API.UShort2Float(bRead[j + 1], bRead[j]);
                                iSum += 2;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        API.Log("Get THDDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                        return;
                    }

                    try
                    {
                        iSum = 0;
                        // The rows are built on the first successful read only. Their descriptions
                        // come from API.GetTHDPara with the language current at that moment and
                        // are not rebuilt later.
                        if (Parameter.THDDV == null)
                        {
                            Parameter.THDDV = new DataView[dRead.Length];
                            for (int i = 0; i < regRead.Length; i++)
                            {
                                // Rows for the 0x0174 block name their register pair and take name
                                // and unit from API.GetPara. The description uses the block start
                                // and the register offset j.
                                if (i == 0)
                                {
                                    for (int j = 0; j < regLen[i]; j += 2)
                                    {
                                        Parameter.THDDV[iSum / 2] = new DataView()
                                        {
                                            index = iSum / 2 + 1,
                                            name = API.GetPara(regRead[i] + j, 1),
                                            description = API.GetTHDPara(regRead[i], j, Parameter.iLanguage),
                                            value = dRead[iSum / 2],
                                            unit = API.GetPara(regRead[i] + j, 3),
                                            reg = Convert.ToString(regRead[i] + j, 16).ToUpper() + "H, " + Convert.ToString(regRead[i] + j + 1, 16).ToUpper() + "H"
                                        };
                                        iSum += 2;
                                    }
                                }
                                else
                                {
                                    // Rows for the later blocks are numbered j = 1 to regLen/2;
                                    // for example, a 22-register block gives 11 rows. Each row has
                                    // an empty name and a "%" unit. The description comes from the
                                    // block address and j.
                                    for (int j = 1; j <= (regLen[i] / 2); j += 1)
                                    {
                                        Parameter.THDDV[iSum / 2] = new DataView()
                                        {
                                            index = iSum / 2 + 1,
                                            name = "",
                                            description = API.GetTHDPara(regRead[i], j, Parameter.iLanguage),
                                            value = dRead[iSum / 2],
                                            unit = "%",
                                            reg = Convert.ToString(regRead[i], 16).ToUpper().PadLeft(4, '0') + "H"
                                        };
                                        iSum += 2;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Later ticks only copy values into the existing rows by position.
                            for (int i = 0; i < Parameter.THDDV.Length; i++)
                            {
                                if (Parameter.THDDV[i]!=null)
                                    Parameter.THDDV[i].value = dRead[i];
                            }
                        }
                        // Refreshes dataGridView1 only while it is visible, then releases the
                        // shared busy flag.
                        if (this.dataGridView1.Visible)
                            UpdateDataGridView(Parameter.THDDV);
                        Parameter.DVUpdate = false;
                    }
                    catch (Exception ex)
                    {
                        API.Log("Get THDDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                    }

                }
            }
        }

        /// <summary>
        /// Opens the Demand page. It works like btnTHD_Click but uses DemandThread and
        /// dataGridView2. In import mode it matches a sheet named "Demand" or "需量".
        /// </summary>
        private void btnDemand_Click(object sender, EventArgs e)
        {
            if (First_Choice_Meter)
                return;
            Parameter.NowPage = "Demand";
            String title = "";
            if (Parameter.iLanguage == (int)Parameter.Language.English)
            {
                title = "Demand";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.TraditionalChinese)
            {
                title = "需量";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.SimplifiedChinese)
            {
                title = "需量";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Japanese)
            {
                title = "需用";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Thai)
            {
                title = "ดีมานด์";
            }
            if (Parameter.ImportMode == (int)Parameter.ImportExportMode.RealTime)
            {
                DisplayChange((int)Parameter.MeterData.Demand, title);
                if (Parameter.Meter_Connection == true)
                {
                    Parameter.InformationTimer = new Timer(new TimerCallback(DemandThread), null, 1000, 3000);
                }
                else
                {
                    if (!Parameter.FirstConnection)
                    {
                        Parameter.InformationTimer = new Timer(new TimerCallback(DemandThread), null, 1000, 3000);
                    }
                }
            }
            else if (Parameter.ImportMode == (int)Parameter.ImportExportMode.Import)
            {
                this.dataGridView2.DataSource = null;
                DisplayChange((int)Parameter.MeterData.Demand, title);
                this.dataGridView2.Columns.Clear();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    if (DataFromExcel_data.Tables[i].TableName == "Demand" || DataFromExcel_data.Tables[i].TableName == "需量")
                    {
                        this.dataGridView2.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Timer callback for the Demand page, with the same connection gating and busy flag as the
        /// other poll methods. It reads four 12-register blocks. Each block yields four floats and
        /// one date and time, and the results go into the 16 rows of Parameter.DemandDV.
        /// </summary>
        public void DemandThread(Object state)
        {
            if (Parameter.PressDisconnection)
            {
                Parameter.Meter_Connection = false;
            }
            else
            {
                if (!Parameter.PressDisconnection && Parameter.ReadHoldingRegisters_failed)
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
                if (!Parameter.DVUpdate)
                {
                    Parameter.DVUpdate = true;
                    ushort[] regRead = null;
                    ushort[] regLen = null;
                    // Each block starts 12 registers after the previous one: 0x018C, 0x0198,
                    // 0x01A4, 0x01B0.
                    if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200D || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM7330 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD8000 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2540)
                    {
                        regRead = new ushort[] { Convert.ToUInt16("018C", 16), Convert.ToUInt16("0198", 16), Convert.ToUInt16("01A4", 16), Convert.ToUInt16("01B0", 16) };
                        regLen = new ushort[] { 12, 12, 12, 12 };
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2110 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2220 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2230)
                    {
                        // The PM2110, PM2220 and PM2230 have no demand registers here. The flag is
                        // released and nothing is read.
                        Parameter.DVUpdate = false;
                        return;
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200S)
                    {
                        regRead = new ushort[] { Convert.ToUInt16("018C", 16), Convert.ToUInt16("0198", 16), Convert.ToUInt16("01A4", 16), Convert.ToUInt16("01B0", 16) };
                        regLen = new ushort[] { 12, 12, 12, 12 };
                    }
                    // Four blocks of four values give 16 slots. Dates and times share the same
                    // slot numbering.
                    double[] dRead = new double[4 * 4];
                    string[] sDate = new string[4 * 4];
                    string[] sTime = new string[4 * 4];
                    ushort[] regReadLen = new ushort[1];
                    try
                    {
                        this.PCPOFunction(true);
                        for (int i = 0; i < regRead.Length; i++)
                        {
                            regReadLen[0] = regLen[i];
                            ushort[] bRead = API.nModbus(Parameter.Meter_Station, 3, regRead[i], regReadLen);
                            // Slot numbers use regRead.Length (4) as the stride per block. For
                            // example, block 2 fills slots 8 to 11.
                            dRead[i * regRead.Length + 0] = API.UShort2Float(bRead[1], bRead[0]);
                            dRead[i * regRead.Length + 1] = API.UShort2Float(bRead[3], bRead[2]);
                            dRead[i * regRead.Length + 2] = API.UShort2Float(bRead[5], bRead[4]);
                            dRead[i * regRead.Length + 3] = API.UShort2Float(bRead[7], bRead[6]);
                            // Only the fourth value of each block gets a date and a time, from
                            // registers 8–9 and 10–11. The other three slots keep a null date and
                            // time.
                            sDate[i * regRead.Length + 3] = API.UShort2Date(bRead[8], bRead[9]);
                            sTime[i * regRead.Length + 3] = API.UShort2Time(bRead[10], bRead[11]);
                        }

                    }
                    catch (Exception ex)
                    {
                        API.Log("Get DemandDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                        return;
                    }

                    try
                    {
                        // The rows are built once and keep the block layout. Each row takes its
                        // name, description and unit from API.GetPara at the register of its value
                        // (block start + 2 × j).
                        if (Parameter.DemandDV == null)
                        {
                            Parameter.DemandDV = new DataView[dRead.Length];
                            for (int i = 0; i < regRead.Length; i++)
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    string strReg = "";
                                    // The first three values name their two registers.
                                    if (j != 3)
                                    {
                                        strReg = Convert.ToString(regRead[i] + j * 2, 16).ToUpper() + "H, " + Convert.ToString(regRead[i] + j * 2 + 1, 16).ToUpper() + "H";
                                    }
                                    else
                                    {
                                        // The fourth value's label spans its float, date and time
                                        // registers. For block 0x018C this gives "192H ~ 197H".
                                        strReg = Convert.ToString(regRead[i] + j * 2, 16).ToUpper() + "H ~ " + Convert.ToString(regRead[i] + j * 2 + 5, 16).ToUpper() + "H";
                                    }
                                    Parameter.DemandDV[i * regRead.Length + j] = new DataView()
                                    {
                                        index = i * regRead.Length + j + 1,
                                        name = API.GetPara(regRead[i] + j * 2, 1),
                                        description = API.GetPara(regRead[i] + j * 2, 2),
                                        value = dRead[i * regRead.Length + j],
                                        date = sDate[i * regRead.Length + j],
                                        time = sTime[i * regRead.Length + j],
                                        unit = API.GetPara(regRead[i] + j * 2, 3),
                                        reg = strReg
                                    };
                                }
                            }

                        }
                        else
                        {
                            // Later ticks overwrite value, date and time by slot, so rows 0 to 2
                            // of each block get a null date and time again.
                            for (int i = 0; i < Parameter.DemandDV.Length; i++)
                            {
                                if (Parameter.DemandDV[i]!=null)
                                {
                                    Parameter.DemandDV[i].value = dRead[i];
                                    Parameter.DemandDV[i].date = sDate[i];
                                    Parameter.DemandDV[i].time = sTime[i];
                                }
                            }
                        }


                        // The demand grid is refreshed through UpdateDataGridViewMaxMin, which
                        // receives the date and time fields, and only while dataGridView2 is
                        // visible.
                        if (this.dataGridView2.Visible)
                            UpdateDataGridViewMaxMin(Parameter.DemandDV);
                        Parameter.DVUpdate = false;
                    }
                    catch (Exception ex)
                    {
                        API.Log("Get DemandDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                    }

                }
            }
        }

        /// <summary>
        /// Opens the Maximum page. It uses the Demand display layout and dataGridView2, polls with
        /// MaxThread, and in import mode matches a sheet named "Maximum" or "最大值".
        /// </summary>
        private void btnMaximum_Click(object sender, EventArgs e)
        {
            if (First_Choice_Meter)
                return;
            Parameter.NowPage = "Maximum";
            String title = "";
            if (Parameter.iLanguage == (int)Parameter.Language.English)
            {
                title = "Maximum";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.TraditionalChinese)
            {
                title = "最大值";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.SimplifiedChinese)
            {
                title = "最大值";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Japanese)
            {
                title = "最大値";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Thai)
            {
                title = "ค่าสูงสุด";
            }
            if (Parameter.ImportMode == (int)Parameter.ImportExportMode.RealTime)
            {
                DisplayChange((int)Parameter.MeterData.Demand, title);
                if (Parameter.Meter_Connection == true)
                {
                    Parameter.InformationTimer = new Timer(new TimerCallback(MaxThread), null, 1000, 3000);
                }
                else
                {
                    if (!Parameter.FirstConnection)
                    {
                        Parameter.InformationTimer = new Timer(new TimerCallback(MaxThread), null, 1000, 3000);
                    }
                }
            }
            else if (Parameter.ImportMode == (int)Parameter.ImportExportMode.Import)
            {
                this.dataGridView2.DataSource = null;
                DisplayChange((int)Parameter.MeterData.Demand, title);
                this.dataGridView2.Columns.Clear();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    if (DataFromExcel_data.Tables[i].TableName == "Maximum" || DataFromExcel_data.Tables[i].TableName == "最大值")
                    {
                        this.dataGridView2.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Timer callback for the Maximum page, with the same connection gating and busy flag. It
        /// reads records of six registers from 0x200 upward, each a float value followed by a date
        /// and a time. Unlike the Energy and THD arrays, Parameter.MaxDV is rebuilt from scratch on
        /// every successful tick.
        /// </summary>
        public void MaxThread(Object state)
        {
            if (Parameter.PressDisconnection)
            {
                Parameter.Meter_Connection = false;
            }
            else
            {
                if (!Parameter.PressDisconnection && Parameter.ReadHoldingRegisters_failed)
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
                if (!Parameter.DVUpdate)
                {
                    Parameter.DVUpdate = true;
                    ushort regRead = 0;
                    ushort i_RegL = 0;
                    ushort i_RegLen = 0;

                    // i_RegL is the total register count and i_RegLen the size of each request.
                    // 240 registers make eight reads of 30, or 40 records.
                    if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200D || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM7330)
                    {
                        regRead = Convert.ToUInt16("200", 16);
                        i_RegL = 240;
                        i_RegLen = 30;
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2110 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2220 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2230 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4313A || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4313_PD4323N || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD8000 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2540)
                    {
                        regRead = Convert.ToUInt16("200", 16);
                        // 96 / 30 gives three reads by integer division, which cover 90 registers,
                        // or 15 records. Slot 15 of the 16-slot arrays is never filled.
                        i_RegL = 96;
                        i_RegLen = 30;
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200S)
                    {
                        regRead = Convert.ToUInt16("200", 16);
                        i_RegL = 240;
                        i_RegLen = 30;
                    }
                    // One slot per six-register record: 40 slots for 240 registers and 16 slots
                    // for 96.
                    double[] dRead = new double[i_RegL / 6];
                    string[] dDate = new string[i_RegL / 6];
                    string[] dTime = new string[i_RegL / 6];
                    ushort[] regReadLen = new ushort[1];
                    try
                    {
                        this.PCPOFunction(true);
                        for (ushort i = 0; i < (i_RegL / i_RegLen); i++)
                        {
                            regReadLen[0] = i_RegLen;
                            // Each request starts 30 registers after the last one; for example,
                            // request 3 starts at 0x200 + 90 = 0x25A.
                            ushort[] bRead = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(regRead + i * i_RegLen), regReadLen);
                            for (int j = 0; j < i_RegLen; j += 6)
                            {

                                // Each 30-register reply holds five records. Request i fills slots
                                // i × 5 to i × 5 + 4, so for example request 2 with j = 12 writes
                                // slot 12.
                                dRead[i * 5 + j / 6] = API.UShort2Float(bRead[j + 1], bRead[j]);
                                dDate[i * 5 + j / 6] = API.UShort2Date(bRead[j + 2], bRead[j + 3]);
                                dTime[i * 5 + j / 6] = API.UShort2Time(bRead[j + 4], bRead[j + 5]);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        API.Log("Get MaxDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                        return;
                    }

                    try
                    {
                        // The last slot is left out of the rows. That gives 39 rows for 240
                        // registers and 15 rows for 96, which covers every filled slot.
                        Parameter.MaxDV = new DataView[dRead.Length - 1];
                        for (ushort i = 0; i < Parameter.MaxDV.Length; i++)
                        {
                            // Every row is built anew each tick, including its API.GetPara lookups
                            // at the record's first register.
                            Parameter.MaxDV[i] = new DataView()
                            {
                                index = i + 1,
                                name = API.GetPara(regRead + i * 6, 1),
                                description = API.GetPara(regRead + i * 6, 2),
                                value = dRead[i],
                                date = dDate[i],
                                time = dTime[i],
                                unit = API.GetPara(regRead + i * 6, 3),
                                reg = Convert.ToString(regRead + i * 6, 16).ToUpper() + "H ~ " + Convert.ToString(regRead + i * 6 + 5, 16).ToUpper() + "H"
                            };
                        }
                        // Refreshes dataGridView2 only while it is visible, then releases the
                        // shared busy flag.
                        if (this.dataGridView2.Visible)
                            UpdateDataGridViewMaxMin(Parameter.MaxDV);
                        Parameter.DVUpdate = false;
                    }
                    catch (Exception ex)
                    {
                        API.Log("Get MaxDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                    }

                }
            }
        }

        /// <summary>
        /// Opens the Minimum page. It works like btnMaximum_Click with MinThread, and in import
        /// mode it matches a sheet named "Minimum" or "最小值".
        /// </summary>
        private void btnMinimum_Click(object sender, EventArgs e)
        {
            if (First_Choice_Meter)
                return;
            Parameter.NowPage = "Minimum";
            String title = "";
            if (Parameter.iLanguage == (int)Parameter.Language.English)
            {
                title = "Minimum";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.TraditionalChinese)
            {
                title = "最小值";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.SimplifiedChinese)
            {
                title = "最小值";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Japanese)
            {
                title = "最小値";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Thai)
            {
                title = "ค่าต่ำสุด";
            }
            if (Parameter.ImportMode == (int)Parameter.ImportExportMode.RealTime)
            {
                DisplayChange((int)Parameter.MeterData.Demand, title);
                if (Parameter.Meter_Connection == true)
                {
                    Parameter.InformationTimer = new Timer(new TimerCallback(MinThread), null, 1000, 3000);
                }
                else
                {
                    if (!Parameter.FirstConnection)
                    {
                        Parameter.InformationTimer = new Timer(new TimerCallback(MinThread), null, 1000, 3000);
                    }
                }
            }
            else if (Parameter.ImportMode == (int)Parameter.ImportExportMode.Import)
            {
                this.dataGridView2.DataSource = null;
                DisplayChange((int)Parameter.MeterData.Demand, title);
                this.dataGridView2.Columns.Clear();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    if (DataFromExcel_data.Tables[i].TableName == "Minimum" || DataFromExcel_data.Tables[i].TableName == "最小值")
                    {
                        this.dataGridView2.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Timer callback for the Minimum page. It works like MaxThread, but its records start at
        /// 0x300 and it fills Parameter.MinDV, which is rebuilt on every successful tick.
        /// </summary>
        public void MinThread(Object state)
        {
            if (Parameter.PressDisconnection)
            {
                Parameter.Meter_Connection = false;
            }
            else
            {
                if (!Parameter.PressDisconnection && Parameter.ReadHoldingRegisters_failed)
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
                if (!Parameter.DVUpdate)
                {
                    Parameter.DVUpdate = true;
                    ushort regRead = 0;
                    ushort i_RegL = 0;
                    ushort i_RegLen = 0;

                    // The same layout as the maximum records: 240 registers in reads of 30 for
                    // these models and the PD4200S, and 96 registers for the others.
                    if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200D || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM7330)
                    {
                        regRead = Convert.ToUInt16("300", 16);
                        i_RegL = 240;
                        i_RegLen = 30;
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2110 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2220 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2230 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4313A || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4313_PD4323N || Parameter.MeterModel == (int)Parameter.MeterModel_List.PD8000 || Parameter.MeterModel == (int)Parameter.MeterModel_List.PM2540)
                    {
                        regRead = Convert.ToUInt16("300", 16);
                        i_RegL = 96;
                        i_RegLen = 30;
                    }
                    else if (Parameter.MeterModel == (int)Parameter.MeterModel_List.PD4200S)
                    {
                        regRead = Convert.ToUInt16("300", 16);
                        i_RegL = 240;
                        i_RegLen = 30;
                    }
                    // Slot counts are i_RegL / 6, that is 40 or 16. With 96 registers only the
                    // first 15 slots are filled.
                    double[] dRead = new double[i_RegL / 6];
                    string[] dDate = new string[i_RegL / 6];
                    string[] dTime = new string[i_RegL / 6];
                    ushort[] regReadLen = new ushort[1];
                    try
                    {
                        this.PCPOFunction(true);
                        for (ushort i = 0; i < (i_RegL / i_RegLen); i++)
                        {
                            regReadLen[0] = i_RegLen;
                            // Request i starts 30 × i registers after 0x300.
                            ushort[] bRead = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(regRead + i * i_RegLen), regReadLen);
                            for (int j = 0; j < i_RegLen; j += 6)
                            {

                                // Each record is a float from its first two registers, a date from
                                // the next two and a time from the last two. It is stored at slot
                                // i × 5 + j / 6.
                                dRead[i * 5 + j / 6] = API.UShort2Float(bRead[j + 1], bRead[j]);
                                dDate[i * 5 + j / 6] = API.UShort2Date(bRead[j + 2], bRead[j + 3]);
                                dTime[i * 5 + j / 6] = API.UShort2Time(bRead[j + 4], bRead[j + 5]);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        API.Log("Get MinDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                        return;
                    }

                    try
                    {
                        // One slot fewer than dRead is kept, as in MaxThread. The label of each
                        // row spans registers regRead + 6 × i to regRead + 6 × i + 5.
                        Parameter.MinDV = new DataView[dRead.Length - 1];
                        for (ushort i = 0; i < Parameter.MinDV.Length; i++)
                        {
                            Parameter.MinDV[i] = new DataView()
                            {
                                index = i + 1,
                                name = API.GetPara(regRead + i * 6, 1),
                                description = API.GetPara(regRead + i * 6, 2),
                                value = dRead[i],
                                date = dDate[i],
                                time = dTime[i],
                                unit = API.GetPara(regRead + i * 6, 3),
                                reg = Convert.ToString(regRead + i * 6, 16).ToUpper() + "H ~ " + Convert.ToString(regRead + i * 6 + 5, 16).ToUpper() + "H"
                            };
                        }
                        // Refreshes dataGridView2 only while it is visible, then releases the
                        // shared busy flag.
                        if (this.dataGridView2.Visible)
                            UpdateDataGridViewMaxMin(Parameter.MinDV);
                        Parameter.DVUpdate = false;
                    }
                    catch (Exception ex)
                    {
                        API.Log("Get MinDV fail. " + ex.Message);
                        Parameter.DVUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the Alarm page. It uses the Demand display layout and dataGridView2, and in
        /// real-time mode its timer calls AlarmThread.
        /// </summary>
        private void btnAlarm_Click(object sender, EventArgs e)
        {
            if (First_Choice_Meter)
                return;
            Parameter.NowPage = "Alarm";
            String title = "";
            if (Parameter.iLanguage == (int)Parameter.Language.English)
            {
                title = "Alarm";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.TraditionalChinese)
            {
                title = "警報";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.SimplifiedChinese)
            {
                title = "警报";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Japanese)
            {
                title = "警報";
            }
            else if (Parameter.iLanguage == (int)Parameter.Language.Thai)
            {
                title = "การเตือน";
            }
            // Like the other pages, the timer is started when connected, or when not connected but
            // not in the first connection. It fires after 1000 ms and then every 3000 ms.
            if (Parameter.ImportMode == (int)Parameter.ImportExportMode.RealTime)
            {
                DisplayChange((int)Parameter.MeterData.Demand, title);
                if (Parameter.Meter_Connection == true)
                {
                    Parameter.InformationTimer = new Timer(new TimerCallback(AlarmThread), null, 1000, 3000);
                }
                else
                {
                    if (!Parameter.FirstConnection)
                    {
                        Parameter.InformationTimer = new Timer(new TimerCallback(AlarmThread), null, 1000, 3000);
                    }
                }
            }
            else if (Parameter.ImportMode == (int)Parameter.ImportExportMode.Import)
            {
                // In import mode the grid is unbound and its columns are cleared before the alarm
                // sheet is bound.
                this.dataGridView2.DataSource = null;
                DisplayChange((int)Parameter.MeterData.Demand, title);
                this.dataGridView2.Columns.Clear();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    // Only "Alarm" and the two Chinese names are matched. The first matching sheet
                    // is bound, and the grid stays empty if none matches.
                    if (DataFromExcel_data.Tables[i].TableName == "Alarm" || DataFromExcel_data.Tables[i].TableName == "警報" || DataFromExcel_data.Tables[i].TableName == "警报")
                    {
                        this.dataGridView2.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }
    }
}
