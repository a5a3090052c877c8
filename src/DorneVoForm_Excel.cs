/*
 * Adds Excel import and export of meter settings to the main form. Import checks the meter
 * connection, lets the user pick an .xlsx file, parses it with READExcel into the
 * DataFromExcel_data field and then runs SettingProcessing. Export switches the form into setting
 * mode and stops the information timer. It then builds one worksheet for each matching visible,
 * enabled button in groupBox1 and saves the workbook under a timestamped name in an
 * ExportFile(Setting) folder below the current directory. The save and the release of Excel go
 * through the wBook, wSheet, wRange and excelApp fields, which the handler clears to null
 * afterwards. User messages are chosen by Parameter.iLanguage, and values outside 4 to 8 show no
 * message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
/* Excel文件操作 */
using Microsoft.Office.Interop.Excel;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        //------------------------------ Setting - import & export - from excel file - start -----------------------------//

        private void ImportExcelSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            // The handler does nothing but warn until Parameter.Meter_Connection is true; if
            // iLanguage is not 4 to 8, the click is silently ignored.
            if (Parameter.Meter_Connection == false)
            {
                if (Parameter.iLanguage == 4)
                    MessageBox.Show("Please connect DorneVo with meter first! ", "Warming", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 5)
                    MessageBox.Show("請先把DorneVo與電表建立連線", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 6)
                    MessageBox.Show("请先把DorneVo与电表建立连线", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 7)
                    MessageBox.Show("まずDorneVoをメーターに接続してください", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 8)
                    MessageBox.Show("โปรดเชื่อมต่อ DorneVo กับมิเตอร์ก่อน", "การเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Title = "Select file";
                openFileDialog.InitialDirectory = ".\\";
                // Whatever the display text says, only files matching *.xlsx are listed.
                openFileDialog.Filter = "xls files (*.*)|*.xlsx";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // This message appears as soon as the dialog returns OK, before the file is
                    // read, so it shows even when READExcel then fails.
                    if (Parameter.iLanguage == 4)
                        MessageBox.Show("Successful open excel file. Start to import file to DorneVo!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (Parameter.iLanguage == 5)
                        MessageBox.Show("成功開啟Excel檔案，開始匯入動作!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (Parameter.iLanguage == 6)
                        MessageBox.Show("成功开启Excel档案，开始汇入动作!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (Parameter.iLanguage == 7)
                        MessageBox.Show("Excelファイルを正常に開き、インポート操作を開始する", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (Parameter.iLanguage == 8)
                        MessageBox.Show("เปิดไฟล์ Excel อย่างถูกต้องและเริ่มดำเนินการการนำเข้า", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Cancelling the dialog leaves DataFromExcel_data and all settings untouched.
                    return;
                }
                // The parsed data is stored in the DataFromExcel_data field rather than passed on,
                // and SettingProcessing takes no arguments, so this assignment must come first; a
                // null result returns before SettingProcessing runs.
                DataFromExcel_data = READExcel(openFileDialog.FileName);
                if (DataFromExcel_data == null)
                {
                    // Unlike the other prompts, this error text is the same for every language
                    // setting.
                    MessageBox.Show("Error: Could not read file from disk.");
                    return;
                }

                //Process setting from excel file
                SettingProcessing();


                if (Parameter.iLanguage == 4)
                    MessageBox.Show("Successful import excel file data", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (Parameter.iLanguage == 5)
                    MessageBox.Show("成功匯入Excel檔案內資料", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (Parameter.iLanguage == 6)
                    MessageBox.Show("成功汇入Excel档案内资料", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (Parameter.iLanguage == 7)
                    MessageBox.Show("Excelファイルにデータを正常にインポートする", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (Parameter.iLanguage == 8)
                    MessageBox.Show("นำเข้าข้อมูลลงในไฟล์ Excel เรียบร้อยแล้ว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Exports the current settings to a new Excel workbook, one sheet per setting page, after
        /// confirming the meter connection.
        /// </summary>
        private void ExportExcelSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {     
            if (Parameter.Meter_Connection == false)
            {
                if (Parameter.iLanguage == 4)
                    MessageBox.Show("Please connect DorneVo with meter first! ", "Warming", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 5)
                    MessageBox.Show("請先把DorneVo與電表建立連線", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 6)
                    MessageBox.Show("请先把DorneVo与电表建立连线", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 7)
                    MessageBox.Show("まずDorneVoをメーターに接続してください", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Parameter.iLanguage == 8)
                    MessageBox.Show("โปรดเชื่อมต่อ DorneVo กับมิเตอร์ก่อน", "การเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {  
                // The mode flags and the stopped timer are set before any sheet is built and are
                // not restored anywhere in this method.
                IsNormalProcess = false;
                IsSettingProcess = true;
                // Passing -1 for both the due time and the period is Timeout.Infinite for a
                // System.Threading.Timer, which disables the timer.
                Parameter.InformationTimer.Change(-1, -1);

                // The counter starts at 0 and is incremented before each ExportExcel call, so the
                // first exported page is written as sheet 1, the second as sheet 2, and so on.
                int excelSheet_No = 0;
                totalPage = 0;
                // totalPage counts every visible, enabled button, including any whose name matches
                // none of the three cases below, so it can exceed the number of sheets written.
                foreach (Control btn_control in groupBox1.Controls)
                {
                    if (btn_control is System.Windows.Forms.Button && btn_control.Visible == true && btn_control.Enabled == true)
                    {
                        // totalPage counts the visible, enabled buttons before the workbook is
                        // created.
                        totalPage = totalPage + 1;
                    }
                }
                // createOrCloseExcel receives the counter while it is still 0, and its returned
                // workbook is the one each ExportExcel call writes into.
                _Workbook newWorkbook = createOrCloseExcel(excelSheet_No);
                // This second pass visits the same controls in the same collection order, so the
                // sheet order follows the order of the buttons in groupBox1.Controls, not the
                // order of the cases.
                foreach (Control control in groupBox1.Controls)
                {
                    if (control is System.Windows.Forms.Button && control.Visible == true && control.Enabled == true)
                    {
                        switch (control.Name)
                        {
                            case "btnSystemSetting":
                                // Each case builds that page's strings first and only then
                                // advances the sheet number, so a page always lands on a fresh
                                // sheet index.
                                System.Collections.Generic.List<string> systemStrs = SystemSetting_processing();
                                excelSheet_No = excelSheet_No + 1;
                                ExportExcel(newWorkbook, control as System.Windows.Forms.Button, excelSheet_No, systemStrs);
                                break;
                            case "btnAdvanceSetting":
                                System.Collections.Generic.List<string> advanceStrs = AdvanceSetting_processing();
                                excelSheet_No = excelSheet_No + 1;
                                ExportExcel(newWorkbook, control as System.Windows.Forms.Button, excelSheet_No, advanceStrs);
                                break;
                            case "btnDataLog":
                                System.Collections.Generic.List<string> dlStrs = DataLog_processing();
                                excelSheet_No = excelSheet_No + 1;
                                ExportExcel(newWorkbook, control as System.Windows.Forms.Button, excelSheet_No, dlStrs);
                                break;
                        }
                    }
                }
                // The try covers only the folder creation, the save, the release of Excel and the
                // success message; the sheet-building loop above runs outside it.
                try
                {
                    string curDir = System.IO.Directory.GetCurrentDirectory();
                    if (!System.IO.Directory.Exists(curDir + "\\ExportFile(Setting)"))
                        System.IO.Directory.CreateDirectory(curDir + "\\ExportFile(Setting)");
                    var Time = System.DateTime.Now;
                    // The sortable "s" format yields yyyy-MM-ddTHH:mm:ss; removing the colons and
                    // turning the T into a dash gives a name shaped like
                    // yyyy-MM-dd-HHmmss(Setting), which contains no characters that are illegal in
                    // file names.
                    string ExcelExportFileName = Time.ToString("s").Replace(":", "").Replace("T", "-").Trim() + "(Setting)";
                    // The save goes through the wBook field rather than the newWorkbook local;
                    // every optional SaveAs argument is left at Missing.Value except the access
                    // mode, which xlNoChange keeps as it was.
                    wBook.SaveAs(curDir + "\\ExportFile(Setting)\\" + ExcelExportFileName, System.Reflection.Missing.Value,
                         System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                         XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                         System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    // The changes were just written by SaveAs, so the workbook is closed with
                    // SaveChanges false to avoid a second save prompt.
                    wBook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    excelApp.Quit();
                    // ReleaseComObject drops this runtime wrapper's reference to the Excel
                    // application; without it, the Excel process can stay alive after Quit.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(excelApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                    wBook = null;
                    wSheet = null;
                    wRange = null;
                    excelApp = null;
                    // Clearing the fields and forcing a collection lets any remaining wrappers for
                    // the sheet and range be finalized, releasing their hold on Excel.
                    GC.Collect();

                    if (Parameter.iLanguage == 4)
                        MessageBox.Show("It's successful export file. File path:" + System.Environment.NewLine + curDir + "\\ExportFile(Setting)\\", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (Parameter.iLanguage == 5)
                        MessageBox.Show("匯出成功，檔案儲存路徑：" + System.Environment.NewLine + curDir + "\\ExportFile(Setting)\\", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (Parameter.iLanguage == 6)
                        MessageBox.Show("汇出成功，档案储存路径：" + System.Environment.NewLine + curDir + "\\ExportFile(Setting)\\", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (Parameter.iLanguage == 7)
                        MessageBox.Show("エクスポートの成功、ファイルストレージパス：" + System.Environment.NewLine + curDir + "\\ExportFile(Setting)\\", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (Parameter.iLanguage == 8)
                        MessageBox.Show("การส่งออกที่ประสบความสำเร็จเส้นทางการจัดเก็บไฟล์：" + System.Environment.NewLine + curDir + "\\ExportFile(Setting)\\", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // totalPage is reset only after a successful save; the failure path below
                    // leaves it at the count taken at the start.
                    totalPage = 0;

                }
                catch (Exception ex)
                {
                    // A failed save closes the workbook unsaved and lets Excel go, as a save does.
                    API.Log("Export excel file fail. " + ex.Message);
                    // Each cleanup step checks for null first, so the failure path can run whether
                    // or not the workbook and the application were ever assigned.
                    if (wBook != null) wBook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    if (excelApp != null) excelApp.Quit();
                    if (excelApp != null && System.Runtime.InteropServices.Marshal.IsComObject(excelApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                    wBook = null;
                    wSheet = null;
                    wRange = null;
                    excelApp = null;
                    if (Parameter.iLanguage == 4)
                        MessageBox.Show("Export excel file fail." + System.Environment.NewLine + ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (Parameter.iLanguage == 5)
                        MessageBox.Show("匯出失敗" + System.Environment.NewLine + ex.Message, "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (Parameter.iLanguage == 6)
                        MessageBox.Show("汇出失败" + System.Environment.NewLine + ex.Message, "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (Parameter.iLanguage == 7)
                        MessageBox.Show("エクスポートに失敗しました" + System.Environment.NewLine + ex.Message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (Parameter.iLanguage == 8)
                        MessageBox.Show("การส่งออกล้มเหลว" + System.Environment.NewLine + ex.Message, "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //------------------------------ Setting - import & export - from excel file - end -----------------------------//
    }
}
