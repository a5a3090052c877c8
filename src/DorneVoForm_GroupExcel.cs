/*
 * Exports the group assignments shown in dataGridView3 to an Excel workbook through Excel interop,
 * imports them back from such a workbook, and writes imported assignments to the meter on a
 * background worker. Parameter.htGroupParameter links the two directions: LoadGroupParameter fills
 * it with each localized parameter name mapped to its row index, export writes those indices, and
 * import turns the indices read back into names. Import then looks each name up in
 * Parameter.GroupSettingItems to get a hex register value and hands the list to bgwGroupImport.
 * The worker's DoWork, ProgressChanged and RunWorkerCompleted handlers do the writes, move the
 * progress form, and then restore the UI. Parameter.WriteCommand and IsCompleteGroupSetting are
 * set in the import click handler and put back only in the completion handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Threading;
using System.Text.RegularExpressions;
using Excel = Microsoft.Office.Interop.Excel;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        // Button Group
        private void btnGroupExport_Click(object sender, EventArgs e)
        {
            string stFilePath;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "xls files (*.xls)|*.xls|xlsx files (*.xlsx)|*.xlsx";
            // FilterIndex is 1-based, so 2 preselects the xlsx entry; the index the user ends on
            // also picks the save format in SaveAs below.
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FileName != null)
                {
                    stFilePath = saveFileDialog1.FileName;
                    // Each export starts its own Excel instance and creates a new workbook, then
                    // closes and releases them once the file is saved.
                    Excel.Application oXL = new Excel.Application();
                    // With alerts on, Excel can show its own prompts during SaveAs, for example
                    // when the chosen file already exists.
                    oXL.DisplayAlerts = true;
                    oXL.Workbooks.Add();
                    Excel._Workbook oWB = oXL.Workbooks[1];
                    oWB.Activate();
                    try
                    {
                        Excel._Worksheet oSheet = (Excel._Worksheet)oWB.Worksheets[1];  // Get the Worksheet from the target book
                        // Only language codes 4 to 8 rename the sheet; the import handler looks
                        // the sheet up by the same names, so a file only imports under the
                        // language it was exported in.
                        if (Parameter.iLanguage == 4)
                        {
                            oSheet.Name = "Group parameter setting";
                        }
                        else if (Parameter.iLanguage == 5)
                        {
                            oSheet.Name = "群組參數設定";
                        }
                        else if (Parameter.iLanguage == 6)
                        {
                            oSheet.Name = "群组参数设定";
                        }
                        else if (Parameter.iLanguage == 7)
                        {
                            oSheet.Name = "グループパラメータ設定";
                        }
                        else if (Parameter.iLanguage == 8)
                        {
                            oSheet.Name = "ตั้งค่าพารามิเตอร์กลุ่ม";
                        }
                        oSheet.Activate();              // Put title
                        // Row 1 holds the headers: A and B head the group table, F and G head the
                        // name-to-code legend, and C to E stay empty.
                        if (Parameter.iLanguage == 4)
                        {
                            oXL.Cells[1, 1] = "Group index";
                            oXL.Cells[1, 2] = "Parameter";
                            oXL.Cells[1, 6] = "Parameter";
                            oXL.Cells[1, 7] = "Code";
                        }
                        else if (Parameter.iLanguage == 5)
                        {
                            oXL.Cells[1, 1] = "群組編號";
                            oXL.Cells[1, 2] = "參數";
                            oXL.Cells[1, 6] = "參數";
                            oXL.Cells[1, 7] = "代碼";
                        }
                        else if (Parameter.iLanguage == 6)
                        {
                            oXL.Cells[1, 1] = "群组编号";
                            oXL.Cells[1, 2] = "参数";
                            oXL.Cells[1, 6] = "参数";
                            oXL.Cells[1, 7] = "代码";
                        }
                        else if (Parameter.iLanguage == 7)
                        {
                            oXL.Cells[1, 1] = "グループ番号";
                            oXL.Cells[1, 2] = "パラメータ";
                            oXL.Cells[1, 6] = "パラメータ";
                            oXL.Cells[1, 7] = "コード";
                        }
                        else if (Parameter.iLanguage == 8)
                        {
                            oXL.Cells[1, 1] = "หมายเลขกลุ่ม";
                            oXL.Cells[1, 2] = "พารามิเตอร์";
                            oXL.Cells[1, 6] = "พารามิเตอร์";
                            oXL.Cells[1, 7] = "รหัส";
                        }
                        // The table header is drawn red on yellow, and the legend header below it
                        // white on blue.
                        dynamic headerRange = oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[1, 2]];
                        headerRange.Select();  // Select range
                        headerRange.Font.Color = ColorTranslator.ToOle(Color.Red);  // Font
                        headerRange.Interior.Color = ColorTranslator.ToOle(Color.Yellow);  // Color

                        dynamic legendHeaderRange = oSheet.Range[oSheet.Cells[1, 6], oSheet.Cells[1, 7]];
                        legendHeaderRange.Select();  // Select range
                        legendHeaderRange.Font.Color = ColorTranslator.ToOle(Color.White);  // Font
                        legendHeaderRange.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.FromArgb(91, 155, 213));  // Color

                        // Group interface
                        for (int Index = 0; Index < this.dataGridView3.Rows.Count; ++Index)
                        {
                            // Excel cells are 1-based and row 1 is the header, so grid row Index
                            // goes to sheet row Index + 2 and column iColum + 1 (A or B).
                            for (int iColum = 0; iColum < 2; ++iColum)
                            {
                                if (iColum == 0)
                                    oXL.Cells[Index + 2, iColum + 1] = dataGridView3[0, Index].Value.ToString();
                                else
                                {
                                    // Column 6 of the grid holds a localized parameter name; a
                                    // null cell value throws here and ends in the catch, which
                                    // shows the failure message.
                                    if (dataGridView3[6, Index].Value.ToString() != "")
                                    {
                                        // The name is written as its index in htGroupParameter,
                                        // e.g. a name loaded from GroupParameter row 3 is written
                                        // as 3.
                                        oXL.Cells[Index + 2, iColum + 1] = Parameter.htGroupParameter[dataGridView3[6, Index].Value.ToString()];
                                    }
                                    else
                                    {
                                        // An empty assignment is written as 0, which is also the
                                        // code of the name at index 0, so on import such a row
                                        // comes back as that name.
                                        oXL.Cells[Index + 2, iColum + 1] = 0;
                                    }
                                }
                            } //iset column
                        }

                        // The border covers the header plus one row per grid row, e.g. 5 grid rows
                        // give "A1:B6".
                        string sRange = "A1:B" + (this.dataGridView3.Rows.Count + 1).ToString();
                        oSheet.Range[sRange, Type.Missing].
                            Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        // The legend lists every code from 0 up to the map's count - 1 in order:
                        // column F gets the name and column G the code.
                        for (int Index = 0; Index < Parameter.htGroupParameter.Count; ++Index)  // Group setting
                        {
                            for (int iColum = 0; iColum < 2; ++iColum)
                            {
                                if (iColum == 0)
                                {
                                    // Each code needs a full scan of the map to find the key whose
                                    // value matches it; if no key matches, the F cell stays blank.
                                    foreach (DictionaryEntry de in Parameter.htGroupParameter)
                                    {
                                        if (de.Value.ToString() == Index.ToString())
                                        {
                                            oXL.Cells[Index + 2, iColum + 6] = de.Key.ToString();
                                            break;
                                        }
                                    }
                                }
                                else
                                    oXL.Cells[Index + 2, iColum + 6] = Index;
                            } //iset column
                        }

                        // The auto-fit and centering range ends one row below the GroupParameter
                        // row count and reaches column G, so it covers both the group table and
                        // the legend.
                        dynamic tableRange = oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[Parameter.GroupParameter.GetLength(0) + 1, 7]];
                        tableRange.Select();

                        tableRange.Columns.AutoFit();
                        tableRange.EntireColumn.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

                        // FilterIndex 1 (.xls) saves in the Excel 97-2003 format; any other choice
                        // passes Type.Missing, so Excel keeps its default format for the new
                        // workbook.
                        oWB.SaveAs(stFilePath, saveFileDialog1.FilterIndex == 1 ? (object)Excel.XlFileFormat.xlExcel8 : Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing);
                        // The workbook has just been saved, so it is closed without saving again
                        // before Excel quits.
                        oWB.Close(false, Type.Missing, Type.Missing);
                        oXL.Quit();

                        if (Marshal.IsComObject(oXL)) Marshal.ReleaseComObject(oXL);

                        oWB = null;
                        oSheet = null;
                        headerRange = null;
                        oXL = null;
                        // The Excel objects besides oXL are only dropped as references here, and
                        // the forced collection lets their runtime wrappers be released.
                        GC.Collect();

                        if (Parameter.iLanguage == 4)
                        {
                            MessageBox.Show("It's successful to export Group data", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (Parameter.iLanguage == 5)
                        {
                            MessageBox.Show("匯出群組資料成功", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (Parameter.iLanguage == 6)
                        {
                            MessageBox.Show("汇出群组资料成功", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (Parameter.iLanguage == 7)
                        {
                            MessageBox.Show("グループデータのエクスポートに成功しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (Parameter.iLanguage == 8)
                        {
                            MessageBox.Show("ส่งออกข้อมูลกลุ่มได้สำเร็จ", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in the sheet work lands here and only shows the localized
                        // failure message; no message appears for language codes outside 4 to 8.
                        if (Parameter.iLanguage == 4)
                        {
                            MessageBox.Show("Export Group data fail.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 5)
                        {
                            MessageBox.Show("匯出群組資料失敗.", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 6)
                        {
                            MessageBox.Show("汇出群组资料失败.", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 7)
                        {
                            MessageBox.Show("グループデータのエクスポートを失った", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Parameter.iLanguage == 8)
                        {
                            MessageBox.Show("การส่งออกข้อมูลกลุ่มล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void btnGroupImport_Click(object sender, EventArgs e)
        {
            // Excel is started before the file dialog opens, so it exists even when the user
            // cancels.
            Excel.Application oXL = new Excel.Application();
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;
            Excel.Range oRng;

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "xls files (*.xls)|*.xls|xlsx files (*.xlsx)|*.xlsx";
            fileDialog.FilterIndex = 2;
            fileDialog.RestoreDirectory = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (fileDialog.FileName != null)
                    {
                        string stFilePath = fileDialog.FileName;
                        oWB = oXL.Workbooks.Open(stFilePath, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing);

                        string sSheetName = "";
                        // The sheet name must match the one export gave for the current language
                        // code.
                        if (Parameter.iLanguage == 4)
                        {
                            sSheetName = "Group parameter setting";
                        }
                        else if (Parameter.iLanguage == 5)
                        {
                            sSheetName = "群組參數設定";
                        }
                        else if (Parameter.iLanguage == 6)
                        {
                            sSheetName = "群组参数设定";
                        }
                        else if (Parameter.iLanguage == 7)
                        {
                            sSheetName = "グループパラメータ設定";
                        }
                        else if (Parameter.iLanguage == 8)
                        {
                            sSheetName = "ตั้งค่าพารามิเตอร์กลุ่ม";
                        }
                        // Indexing Sheets by a name that does not exist throws, and the catch
                        // below reports it as a read error.
                        oSheet = (Excel.Worksheet)oWB.Sheets[sSheetName];  // Get the Worksheet from the target book

                        // Only as many cells are read as the grid has rows, starting at B2, so
                        // extra rows in the file are ignored and row k of the grid pairs with cell
                        // B(k+2).
                        oRng = oSheet.get_Range("B2", "B" + (this.dataGridView3.Rows.Count + 1).ToString());
                        List<string> GroupArray = new List<string>();
                        foreach (Excel.Range cell in oRng)
                        {
                            // Text is the cell's displayed text, so a code written as 3 reads back
                            // as "3" and is compared as a string below.
                            GroupArray.Add(cell.Text);
                        }

                        for (int k = 0; k < dataGridView3.Rows.Count; k++)
                        {
                            foreach (DictionaryEntry de in Parameter.htGroupParameter)
                            {
                                // The code is matched against each map value's string form; when
                                // no value matches, the grid cell keeps its old name.
                                if (de.Value.ToString() == GroupArray[k].ToString())
                                {
                                    dataGridView3[6, k].Value = de.Key.ToString();
                                    break;
                                }
                            }
                        }

                        // The flag stays false until the completion handler sets it back, which
                        // only happens once the worker has run.
                        this.IsCompleteGroupSetting = false;

                        // Without a meter connection the grid is updated from the file but nothing
                        // is written and the worker does not start.
                        if (Parameter.Meter_Connection == true)
                        {
                            btnSetGroupSetting.Enabled = false;

                            //執行中取消Timer
                            Parameter.WriteCommand = true;
                            // The UI thread pauses half a second after raising WriteCommand,
                            // before any register values are built or written.
                            Thread.Sleep(500);


                            IEnumerable<string> GroupSettingAddress = null;
                            List<ushort> GroupAddressCommand = new List<ushort>();

                            for (int k = 0; k < dataGridView3.Rows.Count; k++)
                            {
                                // An empty grid cell becomes register value 0, which the worker
                                // writes to both of that row's registers.
                                if (string.IsNullOrEmpty(dataGridView3[6, k].Value.ToString()) == true)
                                {
                                    GroupAddressCommand.Add(0);
                                }
                                else
                                {
                                    GroupSettingAddress = Parameter.GroupSettingItems.Where(GroupItem => GroupItem.name.Equals(dataGridView3[6, k].Value.ToString())).Select(GroupItem => GroupItem.address);
                                    // The address string is parsed as hex, e.g. "0200" becomes
                                    // 512; if no setting item has this name, First() throws and
                                    // the catch below handles it.
                                    GroupAddressCommand.Add(Convert.ToUInt16(GroupSettingAddress.First(), 16));
                                }
                            }
                            // Excel is shut down before the writes start, since the worker only
                            // needs the address list.
                            oWB.Close(false, Type.Missing, Type.Missing);
                            oXL.Quit();
                            //Release the Excel object
                            if (Marshal.IsComObject(oXL)) Marshal.ReleaseComObject(oXL);
                            oWB = null;
                            oSheet = null;
                            oRng = null;
                            oXL = null;
                            GC.Collect();

                            // The form stays disabled while the worker runs; the completion
                            // handler enables it again.
                            this.Enabled = false;
                            prgf.Show();
                            // The list arrives as e.Argument in bgwGroupImport_DoWork.
                            bgwGroupImport.RunWorkerAsync(GroupAddressCommand);
                        }
                    }
                }
                catch (Exception fileException)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + fileException.Message);
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Fills htGroupParameter with the name column for the current language (codes 4 to 8
        /// select columns 0 to 4 of GroupParameter), mapping each name to its row index; the export
        /// writes these indices and the import maps them back to names.
        /// </summary>
        private void LoadGroupParameter()
        {
            if (Parameter.iLanguage == 4) // English
            {
                for (int i = 0; i < Parameter.GroupParameter.GetLength(0); i++)
                {
                    // Each row's index becomes its code, so codes run from 0 to the row count - 1
                    // in row order.
                    Parameter.htGroupParameter.Add(Parameter.GroupParameter[i, 0], i);
                }
            }
            else if (Parameter.iLanguage == 5) // Taiwan
            {
                for (int i = 0; i < Parameter.GroupParameter.GetLength(0); i++)
                {
                    Parameter.htGroupParameter.Add(Parameter.GroupParameter[i, 1], i);
                }
            }
            else if (Parameter.iLanguage == 6) // China
            {
                for (int i = 0; i < Parameter.GroupParameter.GetLength(0); i++)
                {
                    Parameter.htGroupParameter.Add(Parameter.GroupParameter[i, 2], i);
                }
            }
            else if (Parameter.iLanguage == 7) // Japan
            {
                for (int i = 0; i < Parameter.GroupParameter.GetLength(0); i++)
                {
                    Parameter.htGroupParameter.Add(Parameter.GroupParameter[i, 3], i);
                }
            }
            else if (Parameter.iLanguage == 8) // Thailand
            {
                for (int i = 0; i < Parameter.GroupParameter.GetLength(0); i++)
                {
                    Parameter.htGroupParameter.Add(Parameter.GroupParameter[i, 4], i);
                }
            }
        }

        private void bgwGroupImport_DoWork(object sender, DoWorkEventArgs e)
        {
            // Progress starts at 0 so the progress form is reset before the first write.
            bgwGroupImport.ReportProgress(0);
            // If the argument is not a List<ushort>, this is null and the loop below throws; the
            // exception reaches RunWorkerCompleted as e.Error.
            List<ushort> list_sAddr = e.Argument as List<ushort>;//取出傳進Addr

            ///////////////////////// Write in Command////////////////////////////////////////
            ushort iAddr = Convert.ToUInt16("050C", 16);
            // A single one-element buffer is reused for every register write.
            ushort[] temp = new ushort[1];

            for (int j = 0; j < list_sAddr.Count; ++j)
            {
                Thread.Sleep(200);
                temp[0] = list_sAddr[j];
                // Function code 6 is the Modbus write-single-register code; row j's first register
                // is the base plus 2j, so row 0 uses 0x050C and row 1 uses 0x050E.
                API.nModbus(Parameter.Meter_Station, 6, Convert.ToUInt16(iAddr + (j * 2)),
                    temp);
                Thread.Sleep(200);

                // The second register gets the value plus one, except that 0 stays 0; e.g. 0x0200
                // writes 0x0200 to 0x050C and 0x0201 to 0x050D.
                if (temp[0] != 0)
                    temp[0] = Convert.ToUInt16(temp[0] + 1);
                API.nModbus(Parameter.Meter_Station, 6, Convert.ToUInt16(iAddr + (j * 2 + 1)),
                    temp);

                // The percentage is reported after each row and peaks at (Count - 1) * 100 /
                // Count, e.g. 75 for 4 rows; the completion handler sets 100. An empty list writes
                // nothing.
                bgwGroupImport.ReportProgress(j * 100 / list_sAddr.Count);
            }
        }

        private void bgwGroupImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread by ReportProgress, so the progress form can be updated
            // directly.
            prgf.progressValue(e.ProgressPercentage);
        }

        /// <summary>
        /// This runs on the UI thread after the writes finish. It puts the buttons and timer flag
        /// back and reports success, clearing the grid and GroupDV, or a failed write, keeping the
        /// grid.
        /// </summary>
        private void bgwGroupImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is forced to 100 because the loop's last report stays below it.
            prgf.progressValue(100);

            /////寫入完成
            Parameter.LastStatus = e.Error == null ? "Import Group Parameter Success!" : "Import Group Parameter fail!";
            // e.Error holds any exception thrown in DoWork, such as a failed Modbus call.
            if (e.Error != null)
            {
                API.Log("Import Group Parameter fail. " + e.Error.Message);
                if (Parameter.iLanguage == 4)
                {
                    MessageBox.Show("Import Group Parameter fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 5)
                {
                    MessageBox.Show("匯入群組參數失敗!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 6)
                {
                    MessageBox.Show("汇入群组参数失败!", "资讯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 7)
                {
                    MessageBox.Show("グループパラメータのインポートに失敗しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Parameter.iLanguage == 8)
                {
                    MessageBox.Show("การนำเข้าพารามิเตอร์กลุ่มล้มเหลว", "ข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (Parameter.iLanguage == 4)
            {
                MessageBox.Show("Import Group Parameter Success!", "Information", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else if (Parameter.iLanguage == 5)
            {
                MessageBox.Show("匯入群組參數成功!", "資訊", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else if (Parameter.iLanguage == 6)
            {
                MessageBox.Show("汇入群组参数成功!", "资讯", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else if (Parameter.iLanguage == 7)
            {
                MessageBox.Show("インポートされたグループパラメータが成功しました", "情報", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else if (Parameter.iLanguage == 8)
            {
                MessageBox.Show("พารามิเตอร์กลุ่มที่นำเข้าสำเร็จแล้ว", "ข้อมูล", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            // The button disabled before the worker started is enabled again whether or not the
            // writes succeeded.
            btnSetGroupSetting.Enabled = true;
            if (e.Error == null)
            {
                // After a successful write the grid is left empty, so an export done next writes
                // only the headers and the legend.
                Parameter.GroupDV = null;
                dataGridView3.Rows.Clear();
            }

            //執行中取消Timer
            Parameter.WriteCommand = false;
            this.IsCompleteGroupSetting = true;
            //動作完成取消windows form提示
            prgf.Hide();
            // This re-enables the form that the import handler disabled before starting the
            // worker.
            this.Enabled = true;
        }
    }
}
