/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Transfer Transaction/Receipt".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmTransferTransaction : Form
    {
        public frmTransferTransaction()
        {
            InitializeComponent();
        }
    }
}
