/*
 * Moves the form's settings between the screen and Excel. The Information, System Setting, Advance
 * Setting and Data Log collectors each call their page's display and thread helpers. They then
 * walk the enabled GroupBoxes of that page and build '+'-separated entries that pair a value
 * control with the text of its caption label. createOrCloseExcel drives the shared excelApp and
 * wBook fields: a count of 0 opens the workbook and 17 saves and releases it, so 0 must come
 * first. READExcel reads a saved file back into a DataSet of text tables, and ExcelToDorneVo
 * applies one stored value with its Visible and Enabled flags to a single control.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing.Printing;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        #region Excel Create Or Quit Function
        /// <summary>
        /// Manages the shared Excel session through the excelApp, wBook, wSheet and wRange fields,
        /// chosen by sheetcount: 0 starts it, 17 saves and ends it, and any other value only clears
        /// wBook. Only the 0 case returns a workbook; every other case returns null.
        /// </summary>
        private Excel._Workbook createOrCloseExcel(int sheetcount)
        {
            // Zero starts a new Excel instance that stays visible while it is being filled.
            if (sheetcount == 0)
            {
                excelApp = new Excel.Application();
                excelApp.Visible = true;
                excelApp.DisplayAlerts = false;   // 設定excelApp物件不顯示提示視窗
                excelApp.Workbooks.Add(Type.Missing);   // 新增一個工作表
                // Workbooks[1] is the workbook just added, because a freshly automated instance
                // starts with no other workbook; Excel COM collections are 1-based.
                wBook = excelApp.Workbooks[1];
                wBook.Activate();                     //   啟動剛新增的工作表
                return wBook;
            }
            else if (sheetcount == 17)
            {
                // Count 17 ends the session. The name is the local time as fourteen digits, year
                // through second run together. The path is built from the process working
                // directory, so it depends on where the program was started, and
                // data\OfflineExport must already exist for SaveAs to succeed.
                string savePath = Directory.GetCurrentDirectory() + "\\data\\OfflineExport\\" + DateTime.Now.ToString("yyyyMMddHHmmss");
                // FileFormat is left as Type.Missing, so Excel decides the saved format and
                // extension; xlNoChange keeps the workbook's access mode.
                wBook.SaveAs(savePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // SaveChanges is false because SaveAs has just written the content, so no second
                // save or prompt happens.
                wBook.Close(false, Type.Missing, Type.Missing); //關閉工作簿 
                excelApp.Quit();
                if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);//釋放Excel資源 
                // The fields are cleared so a later call with 0 builds a fresh session and no
                // stale COM wrapper stays reachable through them.
                wBook = null;
                wSheet = null;
                wRange = null;
                excelApp = null;

                // The forced collection lets the runtime finalize leftover COM wrappers so the
                // Excel process can exit after Quit.
                GC.Collect();


                // wBook was set to null above, so this branch always returns null.
                return wBook;
            }
            else
            {
                // Any other count drops the workbook reference without saving, closing or
                // quitting, leaves excelApp unchanged, and returns null.
                wBook = null;
                return wBook;
            }
        }
        #endregion

        /// <summary>
        /// Collects the Information page. After DisplayChange and InfomationThread(1), it reads the
        /// visible TextBoxes in enabled GroupBoxes under grpInformation. It returns one entry per
        /// box as captionLabelName+captionText+textBoxName+'text.
        /// </summary>
        private List<string> Infomation_processing()
        {
            DisplayChange(1, "Information");
            InfomationThread(1);
            List<string> listGetControlName = new List<string>();
            // hashName maps each visible label's Name to its Text; Hashtable.Add throws
            // ArgumentException if two visible labels share a name.
            Hashtable hashName = new Hashtable();
            foreach (Control p in this.grpInformation.Controls)
            {
                // Only enabled GroupBoxes directly under grpInformation are walked; controls
                // placed straight on grpInformation, or nested deeper, are not read.
                if (p.Enabled)
                {
                    if (p is GroupBox)
                    {
                        foreach (Control q in p.Controls)
                        {
                            if (q.Visible)
                            {
                                if (q is TextBox)
                                {
                                    // Example: txtModel_value showing X2 first becomes
                                    // lblModel_name+txtModel_value+'X2. Replace swaps every txt
                                    // and value occurrence, so the caption label must be named by
                                    // that rule.
                                    listGetControlName.Add(q.Name.Replace("txt", "lbl").Replace("value", "name") + "+" + q.Name + "+'" + q.Text);
                                }
                            }
                            // Labels are gathered in the same pass, so a TextBox can be listed
                            // before its label is seen; the join therefore waits for the second
                            // loop.
                            if (q.Visible)
                            {
                                if (q is Label)
                                {
                                    hashName.Add(q.Name, q.Text);
                                }
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < listGetControlName.Count(); i++)
            {
                // This pass inserts the caption text after the label name, giving
                // lblModel_name+Model+txtModel_value+'X2 when the label reads Model. A missing
                // label makes the lookup null, which concatenates as an empty caption. Entry text
                // must not contain '+', the field separator, as only field 2 is carried over.
                listGetControlName[i] = listGetControlName[i].Split('+')[0] + "+" + (string)hashName[listGetControlName[i].Split('+')[0]] + "+" + listGetControlName[i].Split('+')[1] + "+" + listGetControlName[i].Split('+')[2];
            }
            return listGetControlName;
        }
        /// <summary>
        /// Collects the System Setting page. Every control whose name contains _value inside an
        /// enabled GroupBox of grpSystemSetting becomes
        /// captionKey+controlName+'value+'Visible+'Enabled. The entries are then joined with the
        /// caption controls named with _name.
        /// </summary>
        private List<string> SystemSetting_processing()
        {
            DisplayChange(4, "System Setting");
            SystemSettingDisplay(3);
            SystemSettingThread(1);
            List<string> listGetControlName = new List<string>();
            Hashtable hashName = new Hashtable();
            foreach (Control p in this.grpSystemSetting.Controls)
            {
                if (p.Enabled)
                {
                    if (p is GroupBox)
                    {
                        foreach (Control q in p.Controls)
                        {
                            // The _value test and the _name test below are independent, so a
                            // control whose name holds both is listed and also stored as a
                            // caption.
                            if (q.Name.Contains("_value"))
                            {

                                if (q is Label)
                                {
                                    // The prefix swap to lbl is chosen per control type (txt, nud,
                                    // dud, cbo, chk, rdo, dtp), and value becomes name, giving the
                                    // caption key. Visible and Enabled come from bool.ToString as
                                    // True or False.
                                    listGetControlName.Add(q.Name.Replace("lbl", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is TextBox)
                                {
                                    listGetControlName.Add(q.Name.Replace("txt", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is MaskedTextBox)
                                {
                                    listGetControlName.Add(q.Name.Replace("txt", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is NumericUpDown)
                                {
                                    // Example: nudRate_value showing 12, visible and enabled,
                                    // gives lblRate_name+nudRate_value+'12+'True+'True.
                                    listGetControlName.Add(q.Name.Replace("nud", "lbl").Replace("value", "name") + "+" +
                                        q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                                else if (q is DomainUpDown)
                                {
                                    listGetControlName.Add(q.Name.Replace("dud", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is ComboBox)
                                {
                                    ComboBox temp = q as ComboBox;
                                    // Combo boxes store the selected item, not the typed text;
                                    // with no selection the null item concatenates as an empty
                                    // value.
                                    listGetControlName.Add(q.Name.Replace("cbo", "lbl").Replace("value", "name") + "+" + q.Name + "+'" + temp.SelectedItem + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                                else if (q is CheckBox)
                                {
                                    CheckBox temp = q as CheckBox;
                                    // Checked state is written as the literal True or False.
                                    // ExcelToDorneVo compares against these exact strings on
                                    // import.
                                    if (temp.Checked)
                                    {
                                        listGetControlName.Add(q.Name.Replace("chk", "lbl").Replace("value", "name") + "+" + q.Name + "+'True+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                    else
                                    {
                                        listGetControlName.Add(q.Name.Replace("chk", "lbl").Replace("value", "name") + "+" + q.Name + "+'False+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                }
                                else if (q is RadioButton)
                                {
                                    RadioButton temp = q as RadioButton;
                                    // Radio buttons use the same True/False form as check boxes so
                                    // the import side restores Checked the same way.
                                    if (temp.Checked)
                                    {
                                        listGetControlName.Add(q.Name.Replace("rdo", "lbl").Replace("value", "name") + "+" + q.Name + "+'True+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                    else
                                    {
                                        listGetControlName.Add(q.Name.Replace("rdo", "lbl").Replace("value", "name") + "+" + q.Name + "+'False+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                }
                                else if (q is DateTimePicker)
                                {
                                    listGetControlName.Add(q.Name.Replace("dtp", "lbl").Replace("value", "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                            }
                            // A _value control of a type not matched above adds no entry, but the
                            // _name check still runs for every child.
                            if (q.Name.Contains("_name"))
                            {
                                hashName.Add(q.Name, q.Text);
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < listGetControlName.Count(); i++)
            {
                // Entries whose caption key has a stored caption become six fields:
                // captionKey+captionText+control+'value+'Visible+'Enabled.
                if (hashName.Contains(listGetControlName[i].Split('+')[0]))
                {
                    listGetControlName[i] = listGetControlName[i].Split('+')[0] + "+" + (string)hashName[listGetControlName[i].Split('+')[0]] + "+" + listGetControlName[i].Split('+')[1] + "+" + listGetControlName[i].Split('+')[2] + "+" + listGetControlName[i].Split('+')[3] + "+" + listGetControlName[i].Split('+')[4];
                }
                else
                {
                    // Without a caption the first two fields are left empty, for example
                    // ++chkAuto_value+'True+'True+'False, so every entry keeps the same six-field
                    // layout.
                    listGetControlName[i] = "++" + listGetControlName[i].Split('+')[1] + "+" + listGetControlName[i].Split('+')[2] + "+" + listGetControlName[i].Split('+')[3] + "+" + listGetControlName[i].Split('+')[4];
                }
            }
            return listGetControlName;
        }
        /// <summary>
        /// Collects the Advance Setting page like SystemSetting_processing, with two differences.
        /// GroupBoxes named with grp are also walked one level deeper, and combo boxes store their
        /// Text rather than SelectedItem.
        /// </summary>
        private List<string> AdvanceSetting_processing()
        {
            DisplayChange(5, "Advance Setting");
            AdvanceSettingDisplay(3);
            AdvanceSettingThread(1);
            List<string> listGetControlName = new List<string>();
            Hashtable hashName = new Hashtable();
            foreach (Control p in this.grpAdvanceSetting.Controls)
            {
                if (p.Enabled)
                {
                    if (p is GroupBox)
                    {
                        foreach (Control q in p.Controls)
                        {
                            // A name containing grp passes this filter so nested GroupBoxes reach
                            // the last branch of the type chain. A grp-named control of another
                            // type is handled by its type like any _value control.
                            if (q.Name.Contains("_value") || q.Name.Contains("grp"))
                            {
                                if (q is Label)
                                {
                                    listGetControlName.Add(q.Name.Replace("lbl", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is TextBox)
                                {
                                    listGetControlName.Add(q.Name.Replace("txt", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is MaskedTextBox)
                                {
                                    listGetControlName.Add(q.Name.Replace("txt", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is NumericUpDown)
                                {
                                    listGetControlName.Add(q.Name.Replace("nud", "lbl").Replace("value", "name") + "+" +
                                        q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                                else if (q is DomainUpDown)
                                {
                                    listGetControlName.Add(q.Name.Replace("dud", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is ComboBox)
                                {
                                    // Text is stored here, so a combo box is exported by what it
                                    // displays.
                                    listGetControlName.Add(q.Name.Replace("cbo", "lbl").Replace("value", "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                                else if (q is CheckBox)
                                {
                                    CheckBox temp = q as CheckBox;
                                    if (temp.Checked)
                                    {
                                        listGetControlName.Add(q.Name.Replace("chk", "lbl").Replace("value", "name") + "+" + q.Name + "+'True+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                    else
                                    {
                                        listGetControlName.Add(q.Name.Replace("chk", "lbl").Replace("value", "name") + "+" + q.Name + "+'False+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                }
                                else if (q is RadioButton)
                                {
                                    RadioButton temp = q as RadioButton;
                                    if (temp.Checked)
                                    {
                                        listGetControlName.Add(q.Name.Replace("rdo", "lbl").Replace("value", "name") + "+" + q.Name + "+'True+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                    else
                                    {
                                        listGetControlName.Add(q.Name.Replace("rdo", "lbl").Replace("value", "name") + "+" + q.Name + "+'False+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                }
                                else if (q is DateTimePicker)
                                {
                                    listGetControlName.Add(q.Name.Replace("dtp", "lbl").Replace("value", "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                                else if (q is GroupBox)
                                {
                                    // Inside a nested GroupBox every _value child is recorded by
                                    // its Text, whatever its type. _name children go into the same
                                    // hashName, so captions and values may sit at either level.
                                    foreach (Control r in q.Controls)
                                    {
                                        if (r.Name.Contains("_value"))
                                        {
                                            // Only value becomes name here, so the key keeps the
                                            // child's own prefix: txtFee_value looks for a control
                                            // named txtFee_name, not lblFee_name.
                                            listGetControlName.Add(r.Name.Replace("lbl", "lbl").Replace("value",
                                               "name") + "+" + r.Name + "+'" + r.Text + "+'" + r.Visible.ToString() + "+'" +
                                                                  r.Enabled.ToString());
                                        }
                                        if (r.Name.Contains("_name"))
                                        {
                                            hashName.Add(r.Name, r.Text);
                                        }
                                    }
                                }
                            }
                            if (q.Name.Contains("_name"))
                            {
                                hashName.Add(q.Name, q.Text);
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < listGetControlName.Count(); i++)
            {
                // Entries containing Tariff anywhere in the string share one caption. The first
                // field is cut at its first underscore and _name is appended. Example:
                // txtTariff_Peak_value has key lblTariff_Peak_name, which is cut to lblTariff, so
                // the caption comes from lblTariff_name. A missing caption becomes an empty field,
                // since no Contains check is made here.
                if (listGetControlName[i].Contains("Tariff"))
                {
                    listGetControlName[i] = listGetControlName[i].Split('+')[0].Split('_')[0] + "_name+" + (string)hashName[listGetControlName[i].Split('+')[0].Split('_')[0] + "_name"] + "+" + listGetControlName[i].Split('+')[1] + "+" + listGetControlName[i].Split('+')[2] + "+" + listGetControlName[i].Split('+')[3] + "+" + listGetControlName[i].Split('+')[4];
                }
                else if (hashName.Contains(listGetControlName[i].Split('+')[0]))
                {
                    listGetControlName[i] = listGetControlName[i].Split('+')[0] + "+" + (string)hashName[listGetControlName[i].Split('+')[0]] + "+" + listGetControlName[i].Split('+')[1] + "+" + listGetControlName[i].Split('+')[2] + "+" + listGetControlName[i].Split('+')[3] + "+" + listGetControlName[i].Split('+')[4];
                }
                else
                {
                    // Unmatched keys are blanked the same way as on the other pages, keeping six
                    // fields.
                    listGetControlName[i] = "++" + listGetControlName[i].Split('+')[1] + "+" + listGetControlName[i].Split('+')[2] + "+" + listGetControlName[i].Split('+')[3] + "+" + listGetControlName[i].Split('+')[4];
                }
            }
            return listGetControlName;
        }
        /// <summary>
        /// Collects the Data Log page under grpDataLog in the same six-field format as
        /// SystemSetting_processing, except that combo boxes store their Text.
        /// </summary>
        private List<string> DataLog_processing()
        {
            DisplayChange(7, "Data Log");
            DataLogDisplay(3);
            DataLogThread(1);
            List<string> listGetControlName = new List<string>();
            Hashtable hashName = new Hashtable();
            foreach (Control p in this.grpDataLog.Controls)
            {
                if (p.Enabled)
                {
                    if (p is GroupBox)
                    {
                        foreach (Control q in p.Controls)
                        {
                            if (q.Name.Contains("_value"))
                            {
                                if (q is Label)
                                {
                                    listGetControlName.Add(q.Name.Replace("lbl", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is TextBox)
                                {
                                    listGetControlName.Add(q.Name.Replace("txt", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is MaskedTextBox)
                                {
                                    listGetControlName.Add(q.Name.Replace("txt", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is NumericUpDown)
                                {
                                    listGetControlName.Add(q.Name.Replace("nud", "lbl").Replace("value", "name") + "+" +
                                        q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                                else if (q is DomainUpDown)
                                {
                                    listGetControlName.Add(q.Name.Replace("dud", "lbl").Replace("value",
                                        "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" +
                                                           q.Enabled.ToString());
                                }
                                else if (q is ComboBox)
                                {
                                    listGetControlName.Add(q.Name.Replace("cbo", "lbl").Replace("value", "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                                else if (q is CheckBox)
                                {
                                    CheckBox temp = q as CheckBox;
                                    if (temp.Checked)
                                    {
                                        listGetControlName.Add(q.Name.Replace("chk", "lbl").Replace("value", "name") + "+" + q.Name + "+'True+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                    else
                                    {
                                        listGetControlName.Add(q.Name.Replace("chk", "lbl").Replace("value", "name") + "+" + q.Name + "+'False+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                }
                                else if (q is RadioButton)
                                {
                                    RadioButton temp = q as RadioButton;
                                    if (temp.Checked)
                                    {
                                        listGetControlName.Add(q.Name.Replace("rdo", "lbl").Replace("value", "name") + "+" + q.Name + "+'True+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                    else
                                    {
                                        listGetControlName.Add(q.Name.Replace("rdo", "lbl").Replace("value", "name") + "+" + q.Name + "+'False+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                    }
                                }
                                else if (q is DateTimePicker)
                                {
                                    listGetControlName.Add(q.Name.Replace("dtp", "lbl").Replace("value", "name") + "+" + q.Name + "+'" + q.Text + "+'" + q.Visible.ToString() + "+'" + q.Enabled.ToString());
                                }
                            }
                            if (q.Name.Contains("_name"))
                            {
                                hashName.Add(q.Name, q.Text);
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < listGetControlName.Count(); i++)
            {
                if (hashName.Contains(listGetControlName[i].Split('+')[0]))
                {
                    listGetControlName[i] = listGetControlName[i].Split('+')[0] + "+" + (string)hashName[listGetControlName[i].Split('+')[0]] + "+" + listGetControlName[i].Split('+')[1] + "+" + listGetControlName[i].Split('+')[2] + "+" + listGetControlName[i].Split('+')[3] + "+" + listGetControlName[i].Split('+')[4];
                }
                else
                {
                    listGetControlName[i] = "++" + listGetControlName[i].Split('+')[1] + "+" + listGetControlName[i].Split('+')[2] + "+" + listGetControlName[i].Split('+')[3] + "+" + listGetControlName[i].Split('+')[4];
                }
            }
            return listGetControlName;
        }

        /// <summary>
        /// Opens the workbook at path in its own Excel instance and copies every worksheet into a
        /// DataTable of strings, using row 1 as column names. On any exception it closes the
        /// workbook, quits Excel and returns null.
        /// </summary>
        private static DataSet READExcel(string path)
        {
            Excel.Application excelApp = null;
            Excel.Workbook workBook = null;
            DataSet ds = new DataSet();
            try
            {
                // Being static, the method works only with its locals and never touches the shared
                // excelApp or wBook fields.
                excelApp = new Excel.Application();
                workBook = excelApp.Workbooks.Open(path);
                foreach (Excel.Worksheet workSheet in workBook.Worksheets)
                {
                    // Counts come from UsedRange while cells are addressed from A1, so each
                    // sheet's data is expected to start in cell A1.
                    int rowCount = workSheet.UsedRange.Rows.Count;
                    int colCount = workSheet.UsedRange.Columns.Count;
                    DataTable dt = new DataTable();
                    // startRow moves to 2 once a header column exists, so the header row is not
                    // read again as data.
                    int startRow = 1;
                    for (int j = 1; j <= colCount; j++)
                    {
                        // Text is the cell's displayed, formatted string, not its raw value. A
                        // repeated header makes Columns.Add throw DuplicateNameException, which
                        // the catch turns into a null result.
                        string colValue = Convert.ToString(workSheet.Cells[1, j].Text);
                        dt.Columns.Add(colValue);
                        startRow = 2;
                    }
                    for (int i = startRow; i <= rowCount; i++)
                    {
                        DataRow dr = dt.NewRow();
                        for (int j = 1; j <= colCount; j++)
                        {
                            // DataRow columns are 0-based while Excel columns are 1-based, hence j
                            // - 1.
                            dr[j - 1] = workSheet.Cells[i, j].Text;
                        }
                        dt.Rows.Add(dr);
                        // TableName is set inside the row loop, so a sheet with only a header row
                        // keeps an empty table name; otherwise it equals the worksheet name.
                        dt.TableName = workSheet.Name;
                    }
                    ds.Tables.Add(dt);
                }
                workBook.Close();
                excelApp.Quit();
                if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
            }
            catch (Exception)
            {
                if (workBook != null)
                {
                    // Saved = true marks the workbook unchanged so Close does not ask to save it.
                    workBook.Saved = true;
                    workBook.Close();
                }
                if (excelApp != null)
                    excelApp.Quit();
                if (excelApp != null && Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
                // Null signals failure, so a caller must check it before reading any table.
                return null;
            }
            return ds;
        }
        /// <summary>
        /// Restores one control from ht. The entry for the control's Name is split on '+' into
        /// value, Visible and Enabled, fields 0, 1 and 2. whichButton only matters for controls
        /// other than check boxes, radio buttons and combo boxes.
        /// </summary>
        private void ExcelToDorneVo(Hashtable ht, Control controls, String whichButton)
        {
            // The branch is chosen from the name prefix before the first underscore, not from the
            // runtime type, so each control's name must carry the prefix that matches its type.
            if (controls.Name.Split('_')[0].Contains("chk"))
            {
                CheckBox temp = controls as CheckBox;
                // Flags change only on exact, case-sensitive True or False; any other text leaves
                // the current state. Example: True+False+True hides the box and enables it, and
                // because it is then hidden, field 0 is not applied.
                if (ht[controls.Name].ToString().Split('+')[1] == "True")
                    temp.Visible = true;
                else if (ht[controls.Name].ToString().Split('+')[1] == "False")
                    temp.Visible = false;
                if (ht[controls.Name].ToString().Split('+')[2] == "True")
                    temp.Enabled = true;
                else if (ht[controls.Name].ToString().Split('+')[2] == "False")
                    temp.Enabled = false;

                // The value is applied after the flags and only to a control that ends up visible,
                // so a hidden control keeps its current value.
                if (temp.Visible)
                {
                    if (ht[controls.Name].ToString().Split('+')[0] == "True")
                        temp.Checked = true;
                    else if (ht[controls.Name].ToString().Split('+')[0] == "False")
                        temp.Checked = false;
                }
            }
            else if (controls.Name.Split('_')[0].Contains("rdo"))
            {
                RadioButton temp = controls as RadioButton;
                if (ht[controls.Name].ToString().Split('+')[1] == "True")
                    temp.Visible = true;
                else if (ht[controls.Name].ToString().Split('+')[1] == "False")
                    temp.Visible = false;
                if (ht[controls.Name].ToString().Split('+')[2] == "True")
                    temp.Enabled = true;
                else if (ht[controls.Name].ToString().Split('+')[2] == "False")
                    temp.Enabled = false;

                if (temp.Visible)
                {
                    if (ht[controls.Name].ToString().Split('+')[0] == "True")
                        temp.Checked = true;
                    else if (ht[controls.Name].ToString().Split('+')[0] == "False")
                        temp.Checked = false;
                }
            }
            else if (controls.Name.Split('_')[0].Contains("cbo"))
            {
                ComboBox temp = controls as ComboBox;
                if (ht[controls.Name].ToString().Split('+')[1] == "True")
                    temp.Visible = true;
                else if (ht[controls.Name].ToString().Split('+')[1] == "False")
                    temp.Visible = false;
                if (ht[controls.Name].ToString().Split('+')[2] == "True")
                    temp.Enabled = true;
                else if (ht[controls.Name].ToString().Split('+')[2] == "False")
                    temp.Enabled = false;
                if (temp.Visible)
                {
                    // The stored text is assigned as SelectedItem, pairing with the
                    // SelectedItem-based export of SystemSetting_processing.
                    temp.SelectedItem = ht[controls.Name].ToString().Split('+')[0];
                }
            }
            else
            {
                // For every button except btnInformation, the entry is split like the other types
                // and field 0 becomes the control's Text.
                if (whichButton != "btnInformation")
                {
                    if (ht[controls.Name].ToString().Split('+')[1] == "True")
                        controls.Visible = true;
                    else if (ht[controls.Name].ToString().Split('+')[1] == "False")
                        controls.Visible = false;
                    if (ht[controls.Name].ToString().Split('+')[2] == "True")
                        controls.Enabled = true;
                    else if (ht[controls.Name].ToString().Split('+')[2] == "False")
                        controls.Enabled = false;
                    if (controls.Visible)
                    {
                        controls.Text = ht[controls.Name].ToString().Split('+')[0];
                    }
                }
                else if (whichButton == "btnInformation") // for information
                {
                    // Information entries are assigned whole as Text with no splitting or flag
                    // handling, so they must hold the plain value and be stored as strings for the
                    // cast.
                    controls.Text = (string)ht[controls.Name];
                }
            }
        }
    }
}
