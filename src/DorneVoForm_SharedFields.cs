/*
 * Declares static fields shared by every DorneVoForm instance across the partial class.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using System.Net.Sockets;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Excel = Microsoft.Office.Interop.Excel;

namespace DorneVo
{
    public partial class DorneVoForm : Form
    {
        /// <summary>
        /// Built once when the type initializes, so all forms reuse one settings window.
        /// </summary>
        public static Form Connection_Setup = new ConnectSettingForm();
        public static bool First_Choice_Meter = true;
        private static readonly bool IS_OPEN_PCPO_FUNCTION = false;
    }
}
