/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Transaction Posting".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmTransactionPostingSummary : Form
    {
        public frmTransactionPostingSummary()
        {
            InitializeComponent();
        }
    }
}
