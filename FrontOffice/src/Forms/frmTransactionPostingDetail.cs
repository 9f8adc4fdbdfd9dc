/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Transaction Posting Detail".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmTransactionPostingDetail : Form
    {
        public frmTransactionPostingDetail()
        {
            InitializeComponent();
        }
    }
}
