/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Company Receipt".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmGuestReceipt : Form
    {
        public frmGuestReceipt()
        {
            InitializeComponent();
        }
    }
}
