/*
 * Fills the Data Log page either from the connected meter or from a sheet of an imported workbook,
 * depending on Parameter.ImportMode. In meter mode the click handler switches the display, loads
 * the log interval and channel codes through DataLogDisplay, and starts a timer whose callback,
 * DataLogThread, hands off to SystemSettingThread. In import mode each sheet row becomes a
 * name-to-value entry, and the matching controls are passed to ExcelToDorneVo. DataLogDisplay
 * retries a failed read after a 500 ms pause before it records the failure in
 * Parameter.LastStatus.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        private void btnDataLog_Click(object sender, EventArgs e)
        {
            if (First_Choice_Meter == true)
                return;
            Parameter.NowPage = "Data Log";
            string title = "";
            // Language codes 4 to 8 pick the title; any other code leaves it empty.
            if (Parameter.iLanguage == 4) title = "Data Log";
            else if (Parameter.iLanguage == 5) title = "儲存記錄";
            else if (Parameter.iLanguage == 6) title = "储存记录";
            else if (Parameter.iLanguage == 7) title = "データログ";
            else if (Parameter.iLanguage == 8) title = "บันทึกข้อมูล";
            if (Parameter.ImportMode == 0)
            {
                DisplayChange(7, title);
                if (Parameter.Meter_Connection == true)
                {
                    DataLogDisplay(3);
                    // The callback first fires after 1000 ms and then every 3000 ms; the new timer
                    // replaces the reference held in Parameter.InformationTimer.
                    Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(DataLogThread), null, 1000, 3000);
                }
                else
                {
                    // Without a link the page is not loaded, but the timer still starts unless
                    // this is the first connection.
                    if (Parameter.FirstConnection == false)
                        Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(DataLogThread), null, 1000, 3000);
                }
            }
            else if (Parameter.ImportMode == 1) // Import from execl
            {
                DisplayChange(7, title);
                DataLogDisplay(3);
                Hashtable sheetValues = new Hashtable();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    // Only a sheet named in English or in either Chinese script is read, and only
                    // the first match, because of the break below.
                    if (DataFromExcel_data.Tables[i].TableName == "Data Log" || DataFromExcel_data.Tables[i].TableName == "儲存記錄" || DataFromExcel_data.Tables[i].TableName == "储存记录")
                    {
                        for (int j = 0; j < DataFromExcel_data.Tables[i].Rows.Count; j++)
                        {
                            // Column 2 of a row is the control name and columns 3 to 5 are joined
                            // with "+", so cells "x", "1", "2", "3" give x → "1+2+3"; a repeated
                            // name makes Hashtable.Add throw.
                            sheetValues.Add(DataFromExcel_data.Tables[i].Rows[j][2],
                                DataFromExcel_data.Tables[i].Rows[j][3] + "+" +
                                DataFromExcel_data.Tables[i].Rows[j][4] + "+" +
                                DataFromExcel_data.Tables[i].Rows[j][5]
                                );
                        }
                        foreach (Control ctrl in grpDataLog.Controls)
                        {
                            // Only enabled group boxes directly inside grpDataLog are searched,
                            // and only their direct children.
                            if (ctrl.Enabled == true && ctrl is GroupBox)
                            {
                                foreach (Control g in ctrl.Controls)
                                {
                                    if (sheetValues.Contains(g.Name))
                                    {
                                        ExcelToDorneVo(sheetValues, g, "btnDataLog");
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The Data Log page keeps the meter's clock and operation time current, as the System
        /// Setting page does.
        /// </summary>
        public void DataLogThread(Object state)
        {
            SystemSettingThread(state);
        }

        /// <summary>
        /// Loads the data-log interval (0x0501) and the stored channels (0x055B) into the page; the
        /// channel lists hold the item names of the meter's model, index = item code.
        /// </summary>
        private void DataLogDisplay(int retryCount)
        {
            if (Parameter.Meter_Connection == false)
                return;

            grpDataLogInterval.BackColor = Color.WhiteSmoke;
            grpDataStoreSetting.BackColor = Color.WhiteSmoke;
            ComboBox[] channels = { cboDSS01_value, cboDSS02_value, cboDSS03_value, cboDSS04_value, cboDSS05_value, cboDSS06_value,
                cboDSS07_value, cboDSS08_value, cboDSS09_value, cboDSS10_value, cboDSS11_value, cboDSS12_value, cboDSS13_value,
                cboDSS14_value, cboDSS15_value, cboDSS16_value, cboDSS17_value };
            // Rows of the item table are languages (row = iLanguage - 4) and columns are item
            // codes, so an item's position in each combo box equals its code.
            string[,] items = Parameter.MeterModel == 7 ? Parameter.datalogItems_C530 : Parameter.datalogItems;
            ushort[] Data0 = new ushort[1];
            try
            {
                foreach (ComboBox channel in channels)
                {
                    channel.Items.Clear();
                    for (int k = 0; k < items.GetLength(1); k++)
                        channel.Items.Add(items[Parameter.iLanguage - 4, k]);
                }

                Data0[0] = 1;
                ushort interval = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("0501", 16), Data0)[0];
                cbBDataLogInterval.Visible = Parameter.MeterMode == 1;
                dtpDataLogInterval_value.Visible = Parameter.MeterMode != 1;
                // In MeterMode 1 the register is an index into the interval list; otherwise the
                // high byte is minutes and the low byte seconds, so 0x0A1E shows 10 min 30 s, and
                // a byte above 59 throws and is retried.
                if (Parameter.MeterMode == 1)
                    cbBDataLogInterval.SelectedIndex = interval;
                else
                    dtpDataLogInterval_value.Value = new DateTime(2000, 1, 1, 0, interval >> 8, interval & 0xFF);

                // Model 12 reads 4 channel codes and other models read 17; boxes past the returned
                // count are disabled and cleared, e.g. cboDSS05 to cboDSS17 for model 12.
                Data0[0] = (ushort)(Parameter.MeterModel == 12 ? 4 : 17);
                ushort[] codes = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16("055B", 16), Data0);
                for (int i = 0; i < channels.Length; i++)
                {
                    channels[i].Enabled = i < codes.Length;
                    channels[i].SelectedIndex = i < codes.Length ? codes[i] : -1;
                }
                // The group is enabled only after every read and selection has succeeded.
                grpDataLog.Enabled = true;
            }
            catch (Exception ex)
            {
                // With a retryCount of 3 there are at most four attempts, each starting by
                // refilling the lists; the pauses block the calling thread.
                if (retryCount > 0)
                {
                    System.Threading.Thread.Sleep(500);
                    DataLogDisplay(retryCount - 1);
                }
                else
                {
                    Parameter.LastStatus = "Get DataLogDisplay fail. " + ex.Message;
                    API.Log("Get DataLogDisplay fail. " + ex.Message);
                }
                return;
            }
        }
    }
}
