/*
 * Shows a bar and a label that progressValue sets together to one percentage.
 */
using System.Windows.Forms;

namespace DorneVo
{
    public partial class ProgressForm : System.Windows.Forms.Form
    {
        public ProgressForm()
        {
            InitializeComponent();   
        }

       

        public void progressValue(int value)
        {
            // The designer leaves Minimum and Maximum at 0 and 100, so any value outside that
            // range throws.
            prgbGroupImport.Value = value;
            lblProcessing.Text = value + "% Processing...";
        }

       

    }
}
