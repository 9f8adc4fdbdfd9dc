/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Company Master".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmCompanyMaster : Form
    {
        public frmCompanyMaster()
        {
            InitializeComponent();
        }
    }
}
