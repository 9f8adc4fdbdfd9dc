/*
 * Empty centered 640 by 420 window titled "Company Wise Receipt/Payment Ledger", with no handlers.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmCompanyWiseRceiptLedger : Form
    {
        public frmCompanyWiseRceiptLedger()
        {
            InitializeComponent();
        }
    }
}
