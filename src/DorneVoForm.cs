/*
 * Runs the main window of a meter monitoring tool: on load it picks a UI language from the thread
 * culture, shows a connection dialog, loads data and group parameters, and starts a periodic
 * information timer. A PropertyChangeClass instance holds live readings, and text boxes and labels
 * are bound to its properties by name. Four grids are refreshed by Update methods that check
 * InvokeRequired and move onto the UI thread with Invoke. DisplayChange switches the visible
 * panel, records the title in Parameter.LastStatus and stops the information timer, so any caller
 * that wants refreshing must start a new timer afterwards. Buttons start and stop a CSV log
 * through shared Parameter fields.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using DorneVo.Properties;

namespace DorneVo
{    
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Public flag that starts as false; nothing in this class reads or writes it after
        /// construction.
        /// </summary>
        public bool IsCompleteGroupSetting = false;

        ProgressForm prgf = new ProgressForm();
        /// <summary>
        /// Source object for every data binding set up in the constructor; the binding strings name
        /// its properties, so renaming a property there breaks the matching text box or label here.
        /// </summary>
        private PropertyChangeClass PropertyChange = new PropertyChangeClass();
        /// <summary>
        /// Captured once in the constructor and handed to PropertyChange; readonly, so it cannot be
        /// swapped for another context later.
        /// </summary>
        private readonly SynchronizationContext _syncContext = null;
        private System.ComponentModel.IContainer components = null;

        public DorneVoForm()
        {
            // InitializeComponent has to run before SynchronizationContext.Current is read:
            // WinForms installs its UI context when the first control is created, so reading it
            // earlier on a fresh thread can give null.
            InitializeComponent();

            // 1.取得UI執行緒的同步上下文
            _syncContext = SynchronizationContext.Current;
            // 2.設定同步上下文給主執行緒
            PropertyChange.SetSynchronizationContext(_syncContext);


            // Each binding links a control's Text to one PropertyChange property by its exact
            // name. The values are filled in by the PropertyChanged handler at the end of the
            // constructor.
            txtVab_value.DataBindings.Add("Text", PropertyChange, "LineVoltageAb");
            txtVbc_value.DataBindings.Add("Text", PropertyChange, "LineVoltageBc");
            txtVca_value.DataBindings.Add("Text", PropertyChange, "LineVoltageCa");
            txtVLineAverage_value.DataBindings.Add("Text", PropertyChange, "VLine");
            txtVan_value.DataBindings.Add("Text", PropertyChange, "PhaseVoltageAn");
            txtVbn_value.DataBindings.Add("Text", PropertyChange, "PhaseVoltageBn");
            txtVcn_value.DataBindings.Add("Text", PropertyChange, "PhaseVoltageCn");
            txtVPhaseAverage_value.DataBindings.Add("Text", PropertyChange, "VPhase");
            txtIa_value.DataBindings.Add("Text", PropertyChange, "CurrentA");
            txtIb_value.DataBindings.Add("Text", PropertyChange, "CurrentB");
            txtIc_value.DataBindings.Add("Text", PropertyChange, "CurrentC");
            txtIAverage_value.DataBindings.Add("Text", PropertyChange, "Current");
            txtPa_value.DataBindings.Add("Text", PropertyChange, "ActivePowerA");
            txtPb_value.DataBindings.Add("Text", PropertyChange, "ActivePowerB");
            txtPc_value.DataBindings.Add("Text", PropertyChange, "ActivePowerC");
            txtPtotal_value.DataBindings.Add("Text", PropertyChange, "ActivePower");
            txtQa_value.DataBindings.Add("Text", PropertyChange, "ReactivePowerA");
            txtQb_value.DataBindings.Add("Text", PropertyChange, "ReactivePowerB");
            txtQc_value.DataBindings.Add("Text", PropertyChange, "ReactivePowerC");
            txtQtotal_value.DataBindings.Add("Text", PropertyChange, "ReactivePower");
            txtSa_value.DataBindings.Add("Text", PropertyChange, "ApparentPowerA");
            txtSb_value.DataBindings.Add("Text", PropertyChange, "ApparentPowerB");
            txtSc_value.DataBindings.Add("Text", PropertyChange, "ApparentPowerC");
            txtStotal_value.DataBindings.Add("Text", PropertyChange, "ApparentPower");

            // Energy counters come as four related values each: delivered, received, delivered
            // plus received, and delivered minus received.
            txtAEd_value.DataBindings.Add("Text", PropertyChange, "ActiveEnergyDelivered");
            txtAEr_value.DataBindings.Add("Text", PropertyChange, "ActiveEnergyReceived");
            txtAEdpAEr_value.DataBindings.Add("Text", PropertyChange, "ActiveEnergyDeliveredPlusReceived");
            txtAEdmAEr_value.DataBindings.Add("Text", PropertyChange, "ActiveEnergyDeliveredMinusReceived");

            txtREd_value.DataBindings.Add("Text", PropertyChange, "ReactiveEnergyDelivered");
            txtREr_value.DataBindings.Add("Text", PropertyChange, "ReactiveEnergyReceived");
            txtREdpREr_value.DataBindings.Add("Text", PropertyChange, "ReactiveEnergyDeliveredPlusReceived");
            txtREdmREr_value.DataBindings.Add("Text", PropertyChange, "ReactiveEnergyDeliveredMinusReceived");

            txtApEd_value.DataBindings.Add("Text", PropertyChange, "ApparentEnergyDelivered");
            txtApEr_value.DataBindings.Add("Text", PropertyChange, "ApparentEnergyReceived");
            txtApEdpApEr_value.DataBindings.Add("Text", PropertyChange, "ApparentEnergyDeliveredPlusReceived");
            txtApEdmApEr_value.DataBindings.Add("Text", PropertyChange, "ApparentEnergyDeliveredMinusReceived");

            // Total harmonic distortion per phase, followed by an overall value; the current total
            // is bound to the property THDI rather than a CurrentThd name.
            txtTHDVa_value.DataBindings.Add("Text", PropertyChange, "VoltageThdA");
            txtTHDVb_value.DataBindings.Add("Text", PropertyChange, "VoltageThdB");
            txtTHDVc_value.DataBindings.Add("Text", PropertyChange, "VoltageThdC");
            txtTHDVtotal_value.DataBindings.Add("Text", PropertyChange, "VoltageThd");

            txtTHDIa_value.DataBindings.Add("Text", PropertyChange, "CurrentThdA");
            txtTHDIb_value.DataBindings.Add("Text", PropertyChange, "CurrentThdB");
            txtTHDIc_value.DataBindings.Add("Text", PropertyChange, "CurrentThdC");
            txtTHDItotal_value.DataBindings.Add("Text", PropertyChange, "THDI");

            txtPFa_value.DataBindings.Add("Text", PropertyChange, "PowerFactorA");
            txtPFb_value.DataBindings.Add("Text", PropertyChange, "PowerFactorB");
            txtPFc_value.DataBindings.Add("Text", PropertyChange, "PowerFactorC");
            txtPFtotal_value.DataBindings.Add("Text", PropertyChange, "PowerFactor");

            // Labels, not text boxes, show the energy summary values; NEST and NESV are bound
            // under those names as they stand.
            lblSaveEnergyModeTime_value.DataBindings.Add("Text", PropertyChange, "EnergySummaryTotal");
            lblSaveEnergyModeAccumulate_value.DataBindings.Add("Text", PropertyChange, "EnergySummaryValue");
            lblNonSaveEnergyModeTime_value.DataBindings.Add("Text", PropertyChange, "NEST");
            lblNonEnergySavingModeAccumulate_value.DataBindings.Add("Text", PropertyChange, "NESV");
            // Mono's bindings do not listen to INotifyPropertyChanged, so each change is read into
            // the controls bound to it.
            PropertyChange.PropertyChanged += (o, e) => ReadBoundValues(this, e.PropertyName);

        }

        /// <summary>
        /// The language is chosen by an exact match on the IETF tag. For example, en-GB or zh-HK
        /// match none of the three branches and fall through to English with code 4.
        /// </summary>
        private void DorneVoForm_Load(object sender, EventArgs e)
        {
            //20220628
            if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag.Equals("en-US")) 
            {
                // Parameter.iLanguage is the language code that every title and message branch in
                // this class switches on; this method only ever sets 4, 5 or 6.
                Parameter.iLanguage = 4;

                this.englishToolStripMenuItem.Checked = true;
                this.chineseTToolStripMenuItem.Checked = false;
                this.chineseSToolStripMenuItem.Checked = false;
                this.englishToolStripMenuItem.Text = "English";
                this.chineseTToolStripMenuItem.Text = "Chinese (Traditional)";
                this.chineseSToolStripMenuItem.Text = "Chinese (Simplified)";
                this.ProcessNormalToolStripMenuItem.Text = "Process Data (Normal)";
                this.ImportExcelNormalToolStripMenuItem.Text = "Import Excel";
                this.ExportExcelNormalToolStripMenuItem.Text = "Export Excel";
                this.ProcessSettingToolStripMenuItem.Text = "Process Data (Setting)";
                this.ImportExcelSettingToolStripMenuItem.Text = "Import Excel";
                this.ExportExcelSettingToolStripMenuItem.Text = "Export Excel";
            }
            else if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag.Equals("zh-TW"))
            {
                Parameter.iLanguage = 5;

                this.englishToolStripMenuItem.Checked = false;
                this.chineseTToolStripMenuItem.Checked = true;
                this.chineseSToolStripMenuItem.Checked = false;
                this.englishToolStripMenuItem.Text = "英文";
                this.chineseTToolStripMenuItem.Text = "繁體中文";
                this.chineseSToolStripMenuItem.Text = "簡體中文";
                this.ProcessNormalToolStripMenuItem.Text = "資料處理(一般)";
                this.ImportExcelNormalToolStripMenuItem.Text = "匯入Excel";
                this.ExportExcelNormalToolStripMenuItem.Text = "匯出Excel";
                this.ProcessSettingToolStripMenuItem.Text = "資料處理(設定)";
                this.ImportExcelSettingToolStripMenuItem.Text = "匯入Excel";
                this.ExportExcelSettingToolStripMenuItem.Text = "匯出Excel";
            }
            else if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag.Equals("zh-CN"))
            {
                Parameter.iLanguage = 6;

                this.englishToolStripMenuItem.Checked = false;
                this.chineseTToolStripMenuItem.Checked = false;
                this.chineseSToolStripMenuItem.Checked = true;
                this.englishToolStripMenuItem.Text = "英文";
                this.chineseTToolStripMenuItem.Text = "繁体中文";
                this.chineseSToolStripMenuItem.Text = "简体中文";
                this.ProcessNormalToolStripMenuItem.Text = "资料处理(一般)";
                this.ImportExcelNormalToolStripMenuItem.Text = "汇入Excel";
                this.ExportExcelNormalToolStripMenuItem.Text = "汇出Excel";
                this.ProcessSettingToolStripMenuItem.Text = "资料处理(设定)";
                this.ImportExcelSettingToolStripMenuItem.Text = "汇入Excel";
                this.ExportExcelSettingToolStripMenuItem.Text = "汇出Excel";
            }
            else
            {
                Parameter.iLanguage = 4;

                this.englishToolStripMenuItem.Checked = true;
                this.chineseTToolStripMenuItem.Checked = false;
                this.chineseSToolStripMenuItem.Checked = false;
                this.englishToolStripMenuItem.Text = "English";
                this.chineseTToolStripMenuItem.Text = "Chinese (Traditional)";
                this.chineseSToolStripMenuItem.Text = "Chinese (Simplified)";
                this.ProcessNormalToolStripMenuItem.Text = "Process Data (Normal)";
                this.ImportExcelNormalToolStripMenuItem.Text = "Import Excel";
                this.ExportExcelNormalToolStripMenuItem.Text = "Export Excel";
                this.ProcessSettingToolStripMenuItem.Text = "Process Data (Setting)";
                this.ImportExcelSettingToolStripMenuItem.Text = "Import Excel";
                this.ExportExcelSettingToolStripMenuItem.Text = "Export Excel";
            }

            dataGridView1.Dock = DockStyle.Fill;
            dataGridView2.Dock = DockStyle.Fill;
            dataGridView3.Dock = DockStyle.Fill;
            grpInformation.Dock = DockStyle.Fill;
            grpSystemSetting.Dock = DockStyle.Fill;
            grpSystemSetting.Text = "";
            grpAdvanceSetting.Dock = DockStyle.Fill;
            grpAdvanceSetting.Text = "";
            grpDataLog.Dock = DockStyle.Fill;
            grpDataLog.Text = "";
            dataGridView3.Dock = DockStyle.Fill;

            //20211125
            dataGridView4.Dock = DockStyle.Fill;

            // The window title gets the file version of DorneVo.exe in Parameter.root appended,
            // but only when that file exists; otherwise the designer title stays as it is.
            if (System.IO.File.Exists(Parameter.root + "//DorneVo.exe"))
            {
                FileVersionInfo fvInfo = FileVersionInfo.GetVersionInfo(Parameter.root + "//DorneVo.exe");
                this.Text = this.Text + " " + fvInfo.FileVersion;
            }

            // Modal, so Load waits here until the connection dialog closes; the MeterMode check
            // below reads Parameter.MeterMode only after that.
            Connection_Setup.ShowDialog();
            //20230804
            if (Parameter.MeterMode == 0)
                btnTariff.Enabled = true;
            else
                btnTariff.Enabled = false;

            //20220706
            this.ProcessFileToolStripMenuItem.Visible = false;
            // The process-file menu is both hidden and disabled, so it cannot be reached by its
            // shortcut either.
            this.ProcessFileToolStripMenuItem.Enabled = false;

            // Order matters: API.LoadDorneVo runs before the group parameters are loaded, and both
            // finish before the main timer starts.
            API.LoadDorneVo();
            LoadGroupParameter();

            // The main timer starts only after the API and group parameters are loaded, as the
            // comment above requires.
            MainTimer.Enabled = true;

            //20220610
            if (Parameter.iLanguage == 4)
            {
                // DisplayChange(1, ...) opens the Information page. It also stops any existing
                // information timer, which is why the new timer is created after it, below.
                DisplayChange(1, "Information");
            }
            else if (Parameter.iLanguage == 5)
            {
                DisplayChange(1, "資訊");
            }
            else if (Parameter.iLanguage == 6)
            {
                DisplayChange(1, "资讯");
            }
            else if (Parameter.iLanguage == 7)
            {
                DisplayChange(1, "情報");
            }
            else if (Parameter.iLanguage == 8)
            {
                DisplayChange(1, "ข้อมูล");
            }

            // The page name is stored in English whatever the UI language; only the title passed
            // to DisplayChange is translated.
            Parameter.NowPage = "Information";
            // First tick after 1000 ms, then every 3000 ms; InfomationThread runs on a thread pool
            // thread, not the UI thread.
            Parameter.InformationTimer = new System.Threading.Timer(InfomationThread, null, 1000, 3000);
        }

        /// <summary>
        /// Asks for confirmation in the current language. If iLanguage is none of 4 to 8, no dialog
        /// is shown and answer stays No, so the close is cancelled.
        /// </summary>
        private void DorneVoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult answer = DialogResult.No;

            if (Parameter.iLanguage == 4)
            {
                answer = MessageBox.Show("Are you sure to close the DorneVo?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else if (Parameter.iLanguage == 5)
            {
                answer = MessageBox.Show("是否要關閉DorneVo?", "資訊", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else if (Parameter.iLanguage == 6)
            {
                answer = MessageBox.Show("是否要关闭DorneVo?", "资讯", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else if (Parameter.iLanguage == 7)
            {
                answer = MessageBox.Show("DorneVoを無効にしますか？", "情報", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else if (Parameter.iLanguage == 8)
            {
                answer = MessageBox.Show("คุณต้องการปิด DorneVo หรือไม่??", "ข้อมูล", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (answer == DialogResult.Yes)
            {
                // The information timer is halted before Environment.Exit ends the process, so no
                // callback starts while the exit is under way.
                if (Parameter.InformationTimer != null)
                    Parameter.InformationTimer.Change(Timeout.Infinite, Timeout.Infinite);

                // Environment.Exit terminates the whole process at once rather than letting the
                // form close normally, taking every timer and background thread down with it.
                Environment.Exit(Environment.ExitCode);
            }
            else
            {
                // A YesNo box returns only Yes or No, so reaching this branch always cancels the
                // close.
                e.Cancel = (answer == DialogResult.No);
            }
        }

        /// <summary>
        /// Asks for a file name, overwrites that file with a single CSV header line, then starts a
        /// one-second timer that runs API.IVEThread.
        /// </summary>
        private void btnStartVIELog_Click(object sender, EventArgs e)
        {
            int next_time;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Parameter.VIEFilename = saveFileDialog1.FileName;

                // append is false, so an existing file is replaced; the header is written in Big5
                // encoding.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Parameter.VIEFilename, false, Encoding.GetEncoding("Big5")))
                {
                    sw.Write("Date,Time,");
                    sw.Write("Va,Vb,Vc,VavgPhase,Vab,Vbc,Vca,VavgLine,");
                    sw.Write("Ia,Ib,Ic,Iavg,");
                    sw.Write("E+,E-,Q+,Q-");
                    sw.WriteLine("");
                }

                // The stop flag is cleared before the timer is created, so the first tick never
                // sees a stale true from an earlier run.
                Parameter.VIEStop = false;
                btnStopVIE.Enabled = true;
                btnStartVIELog.Enabled = false;

                // Delay to the next whole second. For example, at 10:15:07.250 Millisecond is 250,
                // so the first tick comes 750 ms later at 10:15:08.000 and then every 1000 ms.
                next_time = 1000 - DateTime.Now.Millisecond;

                Parameter.VIETimer = new System.Threading.Timer(API.IVEThread, null, next_time, 1000);
            }
        }

        /// <summary>
        /// Stopping is signalled only through Parameter.VIEStop; this handler leaves
        /// Parameter.VIETimer as it is and only swaps which button is enabled.
        /// </summary>
        private void btnStopVIE_Click(object sender, EventArgs e)
        {
            btnStartVIELog.Enabled = true;
            btnStopVIE.Enabled = false;

            Parameter.VIEStop = true;
        }

        delegate void UpdateDataGridViewCallback(DataView[] DV);
        /// <summary>
        /// Fills dataGridView1 from DV, one row per entry. When the row count differs from
        /// DV.Length, the rows are rebuilt and the fixed columns (index, name, description, unit,
        /// register) are written. Column 3, the value, is refreshed on every call.
        /// </summary>
        public void UpdateDataGridView(DataView[] DV)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (dataGridView1.InvokeRequired)
                {
                    UpdateDataGridViewCallback d = new UpdateDataGridViewCallback(UpdateDataGridView);
                    // Invoke is synchronous: the calling thread waits until the same method has
                    // run again on the UI thread, where InvokeRequired is false.
                    this.Invoke(d, new object[] { DV });
                }
                else
                {
                    //動態新增Row
                    if (dataGridView1.Rows.Count != DV.Length)
                    {
                        dataGridView1.Rows.Clear();
                        dataGridView1.RowCount = DV.Length;

                        for (int i = 0; i < DV.Length; i++)
                        {
                            // A null entry keeps its row but leaves it blank, and the row count
                            // still equals DV.Length, so later calls do not rebuild the grid
                            // because of it.
                            if (DV[i] == null)
                                continue;

                            this.dataGridView1[0, i].Value = DV[i].index;
                            this.dataGridView1[1, i].Value = DV[i].name;
                            this.dataGridView1[2, i].Value = DV[i].description;
                            this.dataGridView1[4, i].Value = DV[i].unit;
                            this.dataGridView1[5, i].Value = DV[i].reg;
                        }
                    }

                    for (int i = 0; i < DV.Length; i++)
                    {
                        if (DV[i] == null)
                            continue;

                        if (double.IsNaN(DV[i].value))
                        {
                            // The colour is compared before it is set, so rows whose state has not
                            // changed get no style assignment.
                            if (dataGridView1.Rows[i].DefaultCellStyle.BackColor != Color.Gray)
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Gray;

                            this.dataGridView1[3, i].Value = "NaN";
                        }
                        else
                        {
                            if (dataGridView1.Rows[i].DefaultCellStyle.BackColor != Color.White)
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.White;

                            // Rounded to three decimals with midpoints away from zero; for
                            // example, 12.34567 shows as 12.346.
                            this.dataGridView1[3, i].Value = Math.Round(DV[i].value, 3, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a null DV, is logged with the method name and
                // swallowed, so a failed refresh leaves the grid as it was.
                API.Log("UpdateDataGridView fail! " + ex.Message);
            }
        }

        delegate void UpdateMaxMinCallback(DataView[] DV);
        /// <summary>
        /// Fills dataGridView2 with maximum or minimum records. The name of the first entry decides
        /// whether the rows are rebuilt; values go in column 5, with date and time in columns 3 and
        /// 4.
        /// </summary>
        public void UpdateDataGridViewMaxMin(DataView[] DV)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (dataGridView2.InvokeRequired)
                {
                    UpdateMaxMinCallback d = new UpdateMaxMinCallback(UpdateDataGridViewMaxMin);
                    this.Invoke(d, new object[] { DV });
                }
                else
                {
                    // Under a Maximum title, rows are cleared and rebuilt when DV[0].name lacks
                    // "Max", and the Minimum branch works the same way with "Min". DV[0] is read
                    // only when the title matches, so an empty DV fails only under those titles,
                    // and the exception is logged below.
                    if ((labelTitle.Text == "Maximum" || labelTitle.Text == "最大值") && !DV[0].name.Contains("Max"))
                    {
                        //動態新增Row
                        dataGridView2.Rows.Clear();
                        dataGridView2.RowCount = DV.Length;

                        for (int i = 0; i < DV.Length; i++)
                        {
                            this.dataGridView2[0, i].Value = DV[i].index;
                            this.dataGridView2[1, i].Value = DV[i].name;
                            this.dataGridView2[2, i].Value = DV[i].description;
                            this.dataGridView2[6, i].Value = DV[i].unit;
                            this.dataGridView2[7, i].Value = DV[i].reg;
                        }
                    }
                    else if ((labelTitle.Text == "Minimum" || labelTitle.Text == "最小值") && !DV[0].name.Contains("Min"))
                    {
                        //動態新增Row
                        dataGridView2.Rows.Clear();
                        dataGridView2.RowCount = DV.Length;

                        for (int i = 0; i < DV.Length; i++)
                        {
                            this.dataGridView2[0, i].Value = DV[i].index;
                            this.dataGridView2[1, i].Value = DV[i].name;
                            this.dataGridView2[2, i].Value = DV[i].description;
                            this.dataGridView2[6, i].Value = DV[i].unit;
                            this.dataGridView2[7, i].Value = DV[i].reg;
                        }
                    }
                    else
                    {
                        //動態新增Row
                        dataGridView2.RowCount = DV.Length;

                        for (int i = 0; i < DV.Length; i++)
                        {
                            this.dataGridView2[0, i].Value = DV[i].index;
                            this.dataGridView2[1, i].Value = DV[i].name;
                            this.dataGridView2[2, i].Value = DV[i].description;
                            this.dataGridView2[6, i].Value = DV[i].unit;
                            this.dataGridView2[7, i].Value = DV[i].reg;
                        }
                    }

                    // Row colour by state: a NaN value or status 65535 gives gray, status 1 red,
                    // status 0 light green, and any other status white. The NaN test comes first,
                    // so a NaN row with status 1 is gray.
                    for (int i = 0; i < DV.Length; i++)
                    {
                        if (double.IsNaN(DV[i].value) || DV[i].status == 65535)
                        {
                            if (dataGridView2.Rows[i].DefaultCellStyle.BackColor != Color.Gray)
                                dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.Gray;
                        }
                        else if (DV[i].status == 1)
                        {
                            if (dataGridView2.Rows[i].DefaultCellStyle.BackColor != Color.Red)
                                dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                        else if (DV[i].status == 0)
                        {
                            if (dataGridView2.Rows[i].DefaultCellStyle.BackColor != Color.LightGreen)
                                dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            if (dataGridView2.Rows[i].DefaultCellStyle.BackColor != Color.White)
                                dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.White;
                        }

                        // Date and time cells are coloured on their own: gray when the text is
                        // null, red when it is exactly "Error". Other values leave the cell style
                        // as it already is.
                        dataGridView2[3, i].Value = DV[i].date;
                        if (DV[i].date == null)
                            dataGridView2.Rows[i].Cells[3].Style.BackColor = Color.Gray;
                        else if (DV[i].date != null && DV[i].date.Equals("Error"))
                            dataGridView2.Rows[i].Cells[3].Style.BackColor = Color.Red;

                        dataGridView2[4, i].Value = DV[i].time;
                        if (DV[i].time == null)
                            dataGridView2.Rows[i].Cells[4].Style.BackColor = Color.Gray;
                        else if (DV[i].time != null && DV[i].time.Equals("Error"))
                            dataGridView2.Rows[i].Cells[4].Style.BackColor = Color.Red;

                        // Stored as a string here, unlike the numeric cells in the other grids;
                        // NaN is shown as the text "NaN".
                        dataGridView2[5, i].Value = double.IsNaN(DV[i].value) ? "NaN" : Math.Round(DV[i].value, 3, MidpointRounding.AwayFromZero).ToString();
                        if (DV[i].value.Equals("Error"))
                            dataGridView2.Rows[i].Cells[5].Style.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                API.Log("UpdateDataGridViewMaxMin fail! " + ex.Message);
            }
        }

        delegate void UpdateGroupCallback(DataView[] DV);
        /// <summary>
        /// Fills dataGridView3, the group view, in the same way as UpdateDataGridView. When the
        /// grid is rebuilt, the GroupSetting combo items are also reloaded from
        /// Parameter.GroupSettingItems.
        /// </summary>
        public void UpdateDataGridViewGroup(DataView[] DV)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (dataGridView3.InvokeRequired)
                {
                    UpdateGroupCallback d = new UpdateGroupCallback(UpdateDataGridViewGroup);
                    this.Invoke(d, new object[] { DV });
                }
                else
                {
                    //動態新增Row
                    if (dataGridView3.Rows.Count != DV.Length)
                    {
                        //更新群組列表
                        // The group-setting combo column is refilled from
                        // Parameter.GroupSettingItems only when the row count changes. Added or
                        // renamed groups appear only after such a rebuild.
                        DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dataGridView3.Columns["GroupSetting"];
                        // The items are loaded before the rows are created, so every new row's
                        // combo cell can take one of the current group names.
                        column.Items.Clear();
                        foreach (GroupItem items in Parameter.GroupSettingItems)
                        {
                            column.Items.Add(items.name);
                        }

                        dataGridView3.Rows.Clear();
                        dataGridView3.RowCount = DV.Length;

                        for (int i = 0; i < DV.Length; i++)
                        {
                            if (DV[i] == null)
                                continue;

                            this.dataGridView3[0, i].Value = DV[i].index;
                            this.dataGridView3[1, i].Value = DV[i].name;
                            this.dataGridView3[2, i].Value = DV[i].description;
                            this.dataGridView3[4, i].Value = DV[i].unit;
                            this.dataGridView3[5, i].Value = DV[i].reg;
                            // Column 6 gets the entry's description on rebuild only, so a value
                            // chosen there later is not overwritten on each refresh.
                            this.dataGridView3[6, i].Value = DV[i].description;
                        }
                    }

                    for (int i = 0; i < DV.Length; i++)
                    {
                        if (DV[i] == null)
                            continue;

                        if (double.IsNaN(DV[i].value))
                        {
                            if (dataGridView3.Rows[i].DefaultCellStyle.BackColor != Color.Gray)
                                dataGridView3.Rows[i].DefaultCellStyle.BackColor = Color.Gray;

                            this.dataGridView3[3, i].Value = "NaN";
                        }
                        else
                        {
                            if (dataGridView3.Rows[i].DefaultCellStyle.BackColor != Color.White)
                                dataGridView3.Rows[i].DefaultCellStyle.BackColor = Color.White;

                            this.dataGridView3[3, i].Value = Math.Round(DV[i].value, 3, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                API.Log("UpdateDataGridViewGroup fail! " + ex.Message);
            }
        }

        //20211125
        public void UpdateDataGridViewAlarmHistory(DataView[] DV)
        {
            try
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (dataGridView4.InvokeRequired)
                {
                    // Reuses UpdateGroupCallback, whose signature matches, instead of declaring a
                    // delegate of its own.
                    UpdateGroupCallback d = new UpdateGroupCallback(UpdateDataGridViewAlarmHistory);
                    this.Invoke(d, new object[] { DV });
                }
                else
                {
                    //動態新增Row
                    if (dataGridView4.Rows.Count != DV.Length)
                    {
                        dataGridView4.Rows.Clear();
                        dataGridView4.RowCount = DV.Length;

                        for (int i = 0; i < DV.Length; i++)
                        {
                            if (DV[i] == null)
                                continue;

                            this.dataGridView4[0, i].Value = DV[i].index;
                            this.dataGridView4[5, i].Value = DV[i].reg;
                        }
                    }

                    for (int i = 0; i < DV.Length; i++)
                    {
                        if (DV[i] == null)
                            continue;

                        this.dataGridView4[1, i].Value = DV[i].description;
                        // There is no NaN check here; Math.Round returns NaN unchanged, so a NaN
                        // value is shown as NaN without a gray row.
                        this.dataGridView4[2, i].Value = Math.Round(DV[i].value, 3, MidpointRounding.AwayFromZero);

                        this.dataGridView4[3, i].Value = DV[i].date;
                        if (DV[i].date != null && DV[i].date.Equals("Error"))
                            dataGridView4.Rows[i].Cells[3].Style.BackColor = Color.Red;

                        this.dataGridView4[4, i].Value = DV[i].time;
                        if (DV[i].time != null && DV[i].time.Equals("Error"))
                            dataGridView4.Rows[i].Cells[4].Style.BackColor = Color.Red;

                        // An empty or null description marks the row as an unused alarm slot,
                        // drawn in gray whatever its value.
                        if (string.IsNullOrEmpty(DV[i].description))
                        {
                            if (dataGridView4.Rows[i].DefaultCellStyle.BackColor != Color.Gray)
                                dataGridView4.Rows[i].DefaultCellStyle.BackColor = Color.Gray;
                        }
                        else
                        {
                            if (dataGridView4.Rows[i].DefaultCellStyle.BackColor != Color.White)
                                dataGridView4.Rows[i].DefaultCellStyle.BackColor = Color.White;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                API.Log("UpdateDataGridViewAlarmHistory fail! " + ex.Message);
            }
        }

        /// <summary>
        /// Switches the visible page. which selects the panel (1 information, 2 to 3 and 6 and 8
        /// the grids, 4 to 5 settings, 7 data log) and title goes to labelTitle. In ImportMode 0
        /// every grid is also emptied; in ImportMode 1 rows are kept so imported data survives a
        /// page change.
        /// </summary>
        private void DisplayChange(int which, string title)
        {
            if (Parameter.ImportMode == 0)
            {
                labelTitle.Text = title;
                grpInformation.Visible = false;
                dataGridView1.Visible = false;
                dataGridView1.Rows.Clear();
                dataGridView2.Visible = false;
                dataGridView2.Rows.Clear();
                dataGridView3.Visible = false;
                dataGridView3.Rows.Clear();
                dataGridView4.Visible = false;
                dataGridView4.Rows.Clear();
                grpSystemSetting.Visible = false;
                grpAdvanceSetting.Visible = false;
                grpDataLog.Visible = false;
                //20210721
                btnSetGroupSetting.Visible = false;
            }
            else if (Parameter.ImportMode == 1)
            {
                // If ImportMode is neither 0 nor 1, neither block runs: labelTitle and the visible
                // panels stay as they were, although LastStatus is still updated.
                labelTitle.Text = title;
                grpInformation.Visible = false;
                dataGridView1.Visible = false;
                dataGridView2.Visible = false;
                dataGridView3.Visible = false;
                dataGridView4.Visible = false;
                grpSystemSetting.Visible = false;
                grpAdvanceSetting.Visible = false;
                grpDataLog.Visible = false;
                //20210721
                btnSetGroupSetting.Visible = false;
            }

            // LastStatus gets the translated title, unlike Parameter.NowPage, which callers set in
            // English.
            Parameter.LastStatus = title;

            // Every page change stops the information timer, so whoever shows the Information page
            // must create a new timer after this call.
            if (Parameter.InformationTimer != null)
                Parameter.InformationTimer.Change(Timeout.Infinite, Timeout.Infinite);

            switch (which)
            {
                case 1:
                    grpInformation.Visible = true;
                    btnGroupExport.Visible = false;
                    btnGroupImport.Visible = false;
                    break;
                case 2:
                    dataGridView1.Visible = true;
                    btnGroupExport.Visible = false;
                    btnGroupImport.Visible = false;
                    break;
                case 3:
                    dataGridView2.Visible = true;
                    btnGroupExport.Visible = false;
                    btnGroupImport.Visible = false;
                    break;
                case 4:
                    grpSystemSetting.Visible = true;
                    btnGroupExport.Visible = false;
                    btnGroupImport.Visible = false;
                    break;
                case 5:
                    grpAdvanceSetting.Visible = true;
                    btnGroupExport.Visible = false;
                    btnGroupImport.Visible = false;
                    break;
                case 6:
                    //20210721
                    btnSetGroupSetting.Visible = true;
                    dataGridView3.Visible = true;
                    btnGroupExport.Visible = true;
                    btnGroupImport.Visible = true;
                    break;
                case 7:
                    grpDataLog.Visible = true;
                    btnGroupExport.Visible = false;
                    btnGroupImport.Visible = false;
                    break;
                case 8:
                    dataGridView4.Visible = true;
                    btnGroupExport.Visible = false;
                    btnGroupImport.Visible = false;
                    break;
                // An unknown which value leaves every panel hidden after the hiding above.
                default:
                    break;
            }
        }
        #region 工具列
        /// <summary>
        /// Opens the Information page. In live mode (ImportMode 0) it restarts the 3-second
        /// information timer; in import mode (ImportMode 1) it fills the page's value controls from
        /// an imported sheet.
        /// </summary>
        private void btnInfomation_Click(object sender, EventArgs e)
        {
            // 誤觸資訊，確保第一次有連電表有設定完才進資訊
            if (First_Choice_Meter == true)
                return;

            Parameter.NowPage = "Information";
            // If iLanguage is none of 4 to 8, title stays empty and the page is shown with a blank
            // heading.
            string title = "";

            //20220628
            if (Parameter.iLanguage == 4)
            {
                title = "Information";
            }
            else if (Parameter.iLanguage == 5)
            {
                title = "資訊";
            }
            else if (Parameter.iLanguage == 6)
            {
                title = "资讯";
            }
            else if (Parameter.iLanguage == 7)
            {
                title = "情報";
            }
            else if (Parameter.iLanguage == 8)
            {
                title = "ข้อมูล";
            }

            if (Parameter.ImportMode == 0)
            {
                DisplayChange(1, title);

                // The timer is restarted when the meter is connected, or when it is not but
                // FirstConnection is false; when it is not connected and FirstConnection is true,
                // the page opens with no timer.
                if (Parameter.Meter_Connection)
                {
                    Parameter.InformationTimer = new System.Threading.Timer(InfomationThread, null, 1000, 3000);
                }
                else
                {
                    if (!Parameter.FirstConnection)
                    {
                        Parameter.InformationTimer = new System.Threading.Timer(InfomationThread, null, 1000, 3000);
                    }
                }
            }
            else if (Parameter.ImportMode == 1)
            {
                DisplayChange(1, title);

                // Maps column 2 of each sheet row to column 3. Hashtable.Add throws on a duplicate
                // or null key, and this method does not catch that.
                Hashtable sheetValues = new Hashtable();
                for (int icount = 0; icount < DataFromExcel_data.Tables.Count; icount++)
                {
                    // The sheet names must match exactly as written. Only the first matching
                    // sheet is used, because of the break below.
                    if (DataFromExcel_data.Tables[icount].TableName == "Information" ||
                        DataFromExcel_data.Tables[icount].TableName == "資訊" ||
                        DataFromExcel_data.Tables[icount].TableName == "资讯")
                    {
                        for (int i = 0; i < DataFromExcel_data.Tables[icount].Rows.Count; i++)
                        {
                            sheetValues.Add(DataFromExcel_data.Tables[icount].Rows[i][2], DataFromExcel_data.Tables[icount].Rows[i][3]);
                        }

                        // Only one level of nesting is searched: controls inside enabled
                        // GroupBoxes directly under grpInformation. A "_value" control outside
                        // such a box, or in a disabled one, gets no imported value.
                        foreach (Control c1 in this.grpInformation.Controls)
                        {
                            if (c1.Enabled && c1 is System.Windows.Forms.GroupBox)
                            {
                                foreach (Control c in c1.Controls)
                                {
                                    if (c.Name.Contains("_value"))
                                    {
                                        ExcelToDorneVo(sheetValues, c, "btnInformation");
                                    }
                                }
                            }
                        }
                        // Stops after the first sheet whose name matches, so later sheets with one
                        // of these names are ignored.
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Sets the status-bar text from any thread. Off the UI thread it calls Invoke through
        /// statusStrip1 and returns, so the direct assignment below runs only on the UI thread.
        /// </summary>
        private void UpdatePCPOStatusUI(string text)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(new Action<string>(n => this.toolStripStatusLabelPCPOStatus.Text = n), text);
                return;
            }

            this.toolStripStatusLabelPCPOStatus.Text = text;
        }

        /// <summary>
        /// Same marshalling pattern as UpdatePCPOStatusUI, but for any status label passed in and
        /// its Visible flag.
        /// </summary>
        private void UpdatePCPOStatusUIVisible(ToolStripStatusLabel toolStripStatusLabel, bool visible)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(new Action<bool>(n => toolStripStatusLabel.Visible = n), visible);
                return;
            }

            toolStripStatusLabel.Visible = visible;
        }

        /// <summary>
        /// Same pattern again, setting the BackColor of the given status label.
        /// </summary>
        private void UpdatePCPOStatusUIColor(ToolStripStatusLabel toolStripStatusLabel, Color color)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(new Action<Color>(n => toolStripStatusLabel.BackColor = n), color);
                return;
            }

            toolStripStatusLabel.BackColor = color;
        }
        #endregion
    }
}
