/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Transaction Head Master".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmTransactionHeadMaster : Form
    {
        public frmTransactionHeadMaster()
        {
            InitializeComponent();
        }
    }
}
