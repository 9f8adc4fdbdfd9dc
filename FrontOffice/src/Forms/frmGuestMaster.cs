/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Guest Master".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmGuestMaster : Form
    {
        public frmGuestMaster()
        {
            InitializeComponent();
        }
    }
}
