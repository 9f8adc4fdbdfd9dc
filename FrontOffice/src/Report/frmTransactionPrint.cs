/*
 * Empty centered 640x420 window titled "Transaction Print"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmTransactionPrint : Form
    {
        public frmTransactionPrint()
        {
            InitializeComponent();
        }
    }
}
