using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Opens the Tariff page. In meter mode it polls the tariff schedule; in Excel mode it
        /// binds the imported sheet.
        /// </summary>
        private void btnTariff_Click(object sender, EventArgs e)
        {
            if (First_Choice_Meter) return;
            Parameter.NowPage = "Tariff";
            string title = "";
            if (Parameter.iLanguage == 4) title = "Tariff";
            else if (Parameter.iLanguage == 5) title = "費率";
            else if (Parameter.iLanguage == 6) title = "费率";
            else if (Parameter.iLanguage == 7) title = "料金";
            else if (Parameter.iLanguage == 8) title = "อัตราค่าไฟ";
            if (Parameter.ImportMode == 0)
            {
                DisplayChange(2, title);
                if (Parameter.Meter_Connection || !Parameter.FirstConnection)
                    Parameter.InformationTimer = new System.Threading.Timer(new TimerCallback(TariffThread), null, 1000, 3000);
            }
            else if (Parameter.ImportMode == 1)
            {
                this.dataGridView1.DataSource = null;
                DisplayChange(2, title);
                this.dataGridView1.Columns.Clear();
                for (int i = 0; i < DataFromExcel_data.Tables.Count; i++)
                {
                    if (DataFromExcel_data.Tables[i].TableName == "Tariff" || DataFromExcel_data.Tables[i].TableName == "費率" || DataFromExcel_data.Tables[i].TableName == "费率")
                    {
                        dataGridView1.DataSource = DataFromExcel_data.Tables[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The gate of AlarmThread and the other page callbacks: no read after a disconnect, nor
        /// during the first connection without a link, nor while another page reads (DVUpdate,
        /// which the caller clears when done).
        /// </summary>
        private static bool EnterPoll()
        {
            if (Parameter.PressDisconnection)
            {
                Parameter.Meter_Connection = false;
                return false;
            }
            if (Parameter.ReadHoldingRegisters_failed)
                Parameter.Meter_Connection = false;
            if (Parameter.FirstConnection && (!Parameter.ConnectModeCOM || !Parameter.Meter_Connection))
            {
                if (!Parameter.ConnectModeCOM) Parameter.Meter_Connection = false;
                return false;
            }
            if (Parameter.DVUpdate) return false;
            Parameter.DVUpdate = true;
            return true;
        }

        /// <summary>
        /// Timer callback of the Tariff page: reads the tariff block from 0x056D (the EDEH flag,
        /// then type, start and finish of each of the 8 slots; model 3 has no types, 17 registers)
        /// and shows one row per register.
        /// </summary>
        public void TariffThread(Object state)
        {
            if (!EnterPoll()) return;
            try
            {
                this.PCPOFunction(true);
                ushort startReg = Convert.ToUInt16("056D", 16);
                ushort[] regReadLen = new ushort[] { (ushort)(Parameter.MeterModel == 3 ? 17 : 25) };
                ushort[] bRead = API.nModbus(Parameter.Meter_Station, 3, startReg, regReadLen);
                if (Parameter.TariffDV == null || Parameter.TariffDV.Length != bRead.Length)
                {
                    Parameter.TariffDV = new DataView[bRead.Length];
                    for (int i = 0; i < bRead.Length; i++)
                    {
                        Parameter.TariffDV[i] = new DataView()
                        {
                            index = i + 1,
                            name = API.GetPara(startReg + i, 1),
                            description = API.GetPara(startReg + i, 2),
                            unit = API.GetPara(startReg + i, 3),
                            reg = Convert.ToString(startReg + i, 16).ToUpper() + "H"
                        };
                    }
                }
                for (int i = 0; i < bRead.Length; i++)
                    Parameter.TariffDV[i].value = bRead[i];
                if (this.dataGridView1.Visible)
                    UpdateDataGridView(Parameter.TariffDV);
            }
            catch (Exception ex)
            {
                API.Log("Get TariffDV fail. " + ex.Message);
            }
            Parameter.DVUpdate = false;
        }

        /// <summary>
        /// Timer callback of the Alarm History page: 40 packed words (type &lt;&lt; 8) | count from
        /// 0x0400, then 40 date and time records of 4 words from 0x0428.
        /// </summary>
        public void AlarmHistoryThread(object state)
        {
            if (!EnterPoll()) return;
            try
            {
                this.PCPOFunction(true);
                ushort startReg = Convert.ToUInt16("400", 16);
                ushort number = 40;
                ushort[] tmp = new ushort[] { number };
                ushort[] packed = API.nModbus(Parameter.Meter_Station, 3, startReg, tmp);
                string[] date = new string[number];
                string[] time = new string[number];
                for (int i = 0; i < 4; i++)
                {
                    ushort[] readUShort = API.nModbus(Parameter.Meter_Station, 3, Convert.ToUInt16(startReg + (i + 1) * number), tmp);
                    for (int j = 0; j < number; j += 4)
                    {
                        date[j / 4 + i * (number / 4)] = API.UShort2Date(readUShort[j], readUShort[j + 1]);
                        time[j / 4 + i * (number / 4)] = API.UShort2Time(readUShort[j + 2], readUShort[j + 3]);
                    }
                }
                if (Parameter.AlarmHistoryDV == null)
                {
                    Parameter.AlarmHistoryDV = new DataView[number];
                    for (int i = 0; i < number; i++)
                    {
                        Parameter.AlarmHistoryDV[i] = new DataView()
                        {
                            index = i + 1,
                            reg = Convert.ToString(startReg + i, 16).ToUpper() + "H, " + Convert.ToString(startReg + 40 + i * 4, 16).ToUpper() + "H ~ " + Convert.ToString(startReg + 40 + i * 4 + 3, 16).ToUpper() + "H"
                        };
                    }
                }
                for (int i = 0; i < number; i++)
                {
                    DataView row = Parameter.AlarmHistoryDV[i];
                    row.type = packed[i] >> 8;
                    row.count = packed[i] & 0xFF;
                    row.description = API.GetPara(row.type, Parameter.iLanguage);
                    row.value = row.count;
                    row.date = date[i];
                    row.time = time[i];
                }
                if (this.dataGridView4.Visible)
                    UpdateDataGridViewAlarmHistory(Parameter.AlarmHistoryDV);
            }
            catch (Exception ex)
            {
                API.Log("Get AlarmHistoryDV fail. " + ex.Message);
            }
            Parameter.DVUpdate = false;
        }

        private void ReadBoundValues(Control parent, string property)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                    if (binding.BindingMemberInfo.BindingField == property) binding.ReadValue();
                ReadBoundValues(control, property);
            }
        }

        /// <summary>
        /// Shows what the data-log save and the setting pages leave in Parameter: the status,
        /// the progress and the record time on the status strip, the meter clock and operation
        /// time on the System Setting page, and the Save/Stop buttons; a finished save gives the
        /// locked controls back.
        /// </summary>
        private void MainTimer_Tick(object sender, EventArgs e)
        {
            toolStripStatusLabelStatus.Text = Parameter.LastStatus;
            toolStripProgressBar1.Value = Math.Max(0, Math.Min(100, Parameter.ProgressBarValue));
            toolStripStatusLabelTime.Text = Parameter.DataLog_DateTime;
            if (Parameter.MeterDate != "") lblMeterTime_value.Text = Parameter.MeterDate;
            if (Parameter.OPDays != "") lblOperationTimeday_value.Text = Parameter.OPDays;
            if (Parameter.OPTimes != "") lblOperationTimetime_value.Text = Parameter.OPTimes;
            btnSaveDataLog.Visible = !Parameter.bDataLogStart;
            btnStopSave.Visible = Parameter.bDataLogStart;
            // A save that ends, cleanly, stopped or failed, leaves DataLog_Save_Finish set.
            if (Parameter.DataLog_Save_Finish)
            {
                Parameter.bDataLogStart = false;
                groupBox1.Enabled = true;
                grpDataLogInterval.Enabled = true;
                grpDataStoreSetting.Enabled = true;
                menuStrip1.Enabled = true;
                btnSaveDataLog.Visible = true;
                btnStopSave.Visible = false;
                Parameter.DataLog_Save_Finish = false;
            }
        }
    }
}
