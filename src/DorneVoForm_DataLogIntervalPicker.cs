/*
 * Refreshes the labels tied to the interval picker on every change. l_DLI shows "Disable" below 0
 * minutes 5 seconds, and otherwise shows minute:second without padding, so 2 min 7 s shows 2:7.
 * Two other labels take fixed values chosen by the minute alone: 0, 1 to 4, or 5 and above.
 */
using System;
using System.Windows.Forms;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        private void dTPDataLogInterval_ValueChanged(object sender, EventArgs e)
        {
            if (dtpDataLogInterval_value.Value.Minute == 0 && dtpDataLogInterval_value.Value.Second < 5)
                l_DLI.Text = "Disable";
            else
                l_DLI.Text = dtpDataLogInterval_value.Value.Minute + ":" + dtpDataLogInterval_value.Value.Second;
            if (dtpDataLogInterval_value.Value.Minute == 0)
            {
                lblDataLogMNP_value.Text = "6";
                lblDataLogMRD_value.Text = "7";
            }
            else if (dtpDataLogInterval_value.Value.Minute < 5)
            {
                lblDataLogMNP_value.Text = "17";
                lblDataLogMRD_value.Text = "31";
            }
            else
            {
                lblDataLogMNP_value.Text = "17";
                lblDataLogMRD_value.Text = "62";
            }
        }
    }
}
