/*
 * Handles several form actions: stopping the data-log writer, writing the energy-saving registers,
 * reading one alarm's settings into the editor, and moving meter data to and from Excel. Meter
 * access goes through API.nModbus, with function code 3 for reads (word count passed in
 * wr_Data[0]) and 6 for single-register writes. Export stops Parameter.InformationTimer and clears
 * the four grids. It then walks the visible, enabled buttons in groupBox1, refreshes each page's
 * Parameter.*DV or string list, and writes it into one workbook. Import only fills
 * DataFromExcel_data and sets Parameter.ImportMode. User messages are chosen by
 * Parameter.iLanguage: 4, 5 and 6 everywhere, plus 7 and 8 outside btnStopSave_Click; any other
 * value shows none of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Holds the last DataSet that READExcel returned from a successful import; a failed import
        /// leaves it unchanged.
        /// </summary>
        DataSet DataFromExcel_data = null;
        /// <summary>
        /// Excel interop handles used by the export. The save and cleanup at the end of
        /// ExportExcelNormalToolStripMenuItem_Click read excelApp and wBook, not the workbook local
        /// that createOrCloseExcel returns. Both paths set all four handles back to null.
        /// </summary>
        Excel.Application excelApp = default(Excel.Application);
        Excel._Workbook wBook = default(Excel._Workbook);
        Excel._Worksheet wSheet = default(Excel._Worksheet);
        Excel.Range wRange = default(Excel.Range);

        /// <summary>
        /// Export sets IsNormalProcess to true and IsSettingProcess to false before any page is
        /// written.
        /// </summary>
        public bool IsSettingProcess = false;
        public bool IsNormalProcess = false;
        /// <summary>
        /// Number of visible, enabled buttons in groupBox1, counted at the start of an export. It
        /// is set back to 0 only after a successful save.
        /// </summary>
        public int totalPage = 0;
        /// <summary>
        /// Stops the background data-log save and restores the controls that were locked while it
        /// ran. The steps in the try run in order, and any exception skips the rest of them
        /// silently. For example, if Interrupt throws, the log writer is neither closed nor
        /// disposed. The finally part always runs, so the message, the reset of bStopSave and the
        /// re-enabling happen even then.
        /// </summary>
        private void btnStopSave_Click(object sender, EventArgs e)
        {
            try
            {
                // bStopSave stays true only until the finally block sets it back to false, after
                // the message box has been closed.
                Parameter.bStopSave = true;
                btnSaveDataLog.Visible = true;
                btnStopSave.Visible = false;
                Parameter.DataLog_error = false;
                // Interrupt wakes the thread if it is blocked in a wait or sleep; Abort then
                // raises ThreadAbortException in it. This happens before sw_DataLog is closed
                // below.
                Parameter.ThreadSaveDataLog.Interrupt();
                Parameter.ThreadSaveDataLog.Abort();
                // The writer is closed only after the thread has been told to stop.
                Parameter.sw_DataLog.Close();
                Parameter.sw_DataLog.Dispose();
            }
            catch (Exception)
            { }
            finally
            {
                // Only languages 4, 5 and 6 have a message here; for 7, 8 or any other value no
                // box is shown, but the cleanup below still runs.
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Data saving stopped!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("已按下停止儲存資料", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("已按下停止储存资料", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Re-enables the group boxes and the menu whether or not the stop steps above
                // succeeded.
                Parameter.bStopSave = false;
                this.groupBox1.Enabled = true;
                this.grpDataLogInterval.Enabled = true;
                this.grpDataStoreSetting.Enabled = true;
                this.menuStrip1.Enabled = true;
            }
        }
        private void settingExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void settingImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Writes two energy-saving registers from the radio button and check box: 0x586 gets 0 for
        /// the normal option and 1 otherwise, and 0x587 gets 1 when the check box is checked. Does
        /// nothing when no meter is connected. The two writes are separate function-6 calls, so if
        /// the first one throws, the second is never sent.
        /// </summary>
        private void btnEnergySavingSet_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
                return;
            // Clears any red failure colour left by an earlier attempt before writing again.
            this.grpEnergySaving.BackColor = Color.WhiteSmoke;
            // WriteCommand stays true for the length of the writes and is cleared in finally on
            // both success and failure.
            Parameter.WriteCommand = true;
            this.grpEnergySaving.Enabled = false;
            ushort[] wr_Data = new ushort[1];
            try
            {
                // "586" parsed in base 16 gives register 0x586 (1414). The post-increment on the
                // next call does not matter, because addr is set again from "587" before its
                // second use.
                ushort addr = Convert.ToUInt16("586", 16);
                if (this.rdoESNormal_value.Checked)
                    wr_Data[0] = 0;
                else
                    wr_Data[0] = 1;
                // Function code 6 writes the single word in wr_Data[0] to addr.
                API.nModbus(Parameter.Meter_Station, 6, addr++, wr_Data);
                // The same one-word buffer is reused, so its value must be set again before the
                // second write.
                addr = Convert.ToUInt16("587", 16);
                if (this.chkEnergySaving_value.Checked)
                    wr_Data[0] = 1;
                else
                    wr_Data[0] = 0;
                // LastStatus and the success message are reached only if both writes return
                // without throwing.
                API.nModbus(Parameter.Meter_Station, 6, addr++, wr_Data);
                Parameter.LastStatus = "Set Energy Saving Success!";
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Energy Saving Success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定節能成功!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定节能成功!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("エネルギー節約の成功を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าความสำเร็จในการประหยัดพลังงาน", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                API.Log("Set Energy Saving fail. " + ex.Message);
                // A failed write leaves the group red until the next attempt resets it to
                // WhiteSmoke.
                this.grpEnergySaving.BackColor = Color.Red;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Set Energy Saving fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("設定節能失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("设定节能失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("エネルギー節約の失敗を設定する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("ตั้งค่าความล้มเหลวในการประหยัดพลังงาน", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs after success or failure, so the group is always usable again.
                Parameter.WriteCommand = false;
                this.grpEnergySaving.Enabled = true;
            }
        }
        /// <summary>
        /// Loads the alarm chosen in cboAlarmType1_value into the editor controls. Index 0 or less
        /// disables all editors without reading. Each alarm occupies 7 registers, starting at 31.
        /// </summary>
        private void cbBAlarmType_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
                return;
            // SelectedIndex is -1 when nothing is selected, and that case also takes this branch.
            if (cboAlarmType1_value.SelectedIndex <= 0)
            {
                this.chkAlarmEnable_value.Enabled = false;
                this.nudPickup_value.Enabled = false;
                this.nudUpperTimeDelay_value.Enabled = false;
                this.nudDropout_value.Enabled = false;
                this.nudLowerTimeDelay_value.Enabled = false;
            }
            else
            {
                // Start register = (index − 1) × 7 + 31. The hex string round trip returns the
                // same number, so index 2 gives 38 ("26" in base 16, which is 38 again), and index
                // 28 gives 27 × 7 + 31 = 220.
                ushort AddressS = Convert.ToUInt16(Convert.ToString((cboAlarmType1_value.SelectedIndex - 1) * 7 + 31, 16), 16);
                ushort num_ofData = 7;
                // For indexes above 27 only the first word, the enable flag, is read.
                if (cboAlarmType1_value.SelectedIndex > 27)
                    num_ofData = 1;
                ushort[] wr_Data = new ushort[1];
                try
                {
                    wr_Data[0] = num_ofData;
                    // Function code 3 with wr_Data[0] as the count returns num_ofData words,
                    // starting at AddressS.
                    ushort[] alarmData = API.nModbus(Parameter.Meter_Station, 3, AddressS, wr_Data);
                    int index = 0;
                    // Here the enable box is checked when the first word is 0. The handler below
                    // checks it when that word is non-zero.
                    this.chkAlarmEnable_value.Checked = alarmData[index++] == 0;
                    if (cboAlarmType1_value.SelectedIndex < 28)
                    {
                        // Block layout: word 0 enable, words 1–2 pickup float, word 3 upper delay,
                        // words 4–5 dropout float, word 6 lower delay. Arguments are evaluated
                        // left to right, so the words are passed in order, as alarmData[1] then
                        // alarmData[2].
                        this.nudPickup_value.Value = Convert.ToDecimal(API.UShort2Float(alarmData[index++], alarmData[index++]));
                        this.nudUpperTimeDelay_value.Value = Convert.ToDecimal(alarmData[index++]);
                        this.nudDropout_value.Value = Convert.ToDecimal(API.UShort2Float(alarmData[index++], alarmData[index++]));
                        this.nudLowerTimeDelay_value.Value = Convert.ToDecimal(alarmData[index++]);
                        this.chkAlarmEnable_value.Enabled = true;
                        this.nudPickup_value.Enabled = true;
                        this.nudUpperTimeDelay_value.Enabled = true;
                        this.nudDropout_value.Enabled = true;
                        this.nudLowerTimeDelay_value.Enabled = true;
                    }
                    else
                    {
                        this.chkAlarmEnable_value.Enabled = true;
                        this.nudPickup_value.Enabled = false;
                        this.nudUpperTimeDelay_value.Enabled = false;
                        this.nudDropout_value.Enabled = false;
                        this.nudLowerTimeDelay_value.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    API.Log("Get AlarmType information fail. " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Loads the alarm chosen in cboAlarmType_value into the editor through a fixed table of
        /// start registers, and reads the same 7-word block for every index. It stops
        /// Parameter.InformationTimer during the read so the periodic SystemSettingThread callback
        /// does not run at the same time. The delay editors stay disabled here.
        /// </summary>
        private void cbBAlarmType_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
                return;
            if (cboAlarmType_value.SelectedIndex <= 0)
            {
                this.chkAlarmEnable_value.Enabled = false;
                this.nudPickup_value.Enabled = false;
                this.nudUpperTimeDelay_value.Enabled = false;
                this.nudDropout_value.Enabled = false;
                this.nudLowerTimeDelay_value.Enabled = false;
            }
            else
            {
                // Change(-1, -1) stops the timer without disposing it; the catch below restarts it
                // with Change(1000, 3000).
                if (Parameter.InformationTimer != null)
                    Parameter.InformationTimer.Change(-1, -1);
                // Indexes 1–10 map to start registers 31, 52, 59, 66, 73, 94, 101, 108, 171 and
                // 178. Any other index leaves AddressS at 0. Each hex string round trip gives back
                // the same decimal number.
                ushort AddressS = 0;
                if (cboAlarmType_value.SelectedIndex == 1)
                    AddressS = Convert.ToUInt16(Convert.ToString(31, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 2)
                    AddressS = Convert.ToUInt16(Convert.ToString(52, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 3)
                    AddressS = Convert.ToUInt16(Convert.ToString(59, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 4)
                    AddressS = Convert.ToUInt16(Convert.ToString(66, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 5)
                    AddressS = Convert.ToUInt16(Convert.ToString(73, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 6)
                    AddressS = Convert.ToUInt16(Convert.ToString(94, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 7)
                    AddressS = Convert.ToUInt16(Convert.ToString(101, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 8)
                    AddressS = Convert.ToUInt16(Convert.ToString(108, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 9)
                    AddressS = Convert.ToUInt16(Convert.ToString(171, 16), 16);
                else if (cboAlarmType_value.SelectedIndex == 10)
                    AddressS = Convert.ToUInt16(Convert.ToString(178, 16), 16);
                // Always 7 words: enable flag, two-word pickup, upper delay, two-word dropout and
                // lower delay.
                ushort num_ofData = 7;
                ushort[] wr_Data = new ushort[1];
                try
                {
                    wr_Data[0] = num_ofData;
                    ushort[] alarmData = API.nModbus(Parameter.Meter_Station, 3, AddressS, wr_Data);
                    int index = 0;
                    // Here a non-zero first word means the alarm is enabled.
                    this.chkAlarmEnable_value.Checked = alarmData[index++] != 0;
                    if (cboAlarmType_value.SelectedIndex < 28)
                    {
                        // The floats are stored low word first, as btnAlarmSet_Click writes them.
                        this.nudPickup_value.Value = Convert.ToDecimal(API.UShort2FloatReverse(alarmData[index++], alarmData[index++]));
                        // Skips word 3, the upper delay, which this handler does not show; the
                        // second skip below passes over word 6 in the same way.
                        index++;
                        this.nudDropout_value.Value = Convert.ToDecimal(API.UShort2FloatReverse(alarmData[index++], alarmData[index++]));
                        index++;
                        this.chkAlarmEnable_value.Enabled = true;
                        this.nudPickup_value.Enabled = true;
                        this.nudUpperTimeDelay_value.Enabled = false;
                        this.nudDropout_value.Enabled = true;
                        this.nudLowerTimeDelay_value.Enabled = false;
                    }
                    else
                    {
                        this.chkAlarmEnable_value.Enabled = true;
                        this.nudPickup_value.Enabled = false;
                        this.nudUpperTimeDelay_value.Enabled = false;
                        this.nudDropout_value.Enabled = false;
                        this.nudLowerTimeDelay_value.Enabled = false;
                    }
                    // The timer is re-created on the success path (1 s first delay, 3 s period);
                    // if the read throws, the stopped one is started again.
                    Parameter.InformationTimer = new System.Threading.Timer(new System.Threading.TimerCallback(SystemSettingThread), null, 1000, 3000);
                }
                catch (Exception ex)
                {
                    API.Log("Get AlarmType information fail. " + ex.Message);
                    if (Parameter.InformationTimer != null)
                        Parameter.InformationTimer.Change(1000, 3000);
                }
            }
        }
        /// <summary>
        /// Imports an .xlsx file into DataFromExcel_data, but only while no meter is connected.
        /// Cancelling the dialog returns without any change. The "start" message is shown before
        /// READExcel runs, so it appears even for a file that later fails to read.
        /// </summary>
        private void ImportExcelNormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A live connection blocks import, with a warning in the chosen language.
            if (Parameter.Meter_Connection)
            {
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Please disconnect communication with meter first! ", "Warming", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("請先中斷與電表間的連線", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("请先中断与电表间的连线", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("まず、メータとメータの接続を中断してください", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("โปรดหยุดการเชื่อมต่อระหว่างมิเตอร์และมิเตอร์ก่อน", "การเตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // InitialDirectory ".\\" is relative to the process's current directory.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Select file";
                ofd.InitialDirectory = ".\\";
                // The pattern after the bar lets the dialog list only *.xlsx files, whatever the
                // label text says.
                ofd.Filter = "xls files (*.*)|*.xlsx";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("Successful open excel file. Start to import file to DorneVo!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("成功開啟Excel檔案，開始匯入動作!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("成功开启Excel档案，开始汇入动作!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 7)
                    {
                        MessageBox.Show("Excelファイルを正常に開き、インポート操作を開始する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        MessageBox.Show("เปิดไฟล์ Excel อย่างถูกต้องและเริ่มดำเนินการการนำเข้า", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    return;
                }
                // A file that READExcel cannot read leaves the earlier data and mode as they were.
                DataSet data = READExcel(ofd.FileName);
                // This error text is English only, whatever iLanguage is set to.
                if (data == null)
                {
                    MessageBox.Show("Error: Could not read file from disk.");
                    return;
                }
                // ImportMode is set to 1 only after a non-null DataSet has been read, at the same
                // point the data is stored.
                Parameter.ImportMode = 1;
                DataFromExcel_data = data;
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Successful import excel file", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("成功匯入Excel檔案", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("成功汇入Excel档案", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("Excelファイルを正常にインポートしました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("นำเข้าไฟล์ Excel สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Builds one workbook from every visible, enabled page button in groupBox1, in the order
        /// of groupBox1.Controls. Each page's data is refreshed from the meter first. The workbook
        /// is then saved under ExportFile(Data) in the current directory. This requires a live
        /// connection; without one it only shows a warning.
        /// </summary>
        private void ExportExcelNormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Parameter.Meter_Connection)
            {
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Please connect DorneVo with meter first! ", "Warming", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("請先把DorneVo與電表建立連線", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("请先把DorneVo与电表建立连线", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("まずDorneVoをメーターに接続してください", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("โปรดเชื่อมต่อ DorneVo กับมิเตอร์ก่อน", "การเตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // Marks the run as a normal (data) export, not a settings export.
                this.IsNormalProcess = true;
                this.IsSettingProcess = false;
                // Stops the periodic information timer so its callback does not fire while the
                // export polls the meter. This call assumes InformationTimer has already been
                // created.
                Parameter.InformationTimer.Change(-1, -1);
                // All four grids are emptied before the page threads run.
                this.dataGridView1.Rows.Clear();
                this.dataGridView2.Rows.Clear();
                this.dataGridView3.Rows.Clear();
                this.dataGridView4.Rows.Clear();
                // step is 0 for the createOrCloseExcel call and rises by one before each page is
                // written, so pages get steps 1, 2, 3 and so on in button order.
                int step = 0;
                totalPage = 0;
                // totalPage counts every visible, enabled button, while step grows only for names
                // that match a case below. A button with another name is counted here but writes
                // nothing.
                foreach (Button ctrl in groupBox1.Controls.OfType<Button>())
                {
                    if (ctrl.Visible && ctrl.Enabled)
                    {
                        totalPage++;
                    }
                }
                // The workbook returned here is the one passed to every ExportExcel call in the
                // loop.
                Excel._Workbook excelBook = createOrCloseExcel(step);
                // Second pass over the same buttons with the same Visible and Enabled test, so the
                // pages are written in the order they were counted.
                foreach (Button ctrl in groupBox1.Controls.OfType<Button>())
                {
                    if (ctrl.Visible && ctrl.Enabled)
                    {
                        switch (ctrl.Name)
                        {
                            // The information, system setting, advance setting and data log pages
                            // are exported from string lists built by the *_processing methods,
                            // with no retry loop.
                            case "btnInfomation":
                                List<string> infoStrs = this.Infomation_processing();
                                step++;
                                ExportExcel(excelBook, ctrl, step, infoStrs);
                                break;
                            case "btnVoltage":
                                // The read is repeated until the page's rows are built, or until
                                // the connection is lost; the same holds for the loops below.
                                do
                                {
                                    VoltageThread(1);
                                }
                                while (Parameter.VoltageDV == null && Parameter.Meter_Connection);
                                step++;
                                // If the connection was lost before VoltageDV was built, the value
                                // passed here may still be null; the same holds for every DV page
                                // below.
                                ExportExcel(excelBook, ctrl, step, Parameter.VoltageDV);
                                break;
                            case "btnCurrent":
                                do
                                {
                                    CurrentThread(1);
                                }
                                while (Parameter.CurrentDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.CurrentDV);
                                break;
                            case "btnPowerFactor":
                                do
                                {
                                    PowerFactorThread(1);
                                }
                                while (Parameter.PowerFactorDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.PowerFactorDV);
                                break;
                            case "btnPower":
                                do
                                {
                                    PowerThread(1);
                                }
                                while (Parameter.PowerDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.PowerDV);
                                break;
                            case "btnEnergy":
                                do
                                {
                                    EnergyThread(1);
                                }
                                while (Parameter.EnergyDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.EnergyDV);
                                break;
                            case "btnTHD":
                                do
                                {
                                    THDThread(1);
                                }
                                while (Parameter.THDDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.THDDV);
                                break;
                            case "btnDemand":
                                do
                                {
                                    DemandThread(1);
                                }
                                while (Parameter.DemandDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.DemandDV);
                                break;
                            case "btnMaximum":
                                do
                                {
                                    MaxThread(1);
                                }
                                while (Parameter.MaxDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.MaxDV);
                                break;
                            case "btnMinimum":
                                do
                                {
                                    MinThread(1);
                                }
                                while (Parameter.MinDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.MinDV);
                                break;
                            case "btnAlarm":
                                do
                                {
                                    AlarmThread(1);
                                }
                                while (Parameter.AlarmDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.AlarmDV);
                                break;
                            case "btnGroup":
                                do
                                {
                                    GroupThread(1);
                                }
                                while (Parameter.GroupDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.GroupDV);
                                break;
                            case "btnAlarmHistory":
                                do
                                {
                                    AlarmHistoryThread(1);
                                }
                                while (Parameter.AlarmHistoryDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.AlarmHistoryDV);
                                break;
                            case "btnTariff":
                                do
                                {
                                    TariffThread(1);
                                }
                                while (Parameter.TariffDV == null && Parameter.Meter_Connection);
                                step++;
                                ExportExcel(excelBook, ctrl, step, Parameter.TariffDV);
                                break;
                            // Setting pages are exported after any meter-data pages that come
                            // before them in groupBox1.Controls.
                            case "btnSystemSetting":
                                List<string> systemStrs = this.SystemSetting_processing();
                                step++;
                                ExportExcel(excelBook, ctrl, step, systemStrs);
                                break;
                            case "btnAdvanceSetting":
                                List<string> advanceStrs = this.AdvanceSetting_processing();
                                step++;
                                ExportExcel(excelBook, ctrl, step, advanceStrs);
                                break;
                            case "btnDataLog":
                                List<string> dlStrs = this.DataLog_processing();
                                step++;
                                ExportExcel(excelBook, ctrl, step, dlStrs);
                                break;
                            // Buttons with unknown names are skipped and do not advance step.
                            default:
                                break;
                        }
                    }
                }
                // Save and cleanup share one try, so any failure in creating the folder, saving,
                // closing or quitting goes to the catch, which logs it and shows the error.
                try
                {
                    string dir = System.IO.Directory.GetCurrentDirectory();
                    if (!System.IO.Directory.Exists(dir + "\\ExportFile(Data)"))
                        System.IO.Directory.CreateDirectory(dir + "\\ExportFile(Data)");
                    DateTime dt = DateTime.Now;
                    // The "s" format gives yyyy-MM-ddTHH:mm:ss; removing ':' and changing 'T' to
                    // '-' leaves yyyy-MM-dd-HHmmss, and "(Data)" is appended. The name has no
                    // extension.
                    String filenames = dt.ToString("s").Replace(":", "").Replace("T", "-").Trim() + "(Data)";
                    // xlNoChange keeps the workbook's access mode; every other SaveAs argument is
                    // Type.Missing, so Excel's defaults apply.
                    wBook.SaveAs(dir + "\\ExportFile(Data)\\" + filenames, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    wBook.Close(false, Type.Missing, Type.Missing);
                    excelApp.Quit();
                    // Only the Application object goes through ReleaseComObject; the workbook,
                    // sheet and range fields are just set to null.
                    if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
                    wBook = null;
                    wSheet = null;
                    wRange = null;
                    excelApp = null;
                    // Collecting after the references are dropped lets the runtime finalize the
                    // COM wrappers that the nulls above released.
                    GC.Collect();
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("It's successful export file. File path:" + Environment.NewLine + dir + "\\ExportFile(Data)\\", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("匯出成功，檔案儲存路徑：" + Environment.NewLine + dir + "\\ExportFile(Data)\\", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("汇出成功，档案储存路径：" + Environment.NewLine + dir + "\\ExportFile(Data)\\", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 7)
                    {
                        MessageBox.Show("エクスポートの成功、ファイルストレージパス：" + Environment.NewLine + dir + "\\ExportFile(Data)\\", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        MessageBox.Show("การส่งออกที่ประสบความสำเร็จเส้นทางการจัดเก็บไฟล์：" + Environment.NewLine + dir + "\\ExportFile(Data)\\", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Reset only on success; after a failure totalPage keeps its count until the
                    // next export recounts it.
                    this.totalPage = 0;
                }
                catch (Exception ex)
                {
                    // A failed save closes the workbook unsaved and lets Excel go, as a save does.
                    API.Log("Export excel file fail. " + ex.Message);
                    // Each handle is checked for null first, because the failure may have happened
                    // before the workbook or Excel itself existed.
                    if (wBook != null) wBook.Close(false, Type.Missing, Type.Missing);
                    if (excelApp != null) excelApp.Quit();
                    if (excelApp != null && Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
                    wBook = null;
                    wSheet = null;
                    wRange = null;
                    excelApp = null;
                    if (Parameter.iLanguage == 4)
                    {
                        MessageBox.Show("Export excel file fail." + Environment.NewLine + ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 5)
                    {
                        MessageBox.Show("匯出失敗" + Environment.NewLine + ex.Message, "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 6)
                    {
                        MessageBox.Show("汇出失败" + Environment.NewLine + ex.Message, "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 7)
                    {
                        MessageBox.Show("エクスポートに失敗しました" + Environment.NewLine + ex.Message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Parameter.iLanguage == 8)
                    {
                        MessageBox.Show("การส่งออกล้มเหลว" + Environment.NewLine + ex.Message, "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
