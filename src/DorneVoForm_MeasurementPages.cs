/*
 * Drives the meter form's measurement pages. Each button handler picks a localized title and
 * switches the display. It then either starts a polling timer with a first tick after 1 s and a 3
 * s period, or binds a sheet from an imported workbook to the grid. The timer callbacks read
 * blocks of holding registers over Modbus and decode each register pair into a double. They store
 * the values in shared DataView rows or PropertyChange fields, after the same connection checks,
 * and every polling callback defined here shares Parameter.DVUpdate as a busy flag. PCPOFunction
 * shows the PCPO status labels only when InfomationThread calls it; the per-page callbacks pass
 * close and hide them.
 */
namespace DorneVo {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.IO.Ports;

    public partial class DorneVoForm : Form {

        //Update PCPO Information
        private void PCPOFunction(bool close = false) {
            // Nothing happens unless the PCPO feature flag is on and the meter is model 7 at
            // version 10204 or later; for any other meter the labels are left as they are, neither
            // shown nor hidden.
            if(IS_OPEN_PCPO_FUNCTION) {
                if(Parameter.MeterModel == 7 && Parameter.MeterVersion >= 10204) {
                    // With close set, both status labels are hidden and no register is read; the
                    // per-page polling callbacks call it this way.
                    if(close) {
                        UpdatePCPOStatusUIVisible(this.toolStripStatusLabelPCPO, false);
                        UpdatePCPOStatusUIVisible(this.toolStripStatusLabelPCPOStatus, false);
                    } else {
                        // The one-element array is the register count: two registers, enough for a
                        // single float at 0x04AF.
                        ushort[] WriteData = new ushort[1] { 2 };
                        ushort[] ReadData = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("04AF", 16), WriteData);//讀取Register 4AF的數值
                        // The two registers form one float, passing the second word first as every
                        // decode in this form does.
                        double voltage = API.UShort2Float(ReadData[1], ReadData[0]); //0x04AF
                        string PCPO_Status = string.Empty;
                        Color PCPO_Text_Color = Color.LightGreen;
                        // A NaN float marks the read as failed: the status becomes "ERROR" in
                        // orange and no offset or threshold is applied.
                        if(double.IsNaN(voltage)) {
                            PCPO_Status = "ERROR";
                            PCPO_Text_Color = Color.Orange;
                        } else {
                            string PCPO_Start = string.Empty;
                            // The configured offset is added before the threshold test, so the 3.1
                            // limit applies to the corrected value. Example: a reading of 3.05
                            // with offset 0.10 gives 3.15, which is at or above 3.1, so the status
                            // shows as starting in light green.
                            double offsetVoltage = voltage + Parameter.Perpetual_Calendar_Power_Outage_Keep_Function_Offset;
                            if(offsetVoltage >= 3.1) {
                                // Japanese is not listed here, so it and any other unlisted
                                // language fall through to the English words.
                                if(Parameter.iLanguage == (int)MENU_LANGUAGE.ENGLISH_LANGUAGE) {
                                    PCPO_Start = "starts";
                                } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.TW_LANGUAGE) {
                                    PCPO_Start = "啟動";
                                } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.CH_LANGUAGE) {
                                    PCPO_Start = "启动";
                                } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.THAI_LANGUAGE) {
                                    PCPO_Start = "เริ่ม";
                                } else {
                                    PCPO_Start = "starts";
                                }
                            } else {
                                if(Parameter.iLanguage == (int)MENU_LANGUAGE.ENGLISH_LANGUAGE) {
                                    PCPO_Start = "not starting";
                                } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.TW_LANGUAGE) {
                                    PCPO_Start = "不啟動";
                                } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.CH_LANGUAGE) {
                                    PCPO_Start = "不启动";
                                } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.THAI_LANGUAGE) {
                                    PCPO_Start = "ไม่เริ่มต้น";
                                } else {
                                    PCPO_Start = "not starting";
                                }
                                // Only the below-threshold case changes the colour; the starting
                                // case keeps the light green set above.
                                PCPO_Text_Color = Color.Orange;
                            }
                            // N3 gives three decimals with culture group separators; with the
                            // example above the label text is " starts 3.150V", including the
                            // leading space.
                            PCPO_Status = " " + PCPO_Start + " " + offsetVoltage.ToString("N3") + "V";
                        }

                        // Both labels are shown and recoloured together, so the caption and the
                        // status text always share the same green or orange.
                        UpdatePCPOStatusUIVisible(this.toolStripStatusLabelPCPO, true);
                        UpdatePCPOStatusUIVisible(this.toolStripStatusLabelPCPOStatus, true);
                        UpdatePCPOStatusUIColor(this.toolStripStatusLabelPCPOStatus, PCPO_Text_Color);
                        UpdatePCPOStatusUIColor(this.toolStripStatusLabelPCPO, PCPO_Text_Color);
                        UpdatePCPOStatusUI(PCPO_Status);
                        // Leaves a 50 ms gap after the 0x04AF read before the caller continues;
                        // InfomationThread issues its block reads right after this returns.
                        Thread.Sleep(50);//PCPO 停電保持
                    }
                }
            }
        }
        /// <summary>
        /// Timer callback for the summary page: reads eight register blocks in one pass, decodes
        /// them into a flat array and copies each value, formatted to three decimals or "Nan", into
        /// a PropertyChange field.
        /// </summary>
        public void InfomationThread(object state) {
            // A user-requested disconnect only marks the meter as disconnected; no read is
            // attempted while that flag is set.
            if(Parameter.PressDisconnection) {
                Parameter.Meter_Connection = false;
            } else {
                // A failed holding-register read also marks the meter disconnected, but unlike the
                // case above the method goes on to the checks below.
                if(((Parameter.PressDisconnection == false) && (Parameter.ReadHoldingRegisters_failed))) {
                    Parameter.Meter_Connection = false;
                }
                // During the first connection a COM link is polled only once it is marked
                // connected, while any other link mode is forced to disconnected and skipped.
                if(Parameter.ConnectModeCOM) {
                    if(Parameter.FirstConnection) { if(!Parameter.Meter_Connection) { return; } }
                } else { if(Parameter.FirstConnection) { Parameter.Meter_Connection = false; return; } }
                // DVUpdate is a busy flag shared by all polling callbacks: if a read is still
                // running when a timer fires again, that tick is dropped. Every exit below this
                // point clears it again, on success and in the catch.
                if(Parameter.DVUpdate) { return; }
                Parameter.DVUpdate = true;
                // Start addresses of the blocks, paired by position with CountData; this order
                // fixes where each value lands in dMeterData and must match the readout sequence
                // further down.
                ushort[] add = new ushort[] {    Convert.ToUInt16("0100",16), Convert.ToUInt16("0120",16), Convert.ToUInt16("0144",16) ,Convert.ToUInt16("015C",16)
                                                ,Convert.ToUInt16("0174",16),Convert.ToUInt16("017C",16), Convert.ToUInt16("0188",16), Convert.ToUInt16("0132",16) };
                // Register counts per block; each value takes two registers, so
                // 16+8+24+24+6+12+4+8 = 102 registers give 51 doubles, indices 0 to 50.
                ushort[] CountData = new ushort[] { 16, 8, 24, 24, 6, 12, 4, 8 };
                int AllCnt = 0;
                foreach(ushort i in CountData) { AllCnt += i; }
                double[] dMeterData = new double[AllCnt / 2];

                // During the read loop numIndex counts registers, not values, so the destination
                // slot is numIndex / 2.
                int numIndex = 0;
                ushort[] WriteData = new ushort[1];
                try {
                    //先讀取能量計算模式
                    ushort[] energyTypeData = null;
                    // The energy-format register is only read for model 3; other models keep
                    // whatever EnergyType already holds.
                    if(Parameter.MeterModel == 3) {
                        WriteData[0] = 1;
                        // Requests one register at 0x056C, then pauses 50 ms before the next
                        // request.
                        energyTypeData = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("056C", 16), WriteData);
                        Thread.Sleep(50);
                        // One register is requested, so only energyTypeData[0] is used. Zero means
                        // the energy block holds floats like every other block.
                        Parameter.EnergyType = energyTypeData[0];
                    }
                    // Called without close, so the PCPO labels are refreshed here and its 50 ms
                    // pause comes before the block reads.
                    PCPOFunction();
                    for(int j = 0; j < add.Length; j++) {
                        // WriteData[0] carries the register count for each request; function code
                        // 3 is the Modbus read of holding registers.
                        WriteData[0] = CountData[j];
                        ushort[] ReadData = API.nModbus(Parameter.Meter_Station, 3, add[j], WriteData);
                        for(int i = 0; i < ReadData.Length; i += 2) {
                            // Block index 3 is the 0x015C energy block; it is decoded as floats
                            // unless EnergyType is non-zero, in which case each pair is a 32-bit
                            // integer scaled by 0.001.
                            if((Parameter.EnergyType == 0) || (j != 3)) {
                                dMeterData[numIndex / 2] = API.UShort2Float(ReadData[i + 1], ReadData[i]);   //一般具有FLOAT格式的值
                            } else {
                                //計量能量的值   
                                //以下程式碼的意思為 電量相關資料(int格式)*0.001*1000(這邊是要算成MWH) 就等於電量相關資料*0.001
                                if(numIndex == 62 || numIndex == 66 || numIndex == 70) {
                                    // Register offsets 62, 66 and 70 are the last three pairs of
                                    // the energy block, which spans offsets 48 to 70. They land in
                                    // slots 31, 33 and 35, the delivered-minus-received totals,
                                    // and only these are decoded as signed, so a net negative
                                    // total keeps its sign. Example: offset 62 writes
                                    // dMeterData[31], later shown as
                                    // ActiveEnergyDeliveredMinusReceived.
                                    dMeterData[numIndex / 2] = (API.UShort2Int(ReadData[i + 1], ReadData[i])) * 0.001;
                                } else {
                                    // All other energy pairs are unsigned counts; times 0.001, a
                                    // raw 123456 becomes 123.456.
                                    dMeterData[numIndex / 2] = (API.UShort2UInt(ReadData[i + 1], ReadData[i])) * 0.001;
                                }
                            }
                            // Advances by one register pair; numIndex keeps growing across blocks
                            // and is never reset between them.
                            numIndex += 2;
                        }
                    }
                    // WriteData still holds the last block count, 8, so this request asks for
                    // eight registers at 0x000D; its result is not stored.
                    API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("000D", 16), WriteData);
                    //電壓有效值
                    numIndex = 0;
                    double sz = dMeterData[numIndex++];
                    // NaN is shown as the text "Nan"; other values get three decimals, so 220.5
                    // becomes "220.500".
                    PropertyChange.PhaseVoltageAn = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.PhaseVoltageBn = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.PhaseVoltageCn = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.VPhase = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.LineVoltageAb = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.LineVoltageBc = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.LineVoltageCa = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.VLine = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    //電流有效值
                    sz = dMeterData[numIndex++];
                    // Slots 8 to 11 come from the eight-register 0x0120 block.
                    PropertyChange.CurrentA = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.CurrentB = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.CurrentC = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.Current = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    //功率
                    sz = dMeterData[numIndex++];
                    // Slots 12 to 23 come from the 24-register 0x0144 block: total and per-phase
                    // active, reactive and apparent power.
                    PropertyChange.ActivePower = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ActivePowerA = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ActivePowerB = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ActivePowerC = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ReactivePower = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ReactivePowerA = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ReactivePowerB = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ReactivePowerC = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ApparentPower = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ApparentPowerA = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ApparentPowerB = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ApparentPowerC = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    //電能

                    sz = dMeterData[numIndex++];
                    // Slots 24 to 35 are the 0x015C energy block, the only block whose decoding
                    // depends on EnergyType.
                    PropertyChange.ActiveEnergyDelivered = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ActiveEnergyReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ReactiveEnergyDelivered = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ReactiveEnergyReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ApparentEnergyDelivered = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ApparentEnergyReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ActiveEnergyDeliveredPlusReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ActiveEnergyDeliveredMinusReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ReactiveEnergyDeliveredPlusReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ReactiveEnergyDeliveredMinusReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ApparentEnergyDeliveredPlusReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.ApparentEnergyDeliveredMinusReceived = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    //畸变率
                    sz = dMeterData[numIndex++];
                    // Slots 36 to 38 come from the six-register 0x0174 block, and slots 39 to 44
                    // from the twelve-register 0x017C block.
                    PropertyChange.CurrentThdA = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.CurrentThdB = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.CurrentThdC = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.VoltageThdA = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.VoltageThdB = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.VoltageThdC = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    // Slots 42 to 44, the last three values of the 0x017C block, are stepped over
                    // and shown nowhere.
                    numIndex++;
                    numIndex++;
                    numIndex++;
                    sz = dMeterData[numIndex++];
                    // Slots 45 and 46 are the four-register 0x0188 block.
                    PropertyChange.THDI = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.VoltageThd = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    //功率因數
                    sz = dMeterData[numIndex++];
                    // The 0x0132 block, read last, fills slots 47 to 50; after this numIndex
                    // equals 51, the array length.
                    PropertyChange.PowerFactor = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.PowerFactorA = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.PowerFactorB = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                    sz = dMeterData[numIndex++];
                    PropertyChange.PowerFactorC = Double.IsNaN(sz) ? "Nan" : sz.ToString("N3");
                } catch(Exception e) {
                    // A failure anywhere in the read or readout stops the tick, so fields not yet
                    // reached keep their previous text; the busy flag is cleared so the next tick
                    // can try again.
                    API.Log("Get InformationDV fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
                Parameter.DVUpdate = false;
            }
        }
        /// <summary>
        /// Switches to the voltage page: the title is chosen by language, then ImportMode 0 starts
        /// a polling timer and ImportMode 1 shows a sheet from the imported workbook instead.
        /// </summary>
        private void btnVoltage_Click(object sender, System.EventArgs e) {
            // Ignored while First_Choice_Meter is set; NowPage and the display stay unchanged.
            if(First_Choice_Meter) return;
            Parameter.NowPage = "Voltage";
            // Languages not listed below leave the title empty.
            string title = "";
            if(Parameter.iLanguage == (int)MENU_LANGUAGE.ENGLISH_LANGUAGE) {
                title = "Voltage";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.TW_LANGUAGE) {
                title = "電壓";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.CH_LANGUAGE) {
                title = "电压";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.JAPAN_LANGUAGE) {
                title = "電圧";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.THAI_LANGUAGE) {
                title = "แรงดันไฟฟ้า";
            }
            // ImportMode values other than 0 and 1 do nothing beyond setting NowPage.
            if(Parameter.ImportMode == 0) {
                DisplayChange(2, title);
                // The timer starts unless the meter is disconnected and still in its first
                // connection; either branch stores the new timer in the shared InformationTimer
                // field.
                if(Parameter.Meter_Connection) {
                    Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(VoltageThread), null, 1000, 3000);
                } else {
                    if(!Parameter.FirstConnection) {
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(VoltageThread), null, 1000, 3000);
                    }
                }
            } else if(Parameter.ImportMode == 1) {
                // The data source is dropped and the columns cleared before binding, so columns
                // from the previous sheet do not remain.
                this.dataGridView1.DataSource = null;
                DisplayChange(2, title);
                this.dataGridView1.Columns.Clear();
                // The first table whose name matches the English, traditional or simplified
                // Chinese sheet name is bound; if none matches, the grid stays empty.
                for(int i = 0; i < DataFromExcel_data.Tables.Count; i++) {
                    if(DataFromExcel_data.Tables[i].TableName == "Voltage" || DataFromExcel_data.Tables[i].TableName == "電壓" || DataFromExcel_data.Tables[i].TableName == "电压") {
                        dataGridView1.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Timer callback for the voltage page: reads 32 registers from 0x0100 as 16 floats and
        /// keeps them in Parameter.VoltageDV, the rows the grid shows.
        /// </summary>
        public void VoltageThread(object state) {
            if(Parameter.PressDisconnection) {
                Parameter.Meter_Connection = false;
            } else {
                if(((Parameter.PressDisconnection == false) && (Parameter.ReadHoldingRegisters_failed))) {
                    Parameter.Meter_Connection = false;
                }
                if(Parameter.ConnectModeCOM) {
                    if(Parameter.FirstConnection) { if(!Parameter.Meter_Connection) { return; } }
                } else { if(Parameter.FirstConnection) { Parameter.Meter_Connection = false; return; } }
                // Same busy flag as the other callbacks; a tick that overlaps another read is
                // skipped.
                if(Parameter.DVUpdate) { return; }
                Parameter.DVUpdate = true;
                ushort add = Convert.ToUInt16("0100", 16);
                // 32 registers is twice the 16 that InfomationThread reads from the same address,
                // so this page lists sixteen values.
                ushort NumberOfPoints = 32;
                double[] dMeterData = new double[NumberOfPoints / 2];
                ushort[] WriteData = new ushort[1];
                try {
                    //讀取holding register的值
                    WriteData[0] = NumberOfPoints;
                    ushort[] ReadData = API.nModbus(Parameter.Meter_Station, 3, add, WriteData);
                    // The loop runs to the requested count rather than ReadData.Length, so a reply
                    // with fewer than 32 registers raises an index exception that the catch below
                    // logs.
                    for(int i = 0; i < NumberOfPoints; i += 2) {
                        dMeterData[i / 2] = API.UShort2Float(ReadData[i + 1], ReadData[i]);
                    }
                } catch(Exception e) {
                    // Only the register read sits in this try; a failure ends the tick with the
                    // stored rows untouched.
                    API.Log("Get V fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
                try {
                    // Hides the PCPO labels, which only the summary page shows.
                    PCPOFunction(true);
                    // The rows are built once, on the first successful tick; later ticks only
                    // overwrite value, so name, description, unit and register text are looked up
                    // just once.
                    if(Parameter.VoltageDV == null) {
                        Parameter.VoltageDV = new DataView[dMeterData.Length];
                        for(int i = 0; i < Parameter.VoltageDV.Length; i++) {
                            // GetPara is queried with the row's first register address and
                            // selectors 1, 2 and 3 for name, description and unit. reg lists the
                            // pair in upper-case hex without leading zeros: for i = 5, add + 10 is
                            // 0x10A, giving "10AH, 10BH".
                            Parameter.VoltageDV[i] = new DataView() { index = i + 1, name = API.GetPara(add + i * 2, 1), description = API.GetPara(add + i * 2, 2), value = dMeterData[i], unit = API.GetPara(add + i * 2, 3), reg = Convert.ToString(add + i * 2, 16).ToUpper() + "H, " + Convert.ToString(add + i * 2 + 1, 16).ToUpper() + "H" };
                        }
                    } else {
                        for(int i = 0; i < Parameter.VoltageDV.Length; i++) {
                            // Null rows are skipped; the value index always matches the row index.
                            if(Parameter.VoltageDV[i] != null)
                                Parameter.VoltageDV[i].value = dMeterData[i];
                        }
                    }
                    // The grid is refreshed only while visible; the stored values are updated
                    // either way.
                    if(dataGridView1.Visible) UpdateDataGridView(Parameter.VoltageDV);

                    Parameter.DVUpdate = false;
                } catch(Exception e) {
                    API.Log("Get V fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
            }
        }
        /// <summary>
        /// Same flow as btnVoltage_Click for the current page, with CurrentThread as the timer
        /// callback and the current sheet names for imported data.
        /// </summary>
        private void btnCurrent_Click(object sender, System.EventArgs e) {
            if(First_Choice_Meter) return;
            Parameter.NowPage = "Current";
            string title = "";
            if(Parameter.iLanguage == (int)MENU_LANGUAGE.ENGLISH_LANGUAGE) {
                title = "Current";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.TW_LANGUAGE) {
                title = "電流";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.CH_LANGUAGE) {
                title = "电流";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.JAPAN_LANGUAGE) {
                title = "電流";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.THAI_LANGUAGE) {
                title = "กระแสไฟฟ้า";
            }
            if(Parameter.ImportMode == 0) {
                DisplayChange(2, title);
                if(Parameter.Meter_Connection) {
                    Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(CurrentThread), null, 1000, 3000);
                } else {
                    if(!Parameter.FirstConnection) {
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(CurrentThread), null, 1000, 3000);
                    }
                }
            } else if(Parameter.ImportMode == 1) {
                this.dataGridView1.DataSource = null;
                DisplayChange(2, title);
                this.dataGridView1.Columns.Clear();
                for(int i = 0; i < DataFromExcel_data.Tables.Count; i++) {
                    if(DataFromExcel_data.Tables[i].TableName == "Current" || DataFromExcel_data.Tables[i].TableName == "電流" || DataFromExcel_data.Tables[i].TableName == "电流") {
                        dataGridView1.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Reads 18 registers from 0x0120, nine floats covering 0x0120 to 0x0131, into
        /// Parameter.CurrentDV; otherwise it follows the same steps as VoltageThread.
        /// </summary>
        public void CurrentThread(object state) {
            if(Parameter.PressDisconnection) {
                Parameter.Meter_Connection = false;
            } else {
                if(((Parameter.PressDisconnection == false) && (Parameter.ReadHoldingRegisters_failed))) {
                    Parameter.Meter_Connection = false;
                }
                if(Parameter.ConnectModeCOM) {
                    if(Parameter.FirstConnection) { if(!Parameter.Meter_Connection) { return; } }
                } else { if(Parameter.FirstConnection) { Parameter.Meter_Connection = false; return; } }
                if(Parameter.DVUpdate) { return; }
                Parameter.DVUpdate = true;
                ushort add = Convert.ToUInt16("0120", 16);
                // 18 registers end at 0x0131, just before 0x0132 where the power factor block
                // begins.
                ushort NumberOfPoints = 18;
                double[] dMeterData = new double[NumberOfPoints / 2];
                ushort[] WriteData = new ushort[1];
                try {
                    //讀取holding register的值
                    WriteData[0] = NumberOfPoints;
                    ushort[] ReadData = API.nModbus(Parameter.Meter_Station, 3, add, WriteData);
                    for(int i = 0; i < NumberOfPoints; i += 2) {
                        dMeterData[i / 2] = API.UShort2Float(ReadData[i + 1], ReadData[i]);
                    }
                } catch(Exception e) {
                    API.Log("Get CurrentThread fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
                try {
                    PCPOFunction(true);
                    if(Parameter.CurrentDV == null) {
                        Parameter.CurrentDV = new DataView[dMeterData.Length];
                        for(int i = 0; i < Parameter.CurrentDV.Length; i++) {
                            // Each row is labelled by its own address: the fourth row, i = 3, is
                            // looked up at 0x126 and shown as "126H, 127H".
                            Parameter.CurrentDV[i] = new DataView() { index = i + 1, name = API.GetPara(add + i * 2, 1), description = API.GetPara(add + i * 2, 2), value = dMeterData[i], unit = API.GetPara(add + i * 2, 3), reg = Convert.ToString(add + i * 2, 16).ToUpper() + "H, " + Convert.ToString(add + i * 2 + 1, 16).ToUpper() + "H" };
                        }
                    } else {
                        for(int i = 0; i < Parameter.CurrentDV.Length; i++) {
                            if(Parameter.CurrentDV[i] != null)
                                Parameter.CurrentDV[i].value = dMeterData[i];
                        }
                    }
                    if(dataGridView1.Visible) UpdateDataGridView(Parameter.CurrentDV);
                    Parameter.DVUpdate = false;
                } catch(Exception e) {
                    API.Log("Get CurrentThread fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
            }
        }
        /// <summary>
        /// Same flow for the power factor page; the English title is "Power Factor and Frequency",
        /// while the imported sheet is looked up as "Power Factor".
        /// </summary>
        private void btnPowerFactor_Click(object sender, System.EventArgs e) {
            if(First_Choice_Meter) return;
            Parameter.NowPage = "Power Factor";
            string title = "";
            if(Parameter.iLanguage == (int)MENU_LANGUAGE.ENGLISH_LANGUAGE) {
                title = "Power Factor and Frequency";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.TW_LANGUAGE) {
                title = "功率因數";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.CH_LANGUAGE) {
                title = "功率因数";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.JAPAN_LANGUAGE) {
                title = "力率";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.THAI_LANGUAGE) {
                title = "พาวเวอร์แฟกเตอร์";
            }
            if(Parameter.ImportMode == 0) {
                DisplayChange(2, title);
                if(Parameter.Meter_Connection) {
                    Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(PowerFactorThread), null, 1000, 3000);
                } else {
                    if(!Parameter.FirstConnection) {
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(PowerFactorThread), null, 1000, 3000);
                    }
                }
            } else if(Parameter.ImportMode == 1) {
                this.dataGridView1.DataSource = null;
                DisplayChange(2, title);
                this.dataGridView1.Columns.Clear();
                for(int i = 0; i < DataFromExcel_data.Tables.Count; i++) {
                    if(DataFromExcel_data.Tables[i].TableName == "Power Factor" || DataFromExcel_data.Tables[i].TableName == "功率因數" || DataFromExcel_data.Tables[i].TableName == "功率因数") {
                        dataGridView1.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Reads 18 registers from 0x0132 as nine floats into Parameter.PowerFactorDV;
        /// InfomationThread reads only the first eight of these registers for its four power factor
        /// fields.
        /// </summary>
        public void PowerFactorThread(object state) {
            if(Parameter.PressDisconnection) {
                Parameter.Meter_Connection = false;
            } else {
                if(((Parameter.PressDisconnection == false) && (Parameter.ReadHoldingRegisters_failed))) {
                    Parameter.Meter_Connection = false;
                }
                if(Parameter.ConnectModeCOM) {
                    if(Parameter.FirstConnection) { if(!Parameter.Meter_Connection) { return; } }
                } else { if(Parameter.FirstConnection) { Parameter.Meter_Connection = false; return; } }
                if(Parameter.DVUpdate) { return; }
                Parameter.DVUpdate = true;
                ushort add = Convert.ToUInt16("0132", 16);
                ushort NumberOfPoints = 18;
                double[] dMeterData = new double[NumberOfPoints / 2];
                ushort[] WriteData = new ushort[1];
                try {
                    //讀取holding register的值
                    WriteData[0] = NumberOfPoints;
                    ushort[] ReadData = API.nModbus(Parameter.Meter_Station, 3, add, WriteData);
                    for(int i = 0; i < NumberOfPoints; i += 2) {
                        dMeterData[i / 2] = API.UShort2Float(ReadData[i + 1], ReadData[i]);
                    }
                } catch(Exception e) {
                    API.Log("Get PowerFactorDV fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
                try {
                    PCPOFunction(true);
                    if(Parameter.PowerFactorDV == null) {
                        Parameter.PowerFactorDV = new DataView[dMeterData.Length];
                        for(int i = 0; i < Parameter.PowerFactorDV.Length; i++) {
                            Parameter.PowerFactorDV[i] = new DataView() { index = i + 1, name = API.GetPara(add + i * 2, 1), description = API.GetPara(add + i * 2, 2), value = dMeterData[i], unit = API.GetPara(add + i * 2, 3), reg = Convert.ToString(add + i * 2, 16).ToUpper() + "H, " + Convert.ToString(add + i * 2 + 1, 16).ToUpper() + "H" };
                        }
                    } else {
                        for(int i = 0; i < Parameter.PowerFactorDV.Length; i++) {
                            if(Parameter.PowerFactorDV[i] != null)
                                Parameter.PowerFactorDV[i].value = dMeterData[i];
                        }
                    }
                    if(dataGridView1.Visible) UpdateDataGridView(Parameter.PowerFactorDV);
                    Parameter.DVUpdate = false;
                } catch(Exception e) {
                    API.Log("Get PowerFactorDV fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
            }
        }
        /// <summary>
        /// Same flow for the power page; the imported sheet is matched by "Power" or "功率", the
        /// latter covering both Chinese titles.
        /// </summary>
        private void btnPower_Click(object sender, System.EventArgs e) {
            if(First_Choice_Meter) return;
            Parameter.NowPage = "Power";
            string title = "";
            if(Parameter.iLanguage == (int)MENU_LANGUAGE.ENGLISH_LANGUAGE) {
                title = "Power";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.TW_LANGUAGE) {
                title = "功率";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.CH_LANGUAGE) {
                title = "功率";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.JAPAN_LANGUAGE) {
                title = "パワー";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.THAI_LANGUAGE) {
                title = "กำลังไฟฟ้า";
            }
            if(Parameter.ImportMode == 0) {
                DisplayChange(2, title);
                if(Parameter.Meter_Connection) {
                    Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(PowerThread), null, 1000, 3000);
                } else {
                    if(!Parameter.FirstConnection) {
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(PowerThread), null, 1000, 3000);
                    }
                }
            } else if(Parameter.ImportMode == 1) {
                this.dataGridView1.DataSource = null;
                DisplayChange(2, title);
                this.dataGridView1.Columns.Clear();
                for(int i = 0; i < DataFromExcel_data.Tables.Count; i++) {
                    if(DataFromExcel_data.Tables[i].TableName == "Power" || DataFromExcel_data.Tables[i].TableName == "功率") {
                        dataGridView1.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Reads 24 registers from 0x0144, twelve floats, into Parameter.PowerDV; it is the same
        /// block InfomationThread reads for its power fields, decoded the same way.
        /// </summary>
        public void PowerThread(object state) {
            if(Parameter.PressDisconnection) {
                Parameter.Meter_Connection = false;
            } else {
                if(((Parameter.PressDisconnection == false) && (Parameter.ReadHoldingRegisters_failed))) {
                    Parameter.Meter_Connection = false;
                }
                if(Parameter.ConnectModeCOM) {
                    if(Parameter.FirstConnection) { if(!Parameter.Meter_Connection) { return; } }
                } else { if(Parameter.FirstConnection) { Parameter.Meter_Connection = false; return; } }
                if(Parameter.DVUpdate) { return; }
                Parameter.DVUpdate = true;
                ushort add = Convert.ToUInt16("0144", 16);
                ushort NumberOfPoints = 24;
                double[] dMeterData = new double[NumberOfPoints / 2];
                ushort[] WriteData = new ushort[1];
                try {
                    //讀取holding register的值
                    WriteData[0] = NumberOfPoints;
                    ushort[] ReadData = API.nModbus(Parameter.Meter_Station, 3, add, WriteData);
                    for(int i = 0; i < NumberOfPoints; i += 2) {
                        dMeterData[i / 2] = API.UShort2Float(ReadData[i + 1], ReadData[i]);
                    }
                } catch(Exception e) {
                    API.Log("Get PowerDV fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
                try {
                    PCPOFunction(true);
                    if(Parameter.PowerDV == null) {
                        Parameter.PowerDV = new DataView[dMeterData.Length];
                        for(int i = 0; i < Parameter.PowerDV.Length; i++) {
                            Parameter.PowerDV[i] = new DataView() { index = i + 1, name = API.GetPara(add + i * 2, 1), description = API.GetPara(add + i * 2, 2), value = dMeterData[i], unit = API.GetPara(add + i * 2, 3), reg = Convert.ToString(add + i * 2, 16).ToUpper() + "H, " + Convert.ToString(add + i * 2 + 1, 16).ToUpper() + "H" };
                        }
                    } else {
                        for(int i = 0; i < Parameter.PowerDV.Length; i++) {
                            if(Parameter.PowerDV[i] != null)
                                Parameter.PowerDV[i].value = dMeterData[i];
                        }
                    }
                    if(dataGridView1.Visible) UpdateDataGridView(Parameter.PowerDV);
                    Parameter.DVUpdate = false;
                } catch(Exception e) {
                    API.Log("Get PowerDV fail. " + e.Message);
                    Parameter.DVUpdate = false; return;
                }
            }
        }
        /// <summary>
        /// Same flow for the energy page, with EnergyThread as the timer callback.
        /// </summary>
        private void btnEnergy_Click(object sender, System.EventArgs e) {
            if(First_Choice_Meter) return;
            Parameter.NowPage = "Energy";
            string title = "";
            if(Parameter.iLanguage == (int)MENU_LANGUAGE.ENGLISH_LANGUAGE) {
                title = "Energy";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.TW_LANGUAGE) {
                title = "電能";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.CH_LANGUAGE) {
                title = "电能";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.JAPAN_LANGUAGE) {
                title = "電量";
            } else if(Parameter.iLanguage == (int)MENU_LANGUAGE.THAI_LANGUAGE) {
                title = "พลังงาน";
            }
            if(Parameter.ImportMode == 0) {
                DisplayChange(2, title);
                if(Parameter.Meter_Connection) {
                    Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(EnergyThread), null, 1000, 3000);
                } else {
                    if(!Parameter.FirstConnection) {
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(EnergyThread), null, 1000, 3000);
                    }
                }
            } else if(Parameter.ImportMode == 1) {
                this.dataGridView1.DataSource = null;
                DisplayChange(2, title);
                this.dataGridView1.Columns.Clear();
                for(int i = 0; i < DataFromExcel_data.Tables.Count; i++) {
                    // Sheet names are compared regardless of the UI language, so the Japanese and
                    // Thai titles play no part in finding the imported sheet.
                    if(DataFromExcel_data.Tables[i].TableName == "Energy" || DataFromExcel_data.Tables[i].TableName == "電能" || DataFromExcel_data.Tables[i].TableName == "电能") {
                        dataGridView1.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }
    }
}
