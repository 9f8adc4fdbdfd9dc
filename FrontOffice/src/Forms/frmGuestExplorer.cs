/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Guest Explorer".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmGuestExplorer : Form
    {
        public frmGuestExplorer()
        {
            InitializeComponent();
        }
    }
}
